using WelteLin.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WelteLin
{
    /// <summary>
    /// Compares the version read from the controller with the version of the file and lists what
    /// must be checked at the controller before writing.
    /// </summary>
    public class BeschreibenEinstellungenForm : Form
    {
        #region Membervariable
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox AktuelleVersionTextBox;
        private Label label1;
        private Label label2;
        private GroupBox groupBox2;
        private TextBox ZusammenfassungTextBox;
        private Button FertigButton;
        private Button AbbruchButton;
        private TextBox DateiVersionTextBox;
        private Label label3;
        public CheckBox VentilreglerCheckBox;
        #endregion

        /// <summary>
        /// bld and General must be set before the form is shown, because Load dereferences both.
        /// </summary>
        public BootLoaderPort bld { get; set; }
        // General muss vom BootLoader gesetzt werden
        public Central General { get; set; }

        /// <summary>
        /// The caller sets the two File versions; Load fills the Source versions and both indexes.
        /// </summary>
        public Int32 MasterVersionFile { get; set; }
        public Int32 SlaveVersionFile { get; set; }
        public Int32 gVersionIndexFile { get; set; }
        public Int32 MasterVersionSource { get; set; }
        public Int32 SlaveVersionSource { get; set; }
        public Int32 gVersionIndexSource { get; set; }

        #region Überschreibungen
        /// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
        #endregion

        #region Vom Windows Form-Designer generierter Code
        
		/// <summary>
		/// Methode für Designerunterstützung - Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BeschreibenEinstellungenForm));
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.AktuelleVersionTextBox = new System.Windows.Forms.TextBox();
            this.DateiVersionTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.VentilreglerCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ZusammenfassungTextBox = new System.Windows.Forms.TextBox();
            this.FertigButton = new System.Windows.Forms.Button();
            this.AbbruchButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.FertigButton, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.AbbruchButton, 0, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // groupBox1
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.groupBox1, 2);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.AktuelleVersionTextBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.DateiVersionTextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.VentilreglerCheckBox, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // AktuelleVersionTextBox
            // 
            resources.ApplyResources(this.AktuelleVersionTextBox, "AktuelleVersionTextBox");
            this.AktuelleVersionTextBox.Name = "AktuelleVersionTextBox";
            this.AktuelleVersionTextBox.ReadOnly = true;
            this.AktuelleVersionTextBox.TabStop = false;
            // 
            // DateiVersionTextBox
            // 
            resources.ApplyResources(this.DateiVersionTextBox, "DateiVersionTextBox");
            this.DateiVersionTextBox.Name = "DateiVersionTextBox";
            this.DateiVersionTextBox.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // VentilreglerCheckBox
            // 
            resources.ApplyResources(this.VentilreglerCheckBox, "VentilreglerCheckBox");
            this.VentilreglerCheckBox.Name = "VentilreglerCheckBox";
            this.VentilreglerCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.groupBox2, 2);
            this.groupBox2.Controls.Add(this.ZusammenfassungTextBox);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // ZusammenfassungTextBox
            // 
            this.ZusammenfassungTextBox.BackColor = System.Drawing.Color.Snow;
            resources.ApplyResources(this.ZusammenfassungTextBox, "ZusammenfassungTextBox");
            this.ZusammenfassungTextBox.Name = "ZusammenfassungTextBox";
            this.ZusammenfassungTextBox.ReadOnly = true;
            this.ZusammenfassungTextBox.TabStop = false;
            // 
            // FertigButton
            // 
            resources.ApplyResources(this.FertigButton, "FertigButton");
            this.FertigButton.Image = global::WelteLin.Properties.Resources.check2;
            this.FertigButton.Name = "FertigButton";
            this.FertigButton.UseVisualStyleBackColor = true;
            this.FertigButton.Click += new System.EventHandler(this.FertigButton_Click);
            // 
            // AbbruchButton
            // 
            resources.ApplyResources(this.AbbruchButton, "AbbruchButton");
            this.AbbruchButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.AbbruchButton.Image = global::WelteLin.Properties.Resources.delete2;
            this.AbbruchButton.Name = "AbbruchButton";
            this.AbbruchButton.UseVisualStyleBackColor = true;
            // 
            // BeschreibenEinstellungenForm
            // 
            this.AcceptButton = this.FertigButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.AbbruchButton;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "BeschreibenEinstellungenForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.BeschreibenEinstellungenForm_Load);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        
        public BeschreibenEinstellungenForm()
		{
			//
			// Für Designerunterstützung erforderlich
			//
			InitializeComponent();
		}

        private void BeschreibenEinstellungenForm_Load(object sender, EventArgs e)
        {
            string lString;

            // Without an open port the form closes at once with Cancel and reads nothing.
            if (!bld.IsOpen)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }

            // Address 0 of each EEPROM holds the version byte, the same byte AuslesenForm copies
            // into MasterVersion and SlaveVersion.
            bld.MasterEepromSetBase(0x0000);
            MasterVersionSource = bld.MasterEepromReadByte();
            bld.SlaveEepromSetBase(0x0000);
            SlaveVersionSource = bld.SlaveEepromReadByte();
            
            // The lookup uses only the slave version; the master version appears only in the
            // fallback text.
            gVersionIndexSource = General.FindVersionIndexExakt(SlaveVersionSource);

            // A negative index means no exact match. The lowest entry is used instead, and both
            // raw numbers are shown, for example "Name  ( v12 / v13 )".
            if (gVersionIndexSource < 0)
            {
                gVersionIndexSource  = General.FindVersionIndexLowest();
                AktuelleVersionTextBox.Text = General.versions[gVersionIndexSource].Name + "  ( v" + MasterVersionSource + " / v" + SlaveVersionSource + " )";
            }
            else
                AktuelleVersionTextBox.Text = General.versions[gVersionIndexSource].Name;

            gVersionIndexFile = General.FindVersionIndexExakt(SlaveVersionFile);

            if (gVersionIndexFile < 0)
            {
                gVersionIndexFile = General.FindVersionIndexLowest();
                DateiVersionTextBox.Text = General.versions[gVersionIndexFile].Name + "  ( v" + MasterVersionFile + " / v" + SlaveVersionFile + " )";
            }
            else
                DateiVersionTextBox.Text = General.versions[gVersionIndexFile].Name;


            lString = "";

            // The list is built when the versions differ, and also when the file maps to index 0
            // or below, even if the controller matches.
            if ((gVersionIndexFile <= 0) || (gVersionIndexFile != gVersionIndexSource))
            {
                lString += "*** Bitte überprüfen Sie an der Steuerung ***" + Environment.NewLine;

                // When the file is not newer, indexes run upward with both ends included; file 1
                // and controller 3 list entries 1, 2 and 3.
                if (gVersionIndexFile <= gVersionIndexSource)
                {
                    for (int i = gVersionIndexFile; i <= gVersionIndexSource; i++)
                    {
                        // Only a German UI culture picks the _de lists; any other language gets
                        // the default arrays.
                        if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "de")
                        {
                            for (int j = 0; j < General.versions[i].ToDos_de.Length; j++)
                            {
                                lString += General.versions[i].ToDos_de[j] + Environment.NewLine;
                            }
                        }
                        else
                        {
                            for (int j = 0; j < General.versions[i].ToDos.Length; j++)
                            {
                                lString += General.versions[i].ToDos[j] + Environment.NewLine;
                            }
                        }
                    }

                    lString += Environment.NewLine;
                    lString += Environment.NewLine;

                    for (int i = gVersionIndexFile; i <= gVersionIndexSource; i++)
                    {
                        if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "de")
                        {
                            for (int j = 0; j < General.versions[i].Features_de.Length; j++)
                            {
                                lString += General.versions[i].Features_de[j] + Environment.NewLine;
                            }
                        }
                        else
                        {
                            for (int j = 0; j < General.versions[i].Features.Length; j++)
                            {
                                lString += General.versions[i].Features[j] + Environment.NewLine;
                            }
                        }

                        lString += Environment.NewLine;
                    }
                }
                else
                {
                    // When the file is newer, indexes run downward and leave out the controller's
                    // own entry; file 4 and controller 2 list entries 4 and 3.
                    for (int i = gVersionIndexFile; i > gVersionIndexSource; i--)
                    {
                        if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "de")
                        {
                            for (int j = 0; j < General.versions[i].ToDos_de.Length; j++)
                            {
                                lString += General.versions[i].ToDos_de[j] + Environment.NewLine;
                            }
                        }
                        else
                        {
                            for (int j = 0; j < General.versions[i].ToDos.Length; j++)
                            {
                                lString += General.versions[i].ToDos[j] + Environment.NewLine;
                            }
                        }
                    }

                    lString += Environment.NewLine;
                    lString += Environment.NewLine;

                    for (int i = gVersionIndexFile; i > gVersionIndexSource; i--)
                    {
                        if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "de")
                        {
                            for (int j = 0; j < General.versions[i].Features_de.Length; j++)
                            {
                                lString += General.versions[i].Features_de[j] + Environment.NewLine;
                            }
                        }
                        else
                        {
                            for (int j = 0; j < General.versions[i].Features.Length; j++)
                            {
                                lString += General.versions[i].Features[j] + Environment.NewLine;
                            }
                        }

                        lString += Environment.NewLine;
                    }
                }
            }

            // When the versions match at an index above 0, the summary stays empty.
            ZusammenfassungTextBox.Text = lString;

            FertigButton.Focus();
		}

        private void FertigButton_Click(object sender, EventArgs e)
        {
            // OK alone is returned; the caller reads VentilreglerCheckBox and the version
            // properties afterwards.
            DialogResult = DialogResult.OK;
            Close();
        }
	}
}
