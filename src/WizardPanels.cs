/*
 * Windows Forms user controls that serve as wizard pages, each with fixed layout built in
 * InitializeComponent. A host reads each page's state through its public methods, such as which
 * radio button is checked or which list row is selected. VersionListPanel only has meaningful
 * VersionCodes and list rows after DetectInstalledVersions has run, and it rebuilds both together
 * so row i matches VersionCodes[i]. SelectionPanel reports its choice by raising its own Click
 * event with a PageEventArgs argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Both radio buttons are direct children of this control, so checking one unchecks the other;
/// rbTryPrint starts checked, so IsSecondOptionSelected returns false until the user picks rbSkip.
/// </summary>
public sealed class OptionPanel : UserControl {
    private IContainer components;
    private RadioButton rbTryPrint;
    private RadioButton rbSkip;
    private Label lblLicenseTitle;
    private Panel pnlLicense;
    private LinkLabel linkHome;
    private Label lblLicenseText;
    private Label lblIntro;
    private Label lblOr;
    public OptionPanel() {
        InitializeComponent();
    }

    /// <summary>
    /// True only while rbSkip is checked.
    /// </summary>
    public bool IsSecondOptionSelected() {
        return rbSkip.Checked;
    }

    /// <summary>
    /// Returns the same fixed string whatever the selection; GetSecondOptionName behaves the same
    /// way.
    /// </summary>
    public string GetFirstOptionName() {
        return "https://docs.google.com/forms/d/e/FORM_ID/viewform?usp=sf_link";
    }

    public string GetSecondOptionName() {
        return "https://live.vendor.example/barcodeprinter.aspx?id=";
    }

    /// <summary>
    /// Hands the fixed address to Process.Start, which opens it with the shell's default handler.
    /// </summary>
    private void linkHome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        Process.Start("https://vendor.example/appnote/app.php?id=bcp_21_01");
    }

    /// <summary>
    /// InitializeComponent never assigns components, so that check stays false and the child
    /// controls are released by base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// SuspendLayout and ResumeLayout bracket all property changes so layout runs once at the end;
    /// label2.Text is read from the control's resource file.
    /// </summary>
    private void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(OptionPanel));
        rbSkip = new RadioButton();
        rbTryPrint = new RadioButton();
        lblLicenseTitle = new Label();
        pnlLicense = new Panel();
        linkHome = new LinkLabel();
        lblLicenseText = new Label();
        lblIntro = new Label();
        lblOr = new Label();
        pnlLicense.SuspendLayout();
        SuspendLayout();
        rbSkip.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        rbSkip.Location = new Point(336, 186);
        rbSkip.Name = "rbSkip";
        rbSkip.Size = new Size(162, 65);
        rbSkip.TabIndex = 4;
        rbSkip.Text = "No, don't print this sample.";
        rbSkip.UseVisualStyleBackColor = true;
        rbTryPrint.Checked = true;
        rbTryPrint.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        rbTryPrint.Location = new Point(53, 186);
        rbTryPrint.Name = "rbTryPrint";
        rbTryPrint.Size = new Size(161, 65);
        rbTryPrint.TabIndex = 2;
        rbTryPrint.TabStop = true;
        rbTryPrint.Text = "Yes, print a sample.";
        rbTryPrint.UseVisualStyleBackColor = true;
        lblLicenseTitle.AutoSize = true;
        lblLicenseTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblLicenseTitle.ForeColor = Color.FromArgb(192, 0, 0);
        lblLicenseTitle.Location = new Point(3, 3);
        lblLicenseTitle.Name = "label1";
        lblLicenseTitle.Size = new Size(203, 16);
        lblLicenseTitle.TabIndex = 0;
        lblLicenseTitle.Text = "Barcoding Apps require a licensed version";
        pnlLicense.BackColor = Color.White;
        pnlLicense.BorderStyle = BorderStyle.FixedSingle;
        pnlLicense.Controls.Add(linkHome);
        pnlLicense.Controls.Add(lblLicenseText);
        pnlLicense.Controls.Add(lblLicenseTitle);
        pnlLicense.Location = new Point(15, 37);
        pnlLicense.Name = "panel1";
        pnlLicense.Size = new Size(516, 134);
        pnlLicense.TabIndex = 1;
        linkHome.AutoSize = true;
        linkHome.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        linkHome.Location = new Point(310, 103);
        linkHome.Name = "linkHome";
        linkHome.Size = new Size(134, 16);
        linkHome.TabIndex = 2;
        linkHome.TabStop = true;
        linkHome.Text = "Buy a license from here";
        linkHome.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkHome_LinkClicked);
        lblLicenseText.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblLicenseText.Location = new Point(3, 24);
        lblLicenseText.Name = "label2";
        lblLicenseText.Size = new Size(508, 108);
        lblLicenseText.TabIndex = 1;
        lblLicenseText.Text = resources.GetString("label2.Text");
        lblIntro.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblIntro.Location = new Point(10, 14);
        lblIntro.Name = "label3";
        lblIntro.Size = new Size(517, 20);
        lblIntro.TabIndex = 0;
        lblIntro.Text = "You can install and run the included barcoding applications without a licensce to familiarize yourself with how to print labels on your new label printer. ";
        lblOr.AutoSize = true;
        lblOr.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblOr.Location = new Point(259, 208);
        lblOr.Name = "label4";
        lblOr.Size = new Size(33, 20);
        lblOr.TabIndex = 3;
        lblOr.Text = "OR";
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(lblOr);
        Controls.Add(pnlLicense);
        Controls.Add(lblIntro);
        Controls.Add(rbSkip);
        Controls.Add(rbTryPrint);
        Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        Name = "UcSkip";
        Size = new Size(545, 267);
        pnlLicense.ResumeLayout(false);
        pnlLicense.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}

/// <summary>
/// rbLetterSample starts checked, so IsSecondOptionSelected is false until the barcode image button
/// is chosen.
/// </summary>
public sealed class ImageChoicePanel : UserControl {

    private IContainer components;
    private RadioButton rbLetterSample;
    private RadioButton rbBarcodeSample;
    private Label lblIntro;
    public ImageChoicePanel() => InitializeComponent();

    /// <summary>
    /// True only while the barcode image radio button is checked.
    /// </summary>
    public bool IsSecondOptionSelected() {
        return rbBarcodeSample.Checked;
    }

    public string GetFirstOptionName() {
        return "https://live.vendor.example/barcodeprinter.aspx?id=";
    }

    public string GetSecondOptionName() {
        return "printing.php?admin=exam";
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ImageChoicePanel));
        rbBarcodeSample = new RadioButton();
        rbLetterSample = new RadioButton();
        lblIntro = new Label();
        SuspendLayout();
        rbBarcodeSample.Image = (Image) resources.GetObject("rbBarcodeSample.Image");
        rbBarcodeSample.Location = new Point(292, 90);
        rbBarcodeSample.Name = "rbBarcodeSample";
        rbBarcodeSample.Size = new Size(92, 65);
        rbBarcodeSample.TabIndex = 1;
        rbBarcodeSample.UseVisualStyleBackColor = true;
        rbLetterSample.Checked = true;
        rbLetterSample.Image = (Image) resources.GetObject("rbLetterSample.Image");
        rbLetterSample.Location = new Point(136, 90);
        rbLetterSample.Name = "rbLetterSample";
        rbLetterSample.Size = new Size(92, 65);
        rbLetterSample.TabIndex = 0;
        rbLetterSample.TabStop = true;
        rbLetterSample.UseVisualStyleBackColor = true;
        lblIntro.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblIntro.Location = new Point(10, 14);
        lblIntro.Name = "label1";
        lblIntro.Size = new Size(519, 38);
        lblIntro.TabIndex = 2;
        lblIntro.Text = "Now let's print a sample barcode on your printer. Choose a sample and ask to print. If the sample turns out too dark/light/offset/etc., go back to Barcode Design.";
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(lblIntro);
        Controls.Add(rbBarcodeSample);
        Controls.Add(rbLetterSample);
        Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        Name = "UcExam";
        Size = new Size(545, 267);
        ResumeLayout(false);
    }
}

public sealed class VersionListPanel : UserControl {
    private Label lblFound;
    private Container components;
    private ListBox lboVersions;
    private Panel pLicensedVersion;
    private Panel pNotLicensed;
    private LinkLabel linkHome;
    private Label lblNotLicensed;
    private Label lblActivate;

    public string StatusText;
    public string DetailText;

    private ArrayList entries = new ArrayList();
    private OpenFileDialog openFileDialog = new OpenFileDialog();

    /// <summary>
    /// Filled only by DetectInstalledVersions in ascending year order; index i matches list row i,
    /// so a row index from GetSelectedIndex can be used directly here.
    /// </summary>
    public List<int> VersionCodes = new List<int>();

    public VersionListPanel() => InitializeComponent();

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(VersionListPanel));
        lblFound = new Label();
        lboVersions = new ListBox();
        pLicensedVersion = new Panel();
        pNotLicensed = new Panel();
        lblActivate = new Label();
        linkHome = new LinkLabel();
        lblNotLicensed = new Label();
        pLicensedVersion.SuspendLayout();
        pNotLicensed.SuspendLayout();
        SuspendLayout();
        lblFound.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblFound.Location = new Point(4, 4);
        lblFound.Name = "label1";
        lblFound.Size = new Size(504, 16);
        lblFound.TabIndex = 0;
        lblFound.Text = "Your previous settings from the following versions have been found.";
        lboVersions.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lboVersions.FormattingEnabled = true;
        lboVersions.ItemHeight = 20;
        lboVersions.Location = new Point(7, 29);
        lboVersions.Name = "lboVersions";
        lboVersions.Size = new Size(507, 204);
        lboVersions.TabIndex = 0;
        pLicensedVersion.Controls.Add(lblFound);
        pLicensedVersion.Controls.Add(lboVersions);
        pLicensedVersion.Location = new Point(11, 8);
        pLicensedVersion.Name = "pLicensedVersion";
        pLicensedVersion.Size = new Size(524, 256);
        pLicensedVersion.TabIndex = 1;
        pLicensedVersion.Visible = false;
        pNotLicensed.Controls.Add(lblActivate);
        pNotLicensed.Controls.Add(linkHome);
        pNotLicensed.Controls.Add(lblNotLicensed);
        pNotLicensed.Location = new Point(3, 8);
        pNotLicensed.Name = "pNotLicensed";
        pNotLicensed.Size = new Size(539, 203);
        pNotLicensed.TabIndex = 10;
        pNotLicensed.Visible = false;
        lblActivate.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblActivate.Location = new Point(34, 145);
        lblActivate.Name = "label3";
        lblActivate.Size = new Size(470, 29);
        lblActivate.TabIndex = 2;
        lblActivate.Text = "If you have purchased a license, go to Help > Activate to enter your activation code.";
        linkHome.AutoSize = true;
        linkHome.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        linkHome.Location = new Point(35, 104);
        linkHome.Name = "linkHome";
        linkHome.Size = new Size(163, 16);
        linkHome.TabIndex = 1;
        linkHome.TabStop = true;
        linkHome.Text = "Buy a license from here";
        linkHome.LinkClicked += new LinkLabelLinkClickedEventHandler(linkHome_LinkClicked);
        lblNotLicensed.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblNotLicensed.Location = new Point(35, 13);
        lblNotLicensed.Name = "label1";
        lblNotLicensed.Size = new Size(470, 84);
        lblNotLicensed.TabIndex = 0;
        lblNotLicensed.Text = resources.GetString("label1.Text");
        AutoScroll = true;
        Controls.Add(pLicensedVersion);
        Controls.Add(pNotLicensed);
        Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        Name = "UTransfer";
        Size = new Size(545, 267);
        pLicensedVersion.ResumeLayout(false);
        pNotLicensed.ResumeLayout(false);
        pNotLicensed.PerformLayout();
        ResumeLayout(false);
    }

    /// <summary>
    /// Same fixed address and behaviour as the link on OptionPanel.
    /// </summary>
    private void linkHome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        Process.Start("https://vendor.example/appnote/app.php?id=bcp_21_01");
    }

    public string GetTitleText() {
        return "https://live.vendor.example/barcodeprinter.aspx?id=";
    }

    public string GetLinkText() {
        return "printing.php?admin=exam";
    }

    /// <summary>
    /// ListBox gives -1 when no row is selected or the list is empty, so check for that before
    /// indexing VersionCodes.
    /// </summary>
    public int GetSelectedIndex() {
        return lboVersions.SelectedIndex;
    }

    /// <summary>
    /// Appends one code per older install whose folder holds BarcodePrinterApp.exe, checked oldest
    /// first, so list order matches ascending version. Each call starts from an empty VersionCodes
    /// and list box, so calling it again when the page is shown again lists each version once.
    /// </summary>
    public void DetectInstalledVersions() {
        VersionCodes.Clear();
        lboVersions.Items.Clear();
        // A folder getter that returns null or empty skips that version without any file check.
        string basePath = Paths.GetVersion2005Folder();
        if (!string.IsNullOrEmpty(basePath)) {
            if (File.Exists(basePath + "\\BarcodePrinterApp.exe")) {
                VersionCodes.Add(2005);
            }
        }
        basePath = Paths.GetVersion2008Folder();
        if (!string.IsNullOrEmpty(basePath)) {
            if (File.Exists(basePath + "\\BarcodePrinterApp.exe")) {
                VersionCodes.Add(2008);
            }
        }
        basePath = Paths.GetVersion2012Folder();
        if (!string.IsNullOrEmpty(basePath)) {
            if (File.Exists(basePath + "\\BarcodePrinterApp.exe")) {
                VersionCodes.Add(2012);
            }
        }
        basePath = Paths.GetVersion2014Folder();
        if (!string.IsNullOrEmpty(basePath)) {
            if (File.Exists(basePath + "\\BarcodePrinterApp.exe")) {
                VersionCodes.Add(2014);
            }
        }
        basePath = Paths.GetVersion2016Folder();
        if (!string.IsNullOrEmpty(basePath)) {
            if (File.Exists(basePath + "\\BarcodePrinterApp.exe")) {
                VersionCodes.Add(2016);
            }
        }
        basePath = Paths.GetVersion2017Folder();
        if (!string.IsNullOrEmpty(basePath) && File.Exists(basePath + "\\BarcodePrinterApp.exe")) {
            VersionCodes.Add(2017);
        }
        basePath = Paths.GetVersion2019Folder();
        if (!string.IsNullOrEmpty(basePath) && File.Exists(basePath + "\\BarcodePrinterApp.exe")) {
            VersionCodes.Add(2019);
        }
        basePath = Paths.GetVersion2022Folder();
        if (!string.IsNullOrEmpty(basePath) && File.Exists(basePath + "\\BarcodePrinterApp.exe")) {
            VersionCodes.Add(2022);
        }
        // With nothing found, only the not-licensed panel is shown and the list box stays empty.
        if (VersionCodes.Count == 0) {
            pLicensedVersion.Visible = false;
            pNotLicensed.Visible = true;
            return;
        }
        pNotLicensed.Visible = false;
        for (int i = 0; i < VersionCodes.Count; i++) {
            // The suffix is appended to the format string before formatting, so 2008 becomes
            // "business2008 (python, barcode)" and 2019 becomes "business2019".
            lboVersions.Items.Add(
                string.Format(
                    "business{0}" + (VersionCodes[i] == 2008 ? " (python, barcode)" : string.Empty),
                    VersionCodes[i]
                    )
                );
        }
        pLicensedVersion.Visible = true;
    }
}

/// <summary>
/// Each image button raises this control's Click event with a PageEventArgs naming the chosen page,
/// so a handler on the panel's Click must read that argument to tell which button was pressed.
/// </summary>
public sealed class SelectionPanel : UserControl {
    private Label lblLabelTitle;
    private Label lblLabelInfo;
    private Label lblBarcodeInfo;
    private Label lblBarcodeTitle;
    private Button ibLabel;
    private Button ibBarcode;
    private Container components;

    public SelectionPanel() {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectionPanel));
        ibLabel = new Button();
        ibBarcode = new Button();
        lblLabelTitle = new Label();
        lblLabelInfo = new Label();
        lblBarcodeInfo = new Label();
        lblBarcodeTitle = new Label();
        SuspendLayout();
        ibLabel.FlatStyle = FlatStyle.Flat;
        ibLabel.Image = (Image) resources.GetObject("ibLabel.Image");
        ibLabel.Location = new Point(60, 32);
        ibLabel.Name = "ibLabel";
        ibLabel.Size = new Size(72, 72);
        ibLabel.TabIndex = 0;
        ibLabel.Click += new EventHandler(ibLabel_Click);
        ibBarcode.FlatStyle = FlatStyle.Flat;
        ibBarcode.Image = (Image) resources.GetObject("ibBarcode.Image");
        ibBarcode.Location = new Point(60, 160);
        ibBarcode.Name = "ibBarcode";
        ibBarcode.Size = new Size(72, 72);
        ibBarcode.TabIndex = 1;
        ibBarcode.Click += new EventHandler(ibBarcode_Click);
        lblLabelTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblLabelTitle.Location = new Point(148, 40);
        lblLabelTitle.Name = "label1";
        lblLabelTitle.Size = new Size(232, 23);
        lblLabelTitle.TabIndex = 2;
        lblLabelTitle.Text = "Create a label using a blank label template";
        lblLabelInfo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblLabelInfo.Location = new Point(148, 64);
        lblLabelInfo.Name = "label2";
        lblLabelInfo.Size = new Size(343, 40);
        lblLabelInfo.TabIndex = 3;
        lblLabelInfo.Text = "You may use the Merge Tool at any time to include records from a database with your label.";
        lblBarcodeInfo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblBarcodeInfo.Location = new Point(148, 192);
        lblBarcodeInfo.Name = "label4";
        lblBarcodeInfo.Size = new Size(336, 40);
        lblBarcodeInfo.TabIndex = 5;
        lblBarcodeInfo.Text = "What type of barcode would you like to create? Alphanumeric? Numeric-only? Will it need check-digits, etc.?";
        lblBarcodeTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblBarcodeTitle.Location = new Point(148, 168);
        lblBarcodeTitle.Name = "label3";
        lblBarcodeTitle.Size = new Size(336, 23);
        lblBarcodeTitle.TabIndex = 4;
        lblBarcodeTitle.Text = "Create a barcode";
        Controls.Add(lblBarcodeInfo);
        Controls.Add(lblBarcodeTitle);
        Controls.Add(lblLabelInfo);
        Controls.Add(lblLabelTitle);
        Controls.Add(ibBarcode);
        Controls.Add(ibLabel);
        Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        Name = "UcStart";
        Size = new Size(545, 267);
        ResumeLayout(false);
    }

    /// <summary>
    /// Returns a fixed string, as does GetSecondOptionName; neither depends on which button was
    /// clicked.
    /// </summary>
    public string GetFirstOptionName() {
        return "label.php?reset=yes";
    }

    public string GetSecondOptionName() {
        return "barcode.php?reset=yes";
    }

    /// <summary>
    /// Goes through the panel's own OnClick so subscribers see the panel, not the inner button,
    /// along with PageKind.Label.
    /// </summary>
    private void ibLabel_Click(object sender, EventArgs e) {
        OnClick(new PageEventArgs(PageKind.Label));
    }

    private void ibBarcode_Click(object sender, EventArgs e) {
        OnClick(new PageEventArgs(PageKind.Barcode));
    }
}
