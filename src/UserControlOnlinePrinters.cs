using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml;

public sealed class SelectionPanel2 : UserControl
{
    public string Caption;
    public string Description;
    private IContainer components;
    private Label labelIntro;
    private Panel panelEmpty;
    private LinkLabel linkLabelHelp;
    private Label labelEmpty;
    private Panel panelSelection;
    private CheckedListBox checkedListBox;
    private OpenFileDialog openFileDialog = new OpenFileDialog();
    public List<string> Names = new List<string>();
    public List<string> Labels = new List<string>();
    public List<string> Paths = new List<string>();
    public List<string> CheckedNames = new List<string>();
    public List<string> CheckedLabels = new List<string>();
    public List<string> CheckedPaths = new List<string>();

    public SelectionPanel2()
    {
        this.InitializeComponent();
    }

    public string GetCaptionText()
    {
        return Strings.fo(-1338373156);
    }

    public string GetDescriptionText()
    {
        return Strings.fo(-1338373188);
    }

    public int GetSelectedIndex()
    {
        return checkedListBox.SelectedIndex;
    }

    public void LoadEntries()
    {
        var process =
            new Process();
        try
        {
            string folder = Path.GetDirectoryName(Application.ExecutablePath) + Strings.fo(-1338367004);
            process.StartInfo.FileName = folder + Strings.fo(-1338373005);
            process.StartInfo.Arguments = Strings.fo(-1338373055);
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            process.StartInfo.CreateNoWindow = true;
            process.Start();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            if (!string.IsNullOrEmpty(output))
            {
                string connectionType = null;
                string path = null;
                var stream =
                    new MemoryStream();
                try
                {
                    byte[] bytes =
                        Encoding.UTF8.GetBytes(output);
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Position = 0L;
                    XmlReader reader =
                        XmlReader.Create(stream);
                    try
                    {
                        while (reader.Read())
                        {
                            if (reader.IsStartElement())
                            {
                                string elementName =
                                    reader.Name;
                                if (elementName == Strings.fo(-1338373110))
                                {
                                    this.Names.Add(string.Empty);
                                    this.Labels.Add(string.Empty);
                                    this.Paths.Add(string.Empty);
                                    continue;
                                }
                                if (elementName == Strings.fo(-1338373095))
                                {
                                    connectionType =
                                        reader.ReadString();
                                    this.Names[this.Names.Count - 1] = connectionType;
                                    if (connectionType == Strings.fo(-1338373436))
                                    {
                                        this.Labels[this.Labels.Count - 1] = Strings.fo(-1338372906);
                                    }
                                    if (connectionType == Strings.fo(-1338373436))
                                    {
                                        this.Labels[this.Labels.Count - 1] = Strings.fo(-1338372931);
                                    }
                                    if (connectionType == Strings.fo(-1338373458))
                                    {
                                        this.Labels[this.Labels.Count - 1] = Strings.fo(-1338372988);
                                    }
                                    if (connectionType == Strings.fo(-1338373458))
                                    {
                                        this.Labels[this.Labels.Count - 1] = Strings.fo(-1338372757);
                                    }
                                    continue;
                                }
                                if (elementName == Strings.fo(-1338372865))
                                {
                                    this.Labels[this.Labels.Count - 1] = reader.ReadString();
                                    continue;
                                }
                                if (elementName == Strings.fo(-1338372915))
                                {
                                    path = reader.ReadString();
                                    this.Paths[this.Paths.Count - 1] = path + (path.EndsWith(Strings.fo(-1338367004))
                                                                              ? string.Empty
                                                                              : Strings.fo(-1338367004));
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (reader != null)
                        {
                            reader.Dispose();
                        }
                    }
                }
                finally
                {
                    stream.Dispose();
                }
                int index = 0;
                while (index < this.Names.Count)
                {
                    connectionType = this.Names[index];
                    if (((((connectionType == Strings.fo(-1338373436)) || (connectionType == Strings.fo(-1338373436))) ||
                          (connectionType == Strings.fo(-1338373458))) || (connectionType == Strings.fo(-1338373458))))
                    {
                        path = this.Paths[index] + Strings.fo(-1338372750);
                        if (File.Exists(path + Strings.fo(-1338367015)) &&
                            ((File.Exists(path + Strings.fo(-1338367818)) ||
                              File.Exists(path + Strings.fo(-1338367553)))))
                        {
                            this.Paths[index] += Strings.fo(-1338372750);
                            index++;
                            continue;
                        }
                        this.Names.RemoveAt(index);
                        this.Labels.RemoveAt(index);
                        this.Paths.RemoveAt(index);
                        continue;
                    }
                    bool hasFirstSample = false;
                    bool hasSecondSample = false;
                    path = this.Paths[index] + Strings.fo(-1338372819);
                    if (((Directory.Exists(path + Strings.fo(-1338372833)) &&
                          File.Exists(path + Strings.fo(-1338372847))) &&
                         ((File.Exists(path + Strings.fo(-1338372659)) ||
                           File.Exists(path + Strings.fo(-1338372681))))))
                    {
                        this.Paths[index] += Strings.fo(-1338373277);
                        index++;
                        hasFirstSample = true;
                    }
                    else if (((Directory.Exists(path + Strings.fo(-1338372484)) &&
                          File.Exists(path + Strings.fo(-1338372496))) &&
                         ((File.Exists(path + Strings.fo(-1338372562)) ||
                           File.Exists(path + Strings.fo(-1338372582))))))
                    {
                        this.Paths[index] += Strings.fo(-1338373330);
                        index++;
                        hasSecondSample = true;
                    }
                    if (!hasSecondSample && !hasFirstSample)
                    {
                        this.Names.RemoveAt(index);
                        this.Labels.RemoveAt(index);
                        this.Paths.RemoveAt(index);
                    }
                    continue;
                }
            }
        }
        finally
        {
            process.Dispose();
        }
        string firstPath = global::Paths.GetFirstInstallFolder();
        if (!(string.IsNullOrEmpty(firstPath) ||
              (!File.Exists(firstPath + Strings.fo(-1338367015)) ||
               !((File.Exists(firstPath + Strings.fo(-1338367818)) ||
                  File.Exists(firstPath + Strings.fo(-1338367553)))))))
        {
            this.Names.Add(Strings.fo(-1338373383));
            this.Labels.Add(Strings.fo(-1338372415));
            this.Paths.Add(firstPath);
        }
        string secondPath = global::Paths.GetSecondInstallFolder();
        if (!(string.IsNullOrEmpty(secondPath) ||
              (!File.Exists(secondPath + Strings.fo(-1338367015)) ||
               !((File.Exists(secondPath + Strings.fo(-1338367818)) ||
                  File.Exists(secondPath + Strings.fo(-1338367553)))))))
        {
            this.Names.Add(Strings.fo(-1338373593));
            this.Labels.Add(Strings.fo(-1338372440));
            this.Paths.Add(secondPath);
        }
        if (this.Names.Count == 0)
        {
            this.panelSelection.Visible = false;
            this.panelEmpty.Visible = true;
        }
        else
        {
            this.panelEmpty.Visible = false;
            int i = 0;
            while (i < this.Labels.Count)
            {
                this.checkedListBox.Items.Add(this.Labels[i], true);
                i++;
            }
            this.panelSelection.Visible = true;
            this.UpdateChecked();
        }
    }

    private void linkLabelHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        Process.Start(Strings.fo(-1338360513));
    }

    private void checkedListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.UpdateChecked();
    }

    private void checkedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
    {
        // ItemCheck comes before the box changes, so the lists are rebuilt once it has.
        if (this.IsHandleCreated)
        {
            this.BeginInvoke(new MethodInvoker(this.UpdateChecked));
        }
    }

    private void UpdateChecked()
    {
        this.CheckedNames.Clear();
        this.CheckedLabels.Clear();
        this.CheckedPaths.Clear();
        for (int i = 0; i < this.Names.Count; ++i)
        {
            if (this.checkedListBox.GetItemChecked(i))
            {
                this.CheckedNames.Add(this.Names[i]);
                this.CheckedLabels.Add(this.Labels[i]);
                this.CheckedPaths.Add(this.Paths[i]);
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if ((disposing && (this.components != null)))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.labelIntro = new Label();
        this.panelEmpty = new Panel();
        this.linkLabelHelp = new LinkLabel();
        this.labelEmpty = new Label();
        this.panelSelection = new Panel();
        this.checkedListBox = new CheckedListBox();
        this.panelEmpty.SuspendLayout();
        this.panelSelection.SuspendLayout();
        this.SuspendLayout();
        this.labelIntro.Font = new System.Drawing.Font(Strings.fo(-1338365592), 9.75f,
                                                       System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                                       0);
        this.labelIntro.Location = new System.Drawing.Point(3, 0);
        this.labelIntro.Name = Strings.fo(-1338365555);
        this.labelIntro.Size = new System.Drawing.Size(504, 48);
        this.labelIntro.TabIndex = 0;
        this.labelIntro.Text = Strings.fo(-1338372465);
        this.panelEmpty.Controls.Add(this.linkLabelHelp);
        this.panelEmpty.Controls.Add(this.labelEmpty);
        this.panelEmpty.Location = new System.Drawing.Point(5, 11);
        this.panelEmpty.Name = Strings.fo(-1338372127);
        this.panelEmpty.Size = new System.Drawing.Size(539, 134);
        this.panelEmpty.TabIndex = 9;
        this.panelEmpty.Visible = false;
        this.linkLabelHelp.AutoSize = true;
        this.linkLabelHelp.Font = new System.Drawing.Font(Strings.fo(-1338365592), 9.75f,
                                                          System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                                          0);
        this.linkLabelHelp.Location = new System.Drawing.Point(35, 103);
        this.linkLabelHelp.Name = Strings.fo(-1338365445);
        this.linkLabelHelp.Size = new System.Drawing.Size(163, 16);
        this.linkLabelHelp.TabIndex = 1;
        this.linkLabelHelp.TabStop = true;
        this.linkLabelHelp.Text = Strings.fo(-1338363696);
        this.linkLabelHelp.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelHelp_LinkClicked);
        this.labelEmpty.Font = new System.Drawing.Font(Strings.fo(-1338365592), 9.75f,
                                                       System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                                       0);
        this.labelEmpty.Location = new System.Drawing.Point(35, 22);
        this.labelEmpty.Name = Strings.fo(-1338365647);
        this.labelEmpty.Size = new System.Drawing.Size(478, 67);
        this.labelEmpty.TabIndex = 0;
        this.labelEmpty.Text = Strings.fo(-1338372147);
        this.panelSelection.Controls.Add(this.checkedListBox);
        this.panelSelection.Controls.Add(this.labelIntro);
        this.panelSelection.Location = new System.Drawing.Point(11, 12);
        this.panelSelection.Name = Strings.fo(-1338376131);
        this.panelSelection.Size = new System.Drawing.Size(522, 240);
        this.panelSelection.TabIndex = 10;
        this.panelSelection.Visible = false;
        this.checkedListBox.Font = new System.Drawing.Font(Strings.fo(-1338365592), 12f, System.Drawing.FontStyle.Regular,
                                                           System.Drawing.GraphicsUnit.Point, 0);
        this.checkedListBox.FormattingEnabled = true;
        this.checkedListBox.Location = new System.Drawing.Point(9, 61);
        this.checkedListBox.Name = Strings.fo(-1338376184);
        this.checkedListBox.Size = new System.Drawing.Size(498, 172);
        this.checkedListBox.TabIndex = 6;
        this.checkedListBox.SelectedIndexChanged += new EventHandler(this.checkedListBox_SelectedIndexChanged);
        this.checkedListBox.ItemCheck += new ItemCheckEventHandler(this.checkedListBox_ItemCheck);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.panelSelection);
        this.Controls.Add(this.panelEmpty);
        this.Name = Strings.fo(-1338376164);
        this.Size = new System.Drawing.Size(545, 267);
        this.panelEmpty.ResumeLayout(false);
        this.panelEmpty.PerformLayout();
        this.panelSelection.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}

public sealed class TextViewerForm : Form
{
    private IContainer components;
    private RichTextBox richTextBox;
    private Button buttonOk;
    private Panel panel;

    public TextViewerForm()
    {
        this.InitializeComponent();
    }

    private void buttonOk_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void TextViewerForm_Load(object sender, EventArgs e)
    {
        var stream =
            new MemoryStream(Encoding.ASCII.GetBytes(Strings.fo(-1338376173)));
        this.richTextBox.LoadFile(stream, RichTextBoxStreamType.RichText);
    }

    protected override void Dispose(bool disposing)
    {
        if ((disposing && (this.components != null)))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof (TextViewerForm));
        this.richTextBox = new RichTextBox();
        this.buttonOk = new Button();
        this.panel = new Panel();
        this.panel.SuspendLayout();
        this.SuspendLayout();
        this.richTextBox.BorderStyle = BorderStyle.None;
        this.richTextBox.Location = new System.Drawing.Point(13, 13);
        this.richTextBox.Name = Strings.fo(-1338374887);
        this.richTextBox.Size = new System.Drawing.Size(532, 387);
        this.richTextBox.TabIndex = 0;
        this.richTextBox.Text = string.Empty;
        this.buttonOk.DialogResult = DialogResult.Cancel;
        this.buttonOk.Location = new System.Drawing.Point(496, 439);
        this.buttonOk.Name = Strings.fo(-1338374682);
        this.buttonOk.Size = new System.Drawing.Size(75, 23);
        this.buttonOk.TabIndex = 1;
        this.buttonOk.Text = Strings.fo(-1338364009);
        this.buttonOk.UseVisualStyleBackColor = true;
        this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
        this.panel.BackColor = System.Drawing.Color.White;
        this.panel.BorderStyle = BorderStyle.FixedSingle;
        this.panel.Controls.Add(this.richTextBox);
        this.panel.Location = new System.Drawing.Point(13, 13);
        this.panel.Name = Strings.fo(-1338365464);
        this.panel.Size = new System.Drawing.Size(558, 415);
        this.panel.TabIndex = 2;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.buttonOk;
        this.ClientSize = new System.Drawing.Size(583, 473);
        this.Controls.Add(this.panel);
        this.Controls.Add(this.buttonOk);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon) (resources.GetObject(Strings.fo(-1338364078))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = Strings.fo(-1338374664);
        this.ShowIcon = false;
        this.Text = Strings.fo(-1338374715);
        this.Load += new EventHandler(this.TextViewerForm_Load);
        this.panel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}

public sealed class PageEventArgs : EventArgs
{
    private PageKind kind;

    public PageEventArgs(PageKind kind)
    {
        this.kind = kind;
    }

    public PageKind GetItem()
    {
        return this.kind;
    }

    public void SetItem(PageKind value)
    {
        this.kind = value;
    }
}

public sealed class ResultListPanel : UserControl
{
    private ImageList imageList;
    private ColumnHeader columnHeader;
    private ItemListView listView;
    private IContainer components;

    public ResultListPanel()
    {
        this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if ((disposing && (this.components != null)))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof (ResultListPanel));
        this.imageList = new ImageList(this.components);
        this.listView = new ItemListView();
        this.columnHeader = new ColumnHeader();
        this.SuspendLayout();
        this.imageList.ImageStream =
            ((ImageListStreamer) (resources.GetObject(Strings.fo(-1338360376))));
        this.imageList.TransparentColor = System.Drawing.Color.Magenta;
        this.imageList.Images.SetKeyName(0, Strings.fo(-1338360405));
        this.imageList.Images.SetKeyName(1, Strings.fo(-1338360390));
        this.imageList.Images.SetKeyName(2, Strings.fo(-1338360439));
        this.imageList.Images.SetKeyName(3, Strings.fo(-1338360425));
        this.imageList.Images.SetKeyName(4, Strings.fo(-1338360217));
        this.listView.Columns.AddRange(new[]
                                           {this.columnHeader});
        this.listView.Font = new System.Drawing.Font(Strings.fo(-1338365592), 9.75f, System.Drawing.FontStyle.Regular,
                                                     System.Drawing.GraphicsUnit.Point, 0);
        this.listView.FullRowSelect = true;
        this.listView.GridLines = true;
        this.listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        this.listView.Location = new System.Drawing.Point(16, 15);
        this.listView.Name = Strings.fo(-1338360200);
        this.listView.Size = new System.Drawing.Size(512, 241);
        this.listView.SmallImageList = this.imageList;
        this.listView.TabIndex = 2;
        this.listView.UseCompatibleStateImageBehavior = false;
        this.listView.View = View.Details;
        this.columnHeader.Text = Strings.fo(-1338360249);
        this.columnHeader.Width = 508;
        this.Controls.Add(this.listView);
        this.Name = Strings.fo(-1338360230);
        this.Size = new System.Drawing.Size(545, 267);
        this.ResumeLayout(false);
    }

    public string GetTitle()
    {
        return Strings.fo(-1338360279);
    }

    public string GetSubtitle()
    {
        return Strings.fo(-1338360308);
    }

    public ItemListView GetListView()
    {
        return this.listView;
    }
}

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[DebuggerNonUserCode]
internal sealed class ResourceStrings
{
    private static ResourceManager resourceManager;
    private static System.Globalization.CultureInfo resourceCulture;

    internal static ResourceManager GetResourceManager()
    {
        if (object.ReferenceEquals(resourceManager, null))
        {
            ResourceManager manager =
                new ResourceManager(Strings.fo(-1338363786), typeof (ResourceStrings).Assembly);
            resourceManager = manager;
        }
        return resourceManager;
    }

    internal static System.Globalization.CultureInfo GetResourceCulture()
    {
        return resourceCulture;
    }

    internal static void SetResourceCulture(System.Globalization.CultureInfo value)
    {
        resourceCulture = value;
    }
}
