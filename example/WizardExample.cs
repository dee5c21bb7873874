/*
 * Runs a six-page setup wizard on one form. Each page is built once, and two of them fill their
 * lists before the form opens. Next runs the leaving action for the current page, which prints
 * that page's choices, and then swaps the following page into the host panel. The pages and
 * leaving arrays are matched by index. The wizard ends when the start page raises Click: its
 * handler prints the chosen PageKind and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Example wizard host: shows the library's pages in turn behind a Next button, writes what the
/// user chose on each page to standard output as it leaves it, and ends when a start option is
/// picked on the last page.
/// </summary>
public sealed class WizardExample {
    [STAThread]
    public static void Main() {
        var form = new Form { Text = "Setup wizard", ClientSize = new Size(545, 307) };
        var host = new Panel { Location = new Point(0, 0), Size = new Size(545, 267) };
        var next = new Button { Text = "Next", Location = new Point(458, 275) };
        var viewText = new Button { Text = "View text", Location = new Point(12, 275), Width = 90 };
        viewText.Click += (sender, e) => {
            using (var viewer = new TextViewerForm()) {
                viewer.ShowDialog(form);
            }
        };

        var versions = new VersionListPanel();
        // Detection and loading happen here, before any page is shown, so these lists are already
        // filled when Next brings their pages in.
        versions.DetectInstalledVersions();
        var option = new OptionPanel();
        var image = new ImageChoicePanel();
        var selection = new SelectionPanel2();
        selection.LoadEntries();
        var results = new ResultListPanel();
        var start = new SelectionPanel();
        start.Click += (sender, e) => {
            // The start page's Click carries a PageEventArgs, so the cast gets at the chosen
            // PageKind.
            Console.WriteLine("start: " + ((PageEventArgs) e).GetItem());
            form.Close();
        };

        Control[] pages = { versions, option, image, selection, results, start };
        // Entry i runs as Next leaves pages[i]. There is one entry fewer than pages because Next
        // is hidden on the last page.
        Action[] leaving = {
            () => {
                int index = versions.GetSelectedIndex();
                // A negative index means no version is selected, so VersionCodes is only indexed
                // when a row is chosen.
                Console.WriteLine("version: " + (index < 0 ? "none" : versions.VersionCodes[index].ToString()));
            },
            () => Console.WriteLine("skip the sample: " + option.IsSecondOptionSelected()),
            () => Console.WriteLine("barcode sample: " + image.IsSecondOptionSelected()),
            () => {
                Console.WriteLine("names: " + string.Join(", ", selection.CheckedNames));
                Console.WriteLine("labels: " + string.Join(", ", selection.CheckedLabels));
                Console.WriteLine("paths: " + string.Join(", ", selection.CheckedPaths));
                // The checked labels are copied into the results page here, before that page is
                // shown.
                foreach (string label in selection.CheckedLabels) {
                    results.GetListView().Items.Add(label);
                }
            },
            () => { }
        };
        int current = 0;
        host.Controls.Add(pages[current]);
        next.Click += (sender, e) => {
            // This runs before Clear so the leaving page's controls still hold the user's choices
            // when they are read.
            leaving[current]();
            host.Controls.Clear();
            current++;
            host.Controls.Add(pages[current]);
            // On the last page only the start page's Click can end the wizard.
            next.Visible = current < pages.Length - 1;
        };
        form.Controls.AddRange(new Control[] { host, next, viewText });
        Application.Run(form);
    }
}
