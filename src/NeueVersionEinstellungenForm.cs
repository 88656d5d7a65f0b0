/*
 * A dialog that reads one version byte each from the master and slave EEPROM at base 0 through a
 * bootloader port, matches the slave value to an entry of General.versions, and offers every
 * listed version as the target, preselecting the highest. Choosing a target fills a read-only box
 * with the feature lines of the versions between the current and the target, in the UI language.
 * The bld and General properties must be set before the form loads. Fertig closes the form with
 * OK, and the chosen index stays in gVersionIndexTarget.
 */
using System;
using System.Threading;
using System.Windows.Forms;


namespace WelteLin {
  public class NeueVersionEinstellungenForm : Form {

    private System.ComponentModel.IContainer components;
    private GroupBox groupBox1;
    private TableLayoutPanel tableLayoutPanel1;
    private Label label1;
    private Label label2;
    private TextBox AktuelleVersionTextBox;
    private ComboBox NeueVersionComboBox;
    private GroupBox groupBox2;
    private TextBox FeaturesTextBox;
    private TableLayoutPanel tableLayoutPanel2;
    private Button FertigButton;
    private Button AbbruchButton;

    public BootLoaderPort bld { get; set; }

    public Central General { get; set; }

    public int MasterVersionSource { get; set; }

    public int SlaveVersionSource { get; set; }

    public int gVersionIndexSource { get; set; }

    public int gVersionIndexTarget { get; set; }

    public NeueVersionEinstellungenForm() {
      InitializeComponent();
    }

    private void NeueVersionEinstellungenForm_Load(object sender, EventArgs e) {
      if (!this.bld.IsOpen) {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
        return;
      }

      this.bld.MasterEepromSetBase(0);
      this.MasterVersionSource = this.bld.MasterEepromReadByte();
      this.bld.SlaveEepromSetBase(0);
      this.SlaveVersionSource = this.bld.SlaveEepromReadByte();

      // Only the slave byte is matched exactly. If there is no match, the lowest version is
      // assumed and both raw bytes are shown, for example master 3 and slave 4 give "Name  ( v3 /
      // v4 )".
      this.gVersionIndexSource = General.FindVersionIndexExakt(SlaveVersionSource);
      if (this.gVersionIndexSource < 0) {
        this.gVersionIndexSource = General.FindVersionIndexLowest();
        this.AktuelleVersionTextBox.Text = General.versions[this.gVersionIndexSource].Name + "  ( v" + this.MasterVersionSource.ToString() + " / v" + this.SlaveVersionSource.ToString() + " )";
      }
      else {
        this.AktuelleVersionTextBox.Text = General.versions[this.gVersionIndexSource].Name;
      }

      this.gVersionIndexTarget = General.FindVersionIndexHighest();

      for (int i = 0; i < General.versions.Count; i++) {
        // Items are added in list order, so the combo index equals the version index. Setting
        // SelectedIndex raises SelectedIndexChanged, which fills the features box.
        int index = this.NeueVersionComboBox.Items.Add(General.versions[i].Name);
        if (index == this.gVersionIndexTarget) this.NeueVersionComboBox.SelectedIndex = index;
      }
    }

    private void OkButton_Click(object sender, EventArgs e) {
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void NeueVersionComboBox_SelectedIndexChanged(object sender, EventArgs e) {
      this.gVersionIndexTarget = this.NeueVersionComboBox.SelectedIndex;
      string features = "";

      // update gefordert
      if (this.gVersionIndexSource <= this.gVersionIndexTarget) {
        for (int i = this.gVersionIndexSource; i <= this.gVersionIndexTarget; i++) {
          // Only German uses Features_de. Every other language falls back to Features.
          if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "de") {
            for (int k = 0; k < General.versions[i].Features_de.Length; k++) {
              features = features + General.versions[i].Features_de[k] + "\r\n";
            }
          }
          else {
            for (int k = 0; k < General.versions[i].Features.Length; k++) {
              features = features + General.versions[i].Features[k] + "\r\n";
            }
          }
          features = features + "\r\n";
        }
      }
      // firmware-downgrade gefordert
      else {
        // The target itself is excluded: source 3 and target 1 list versions 3 and 2.
        for (int i = this.gVersionIndexSource; i > this.gVersionIndexTarget; i--) {
          if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "de") {
            for (int k = 0; k < General.versions[i].Features_de.Length; k++) {
              features = features + General.versions[i].Features_de[k] + "\r\n";
            }
          }
          else {
            for (int k = 0; k < General.versions[i].Features.Length; k++) {
              features = features + General.versions[i].Features[k] + "\r\n";
            }
          }
          features = features + "\r\n";
        }
      }

      this.FeaturesTextBox.Text = features;
      // Focus moves to Fertig so the read-only box does not hold the caret. FeaturesTextBox_Enter
      // redirects focus the same way.
      this.FertigButton.Focus();
    }

