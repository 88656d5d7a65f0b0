using WelteLin.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace WelteLin
{
    public class NeueVersionZusammenfassungForm : Form
    {
		#region Membervariable
        private IContainer components;
        private GroupBox groupBox2;
        private TextBox ZusammenfassungTextBox;
        private TableLayoutPanel tableLayoutPanel2;
        private Button PrintButton;
        private Button FertigButton;
        private PrintDocument printDocument1;
        private PrintDialog printDialog1;
		#endregion
		
		// MasterVersionFile wird lokal in der Form nicht verwendet
		// Daher braucht dafür auch keine lokale Variable angelegt werden
		public Central General { get; set; }
        /// <summary>
        /// These values only appear in the header text.
        /// </summary>
        public Int32 MasterVersionSource { get; set; }
        public Int32 SlaveVersionSource { get; set; }
        /// <summary>
        /// These indices into General.versions must be set before the form is shown, because Load
        /// reads them.
        /// </summary>
        public Int32 gVersionIndexSource { get; set; }
        public Int32 gVersionIndexTarget { get; set; }
        // Stelle im Text, an der die nächste gedruckte Seite beginnt.
        int druckPosition = 0;
        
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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NeueVersionZusammenfassungForm));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ZusammenfassungTextBox = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.PrintButton = new System.Windows.Forms.Button();
            this.FertigButton = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.tableLayoutPanel2.SetColumnSpan(this.groupBox2, 2);
            this.groupBox2.Controls.Add(this.ZusammenfassungTextBox);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // ZusammenfassungTextBox
            // 
            this.ZusammenfassungTextBox.AccessibleDescription = null;
            this.ZusammenfassungTextBox.AccessibleName = null;
            resources.ApplyResources(this.ZusammenfassungTextBox, "ZusammenfassungTextBox");
            this.ZusammenfassungTextBox.BackColor = System.Drawing.Color.Snow;
            this.ZusammenfassungTextBox.BackgroundImage = null;
            this.ZusammenfassungTextBox.Font = null;
            this.ZusammenfassungTextBox.Name = "ZusammenfassungTextBox";
            this.ZusammenfassungTextBox.ReadOnly = true;
            this.ZusammenfassungTextBox.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.groupBox2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.PrintButton, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.FertigButton, 1, 1);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // PrintButton
            // 
            this.PrintButton.AccessibleDescription = null;
            this.PrintButton.AccessibleName = null;
            resources.ApplyResources(this.PrintButton, "PrintButton");
            this.PrintButton.BackgroundImage = null;
            this.PrintButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.PrintButton.Image = global::WelteLin.Properties.Resources.printer3;
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.UseVisualStyleBackColor = true;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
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
            this.FertigButton.Click += new System.EventHandler(this.FertigButton_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // NeueVersionZusammenfassungForm
            // 
            this.AcceptButton = this.FertigButton;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "NeueVersionZusammenfassungForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.NeueVersionZusammenfassungForm_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		
		public NeueVersionZusammenfassungForm()
		{
			//
			// Für Designerunterstützung erforderlich
			//
			
			InitializeComponent();
		}

        private void NeueVersionZusammenfassungForm_Load(object sender, EventArgs e)
        {
            string lString;

            // Both indices are used here before any check, so each must be a valid position in
            // General.versions when the form loads.
            lString = Application.ProductName + " " + Application.ProductVersion + " Update am " +
                DateTime.Today.ToString("dd.MM.yyyy") + Environment.NewLine +
                " von Version >" + General.versions[gVersionIndexSource].Name +
                "  (v" + MasterVersionSource + "/v" + SlaveVersionSource + ")<" + Environment.NewLine +
                " auf Version >" + General.versions[gVersionIndexTarget].Name + "<" + Environment.NewLine;

            // The to-do and feature lists are added only when the indices differ or the source
            // index is zero or below. Equal positive indices give just the header.
            if ((gVersionIndexSource <= 0) || (gVersionIndexSource != gVersionIndexTarget))
            {
                lString += Environment.NewLine;
                lString += "*** Bitte überprüfen Sie an der Steuerung ***" + Environment.NewLine;

                if (gVersionIndexSource <= gVersionIndexTarget)
                {
                    // Upward, both ends are included. Source 2 and target 5 list versions 2, 3, 4
                    // and 5.
                    for (int i = gVersionIndexSource; i <= gVersionIndexTarget; i++)
                    {
                        // A German UI culture takes the _de arrays. Every other language takes the
                        // plain arrays.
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

                    // All to-dos come first, then the features, with a blank line after each
                    // version's features.
                    for (int i = gVersionIndexSource; i <= gVersionIndexTarget; i++)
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
                    // Downward, the target itself is left out. Source 5 and target 2 list versions
                    // 5, 4 and 3.
                    for (int i = gVersionIndexSource; i > gVersionIndexTarget; i--)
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

                    for (int i = gVersionIndexSource; i > gVersionIndexTarget; i--)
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

            ZusammenfassungTextBox.Text = lString;
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            if (printDialog1.ShowDialog() == DialogResult.OK)
                printDocument1.Print();
        }

        private void FertigButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Each page takes as much of the rest of the text as fits within the margins.
            string rest = ZusammenfassungTextBox.Text.Substring(druckPosition);
            // Mono's printer graphics places text in points; scaled to 1/100 inch it meets the margins.
            if (Environment.OSVersion.Platform == PlatformID.Unix && !printDocument1.PrintController.IsPreview)
            {
                e.Graphics.PageUnit = GraphicsUnit.Point;
                // The transform is reset first so that the 0.72 scale does not multiply up over
                // successive pages.
                e.Graphics.ResetTransform();
                // One point is 1/72 inch, so 1/100-inch values times 0.72 give points. For
                // example, a one-inch margin of 100 becomes 72.
                e.Graphics.ScaleTransform(0.72f, 0.72f);
            }
            int zeichen, zeilen;
            using (Font font = new Font("Arial", 12))
            using (Brush brush = new SolidBrush(Color.Black))
            {
                // zeichen receives how many characters of the rest fit inside the margin
                // rectangle. Only that many are drawn on this page.
                e.Graphics.MeasureString(rest, font, e.MarginBounds.Size, StringFormat.GenericDefault, out zeichen, out zeilen);
                e.Graphics.DrawString(rest.Substring(0, zeichen), font, brush, e.MarginBounds, StringFormat.GenericDefault);
            }
            // druckPosition is a field, not a local, so the offset carries from one PrintPage call
            // to the next within a single print job.
            druckPosition += zeichen;
            // Whether more pages follow depends only on how far druckPosition has moved through
            // the text. Empty text gives zero characters and no further page.
            e.HasMorePages = druckPosition < ZusammenfassungTextBox.Text.Length;
            // Resetting after the last page lets a later print start again from the beginning
            // rather than from the end.
            if (!e.HasMorePages)
                druckPosition = 0;
        }
    }
}
