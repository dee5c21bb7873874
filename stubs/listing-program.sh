#!/bin/sh
# Stand-in for the listing program that SelectionPanel2.LoadEntries starts; the real one is not
# part of this library. It prints the XML listing in the file beside it named as itself plus
# ".xml", which whoever runs it writes, and nothing when there is no such file.
[ -f "$0.xml" ] && cat "$0.xml"