    private void FeaturesTextBox_Enter(object sender, EventArgs e) {
      this.FertigButton.Focus();
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (this.components != null)) this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// AbbruchButton closes the dialog through its DialogResult without a handler. AcceptButton
    /// maps Enter to Fertig, and CancelButton maps Esc to Abbruch.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NeueVersionEinstellungenForm));
      this.groupBox1 = new GroupBox();
      this.tableLayoutPanel1 = new TableLayoutPanel();
      this.AktuelleVersionTextBox = new TextBox();
      this.label1 = new Label();
      this.NeueVersionComboBox = new ComboBox();
      this.label2 = new Label();
      this.groupBox2 = new GroupBox();
      this.FeaturesTextBox = new TextBox();
      this.tableLayoutPanel2 = new TableLayoutPanel();
      this.FertigButton = new Button();
      this.AbbruchButton = new Button();
      this.groupBox1.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.AccessibleDescription = null;
      this.groupBox1.AccessibleName = null;
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.BackgroundImage = null;
      this.tableLayoutPanel2.SetColumnSpan(this.groupBox1, 2);
      this.groupBox1.Controls.Add(this.tableLayoutPanel1);
      this.groupBox1.Font = null;
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.AccessibleDescription = null;
      this.tableLayoutPanel1.AccessibleName = null;
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.BackgroundImage = null;
      this.tableLayoutPanel1.Controls.Add(this.AktuelleVersionTextBox, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.NeueVersionComboBox, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
      this.tableLayoutPanel1.Font = null;
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // AktuelleVersionTextBox
      // 
      this.AktuelleVersionTextBox.AccessibleDescription = null;
      this.AktuelleVersionTextBox.AccessibleName = null;
      resources.ApplyResources(this.AktuelleVersionTextBox, "AktuelleVersionTextBox");
      this.AktuelleVersionTextBox.BackgroundImage = null;
      this.AktuelleVersionTextBox.Font = null;
      this.AktuelleVersionTextBox.Name = "AktuelleVersionTextBox";
      this.AktuelleVersionTextBox.ReadOnly = true;
      this.AktuelleVersionTextBox.TabStop = false;
      // 
      // label1
      // 
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.label1.Font = null;
      this.label1.Name = "label1";
      // 
      // NeueVersionComboBox
      // 
      this.NeueVersionComboBox.AccessibleDescription = null;
      this.NeueVersionComboBox.AccessibleName = null;
      resources.ApplyResources(this.NeueVersionComboBox, "NeueVersionComboBox");
      this.NeueVersionComboBox.BackgroundImage = null;
      this.NeueVersionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.NeueVersionComboBox.Font = null;
      this.NeueVersionComboBox.FormattingEnabled = true;
      this.NeueVersionComboBox.Name = "NeueVersionComboBox";
      this.NeueVersionComboBox.SelectedIndexChanged += new EventHandler(NeueVersionComboBox_SelectedIndexChanged);
      // 
      // label2
      // 
      this.label2.AccessibleDescription = null;
      this.label2.AccessibleName = null;
      resources.ApplyResources(this.label2, "label2");
      this.label2.Font = null;
      this.label2.Name = "label2";
      // 
      // groupBox2
      // 
      this.groupBox2.AccessibleDescription = null;
      this.groupBox2.AccessibleName = null;
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.BackgroundImage = null;
      this.tableLayoutPanel2.SetColumnSpan(this.groupBox2, 2);
      this.groupBox2.Controls.Add(this.FeaturesTextBox);
      this.groupBox2.Font = null;
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // FeaturesTextBox
      // 
      this.FeaturesTextBox.AccessibleDescription = null;
      this.FeaturesTextBox.AccessibleName = null;
      resources.ApplyResources(this.FeaturesTextBox, "FeaturesTextBox");
      this.FeaturesTextBox.BackColor = System.Drawing.Color.Snow;
      this.FeaturesTextBox.BackgroundImage = null;
      this.FeaturesTextBox.Font = null;
      this.FeaturesTextBox.Name = "FeaturesTextBox";
      this.FeaturesTextBox.ReadOnly = true;
      this.FeaturesTextBox.TabStop = false;
      this.FeaturesTextBox.Enter += new EventHandler(FeaturesTextBox_Enter);
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.AccessibleDescription = null;
      this.tableLayoutPanel2.AccessibleName = null;
      resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
      this.tableLayoutPanel2.BackgroundImage = null;
      this.tableLayoutPanel2.Controls.Add(this.groupBox1, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.groupBox2, 0, 1);
      this.tableLayoutPanel2.Controls.Add(this.FertigButton, 1, 2);
      this.tableLayoutPanel2.Controls.Add(this.AbbruchButton, 0, 2);
      this.tableLayoutPanel2.Font = null;
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      // 
      // FertigButton
      // 
      this.FertigButton.AccessibleDescription = null;
      this.FertigButton.AccessibleName = null;
      resources.ApplyResources(this.FertigButton, "FertigButton");
      this.FertigButton.BackgroundImage = null;
      this.FertigButton.Image = global::WelteLin.Properties.Resources.check2;
      this.FertigButton.Name = "FertigButton";
      this.FertigButton.UseVisualStyleBackColor = true;
      this.FertigButton.Click += new EventHandler(OkButton_Click);
      // 
      // AbbruchButton
      // 
      this.AbbruchButton.AccessibleDescription = null;
      this.AbbruchButton.AccessibleName = null;
      resources.ApplyResources(this.AbbruchButton, "AbbruchButton");
      this.AbbruchButton.BackgroundImage = null;
      this.AbbruchButton.DialogResult = DialogResult.Cancel;
      this.AbbruchButton.Image = global::WelteLin.Properties.Resources.delete2;
      this.AbbruchButton.Name = "AbbruchButton";
      this.AbbruchButton.UseVisualStyleBackColor = true;
      // 
      // NeueVersionEinstellungenForm
      // 
      this.AcceptButton = this.FertigButton;
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.CancelButton = this.AbbruchButton;
      this.Controls.Add(this.tableLayoutPanel2);
      this.Name = "NeueVersionEinstellungenForm";
      this.ShowInTaskbar = false;
      this.Load += new EventHandler(NeueVersionEinstellungenForm_Load);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.tableLayoutPanel2.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
