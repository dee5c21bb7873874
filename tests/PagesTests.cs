/*
 * Drives each page and the text viewer with xUnit, the way the wizard host does. Mono's registry
 * is redirected into a unique temp folder. Helpers write and delete install-folder keys in the
 * layout Paths reads, create empty files, build XML elements named through Strings.fo, and find
 * controls by name. The version test and the selection test share Root and that registry, and each
 * deletes its own keys before checking the empty case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// Each page and the dialog as a wizard host uses them, under the display that xvfb-run gives.
/// </summary>
public sealed class PagesTests {
    /// <summary>
    /// A fresh Guid per run keeps each run's files and registry apart from earlier runs.
    /// </summary>
    private static readonly string Root = Path.Combine(Path.GetTempPath(), "wizardpages-" + Guid.NewGuid().ToString("N"));

    static PagesTests() {
        // Paths reads the registry, which Mono keeps as files under MONO_REGISTRY_PATH; its first
        // use fixes the folder, so it is moved into these tests' own folder before any test runs.
        Directory.CreateDirectory(Root);
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
    }

    private static void Record(string name, string folder) {
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\BarcodePrinterApp\\" + name)) {
            key.SetValue("InstallFolder", folder);
        }
    }

    private static void Forget(string name) {
        // Passing false means deleting a key that was never written does not throw.
        Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\BarcodePrinterApp\\" + name, false);
    }

    private static void Touch(params string[] files) {
        foreach (string file in files) {
            // The tests only need these files to exist, so each one is written empty.
            File.WriteAllText(file, string.Empty);
        }
    }

    private static string Element(int name, string content) {
        // The element's name comes from Strings.fo, so Element(5, "x") gives "<fo5>x</fo5>".
        return "<" + Strings.fo(name) + ">" + content + "</" + Strings.fo(name) + ">";
    }

    private static T Find<T>(Control page, string name) where T : Control {
        // Find searches nested children, and Single throws unless exactly one control has the
        // name, so each lookup also checks that the name is unique.
        return (T) page.Controls.Find(name, true).Single();
    }

    [Fact]
    public void OptionPanelSkipsTheSampleWhenNoIsChosen() {
        var page = new OptionPanel();
        Assert.False(page.IsSecondOptionSelected());
        // The button is found by its Text because this test looks it up by no name.
        page.Controls.OfType<RadioButton>().Single(button => button.Text == "No, don't print this sample.").PerformClick();
        Assert.True(page.IsSecondOptionSelected());
    }

    [Fact]
    public void ImageChoicePanelShowsBothSamplesAndTakesTheBarcodeOne() {
        var page = new ImageChoicePanel();
        Assert.NotNull(Find<RadioButton>(page, "rbLetterSample").Image);
        Assert.NotNull(Find<RadioButton>(page, "rbBarcodeSample").Image);
        Assert.False(page.IsSecondOptionSelected());
        Find<RadioButton>(page, "rbBarcodeSample").PerformClick();
        Assert.True(page.IsSecondOptionSelected());
    }

    [Fact]
    public void SelectionPanelRaisesClickWithTheChosenKind() {
        var page = new SelectionPanel();
        var chosen = new List<PageKind>();
        page.Click += (sender, e) => chosen.Add(((PageEventArgs) e).GetItem());
        Find<Button>(page, "ibLabel").PerformClick();
        Find<Button>(page, "ibBarcode").PerformClick();
        // Assert.Equal on lists also checks order: Label first, then Barcode, matching the click
        // order.
        Assert.Equal(new List<PageKind> { PageKind.Label, PageKind.Barcode }, chosen);
    }

    [Fact]
    public void TextViewerFormOpensWithItsTextAndOkClosesIt() {
        var viewer = new TextViewerForm();
        // PerformClick raises Click only on a button that can be selected, which needs the form to
        // be visible.
        viewer.Show();
        // Trim lets the check ignore whitespace around the loaded text.
        Assert.Equal(Strings.fo(-1338376173), Find<RichTextBox>(viewer, Strings.fo(-1338374887)).Text.Trim());
        Find<Button>(viewer, Strings.fo(-1338374682)).PerformClick();
        Assert.True(viewer.IsDisposed);
    }

    [Fact]
    public void ResultListPanelHoldsFiveImagesUnderTheirKeys() {
        ImageList.ImageCollection images = new ResultListPanel().GetListView().SmallImageList.Images;
        int[] keys = { -1338360405, -1338360390, -1338360439, -1338360425, -1338360217 };
        // This checks both the keys and their order in the image list.
        Assert.Equal(keys.Select(Strings.fo), images.Keys.Cast<string>());
        Assert.Equal(5, images.Count);
    }

    [Fact]
    public void VersionListPanelListsEachRecordedInstallOnceOrTheNotLicensedNotice() {
        string[] recorded = { "2008", "2012", "2019" };
        foreach (string year in recorded) {
            Directory.CreateDirectory(Path.Combine(Root, year));
            Record(year, Path.Combine(Root, year));
        }
        // Only 2008 and 2019 get the executable, so the recorded 2012 folder is expected to be
        // left out.
        Touch(Path.Combine(Root, "2008", "BarcodePrinterApp.exe"), Path.Combine(Root, "2019", "BarcodePrinterApp.exe"));
        var page = new VersionListPanel();
        // Detecting twice on the same page must give the same lists, with no entries repeated.
        for (int call = 0; call < 2; call++) {
            page.DetectInstalledVersions();
            Assert.Equal(new[] { 2008, 2019 }, page.VersionCodes);
            Assert.Equal(new[] { "business2008 (python, barcode)", "business2019" }, Find<ListBox>(page, "lboVersions").Items.Cast<string>());
            Assert.True(Find<Panel>(page, "pLicensedVersion").Visible);
            Assert.False(Find<Panel>(page, "pNotLicensed").Visible);
        }

        foreach (string year in recorded) {
            // The keys are removed so the second page finds no recorded install.
            Forget(year);
        }
        var empty = new VersionListPanel();
        empty.DetectInstalledVersions();
        Assert.True(Find<Panel>(empty, "pNotLicensed").Visible);
        Assert.False(Find<Panel>(empty, "pLicensedVersion").Visible);
        // With no installs, GetSelectedIndex gives -1, which the wizard host prints as "none".
        Assert.Equal(-1, empty.GetSelectedIndex());
    }

    [Fact]
    public void SelectionPanel2KeepsTheEntriesWhoseFilesAreThereAndChecksThem() {
        string separator = Strings.fo(-1338367004);
        string runnerFolder = Path.GetDirectoryName(Application.ExecutablePath);
        string program = runnerFolder + separator + Strings.fo(-1338373005);
        // The listing file is read from next to the program name built above, so the copied script
        // and its ".xml" sibling sit in the runner's folder.
        File.Copy(Path.Combine(runnerFolder, "listing-program.sh"), program, true);
        string a = Path.Combine(Root, "a"), b = Path.Combine(Root, "b"), c = Path.Combine(Root, "c"), d = Path.Combine(Root, "d");
        string e = Path.Combine(Root, "e");
        string programFiles = a + separator + Strings.fo(-1338372750);
        Touch(programFiles + Strings.fo(-1338367015), programFiles + Strings.fo(-1338367818));
        string cSamples = c + separator + Strings.fo(-1338372819), dSamples = d + separator + Strings.fo(-1338372819);
        Directory.CreateDirectory(cSamples + Strings.fo(-1338372833));
        Directory.CreateDirectory(cSamples + Strings.fo(-1338372484));
        Directory.CreateDirectory(dSamples + Strings.fo(-1338372484));
        Touch(cSamples + Strings.fo(-1338372847), cSamples + Strings.fo(-1338372659), cSamples + Strings.fo(-1338372496),
              cSamples + Strings.fo(-1338372562), dSamples + Strings.fo(-1338372496), dSamples + Strings.fo(-1338372582));
        Touch(e + Strings.fo(-1338367015), e + Strings.fo(-1338367553));
        Record("ey", e);
        // Builds one XML entry with a type, an optional label element left out when label is null,
        // and a folder.
        Func<string, string, string, string> entry = (type, label, folder) => Element(-1338373110, Element(-1338373095, type)
            + (label == null ? string.Empty : Element(-1338372865, label)) + Element(-1338372915, folder));
        // b follows c, which has both samples, so that moving on twice past c would skip b's check.
        File.WriteAllText(program + ".xml", "<list>" + entry(Strings.fo(-1338373436), null, a) + entry("ordinary", "c", c)
                          + entry(Strings.fo(-1338373458), null, b) + entry("ordinary", "d", d) + "</list>");

        var page = new SelectionPanel2();
        page.LoadEntries();
        // b is expected to be absent because none of its files are created. The fourth entry comes
        // from the "ey" install folder recorded above, not from the XML.
        Assert.Equal(new[] { Strings.fo(-1338373436), "ordinary", "ordinary", Strings.fo(-1338373383) }, page.CheckedNames);
        Assert.Equal(new[] { Strings.fo(-1338372931), "c", "d", Strings.fo(-1338372415) }, page.CheckedLabels);
        Assert.Equal(new[] { programFiles, c + separator + Strings.fo(-1338373277), d + separator + Strings.fo(-1338373330), e },
                     page.CheckedPaths);
        var list = Find<CheckedListBox>(page, Strings.fo(-1338376184));
        Assert.Equal(4, list.CheckedItems.Count);
        Assert.True(Find<Panel>(page, Strings.fo(-1338376131)).Visible);
        // Unchecking the entry that is already selected leaves it out of the checked lists too.
        using (var form = new Form()) {
            // The page is put on a shown form so the list's selection and check events actually
            // run; DoEvents then handles pending messages before the lists are read.
            form.Controls.Add(page);
            form.Show();
            list.SelectedIndex = 0;
            list.SetItemChecked(0, false);
            Application.DoEvents();
            Assert.Equal(new[] { "ordinary", "ordinary", Strings.fo(-1338373383) }, page.CheckedNames);
        }

        // An empty listing plus the removed "ey" key is expected to bring up the other panel
        // instead of the list.
        File.WriteAllText(program + ".xml", string.Empty);
        Forget("ey");
        var empty = new SelectionPanel2();
        empty.LoadEntries();
        Assert.True(Find<Panel>(empty, Strings.fo(-1338372127)).Visible);
        Assert.False(Find<Panel>(empty, Strings.fo(-1338376131)).Visible);
    }
}
