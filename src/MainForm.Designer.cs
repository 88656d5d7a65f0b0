using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace WelteLin
{
	partial class MainForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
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
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.oeffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.schliessenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.speichernUnterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.kopfdatenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.druckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.druckvorschauToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.spracheToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.spracheEnglischToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.spracheDeutschToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.einstellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ktronikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.auslesenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.beschreibenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.neueVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.oeffnenToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.schliessenToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeperator1 = new System.Windows.Forms.ToolStripSeparator();
			this.kopfdatenToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.auslesenToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.beschreibenToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.neueVersionToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.beendenToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.panel = new System.Windows.Forms.Panel();
			this.speichernUnterFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.oeffnenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.menuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.AccessibleDescription = null;
			this.menuStrip1.AccessibleName = null;
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.BackgroundImage = null;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.toolStripMenuItem1,
									this.ktronikToolStripMenuItem,
									this.hilfeToolStripMenuItem});
			this.menuStrip1.Name = "menuStrip1";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.AccessibleDescription = null;
			this.toolStripMenuItem1.AccessibleName = null;
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			this.toolStripMenuItem1.BackgroundImage = null;
			this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.oeffnenToolStripMenuItem,
									this.schliessenToolStripMenuItem,
									this.speichernUnterToolStripMenuItem,
									this.toolStripSeparator3,
									this.kopfdatenToolStripMenuItem,
									this.toolStripSeparator4,
									this.druckenToolStripMenuItem,
									this.druckvorschauToolStripMenuItem,
									this.toolStripSeparator5,
									this.spracheToolStripMenuItem,
									this.einstellungenToolStripMenuItem,
									this.toolStripSeparator6,
									this.beendenToolStripMenuItem});
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.ShortcutKeyDisplayString = null;
			// 
			// oeffnenToolStripMenuItem
			// 
			this.oeffnenToolStripMenuItem.AccessibleDescription = null;
			this.oeffnenToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.oeffnenToolStripMenuItem, "oeffnenToolStripMenuItem");
			this.oeffnenToolStripMenuItem.BackgroundImage = null;
			this.oeffnenToolStripMenuItem.Name = "oeffnenToolStripMenuItem";
			this.oeffnenToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.oeffnenToolStripMenuItem.Click += new System.EventHandler(this.OnOeffnen_Click);
			// 
			// schliessenToolStripMenuItem
			// 
			this.schliessenToolStripMenuItem.AccessibleDescription = null;
			this.schliessenToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.schliessenToolStripMenuItem, "schliessenToolStripMenuItem");
			this.schliessenToolStripMenuItem.BackgroundImage = null;
			this.schliessenToolStripMenuItem.Name = "schliessenToolStripMenuItem";
			this.schliessenToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.schliessenToolStripMenuItem.Click += new System.EventHandler(this.OnSchliessen_Click);
			// 
			// speichernUnterToolStripMenuItem
			// 
			this.speichernUnterToolStripMenuItem.AccessibleDescription = null;
			this.speichernUnterToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.speichernUnterToolStripMenuItem, "speichernUnterToolStripMenuItem");
			this.speichernUnterToolStripMenuItem.BackgroundImage = null;
			this.speichernUnterToolStripMenuItem.Name = "speichernUnterToolStripMenuItem";
			this.speichernUnterToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.speichernUnterToolStripMenuItem.Click += new System.EventHandler(this.OnSpeichernUnter_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.AccessibleDescription = null;
			this.toolStripSeparator3.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			// 
			// kopfdatenToolStripMenuItem
			// 
			this.kopfdatenToolStripMenuItem.AccessibleDescription = null;
			this.kopfdatenToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.kopfdatenToolStripMenuItem, "kopfdatenToolStripMenuItem");
			this.kopfdatenToolStripMenuItem.BackgroundImage = null;
			this.kopfdatenToolStripMenuItem.Name = "kopfdatenToolStripMenuItem";
			this.kopfdatenToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.kopfdatenToolStripMenuItem.Click += new System.EventHandler(this.OnKopfdaten_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.AccessibleDescription = null;
			this.toolStripSeparator4.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			// 
			// druckenToolStripMenuItem
			// 
			this.druckenToolStripMenuItem.AccessibleDescription = null;
			this.druckenToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.druckenToolStripMenuItem, "druckenToolStripMenuItem");
			this.druckenToolStripMenuItem.BackgroundImage = null;
			this.druckenToolStripMenuItem.Name = "druckenToolStripMenuItem";
			this.druckenToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.druckenToolStripMenuItem.Click += new System.EventHandler(this.druckenToolStripMenuItem_Click);
			// 
			// druckvorschauToolStripMenuItem
			// 
			this.druckvorschauToolStripMenuItem.AccessibleDescription = null;
			this.druckvorschauToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.druckvorschauToolStripMenuItem, "druckvorschauToolStripMenuItem");
			this.druckvorschauToolStripMenuItem.BackgroundImage = null;
			this.druckvorschauToolStripMenuItem.Name = "druckvorschauToolStripMenuItem";
			this.druckvorschauToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.druckvorschauToolStripMenuItem.Click += new System.EventHandler(this.druckvorschauToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.AccessibleDescription = null;
			this.toolStripSeparator5.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			// 
			// spracheToolStripMenuItem
			// 
			this.spracheToolStripMenuItem.AccessibleDescription = null;
			this.spracheToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.spracheToolStripMenuItem, "spracheToolStripMenuItem");
			this.spracheToolStripMenuItem.BackgroundImage = null;
			this.spracheToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.spracheEnglischToolStripMenuItem,
									this.spracheDeutschToolStripMenuItem});
			this.spracheToolStripMenuItem.Name = "spracheToolStripMenuItem";
			this.spracheToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// spracheEnglischToolStripMenuItem
			// 
			this.spracheEnglischToolStripMenuItem.AccessibleDescription = null;
			this.spracheEnglischToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.spracheEnglischToolStripMenuItem, "spracheEnglischToolStripMenuItem");
			this.spracheEnglischToolStripMenuItem.BackgroundImage = null;
			this.spracheEnglischToolStripMenuItem.Checked = true;
			this.spracheEnglischToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.spracheEnglischToolStripMenuItem.Name = "spracheEnglischToolStripMenuItem";
			this.spracheEnglischToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.spracheEnglischToolStripMenuItem.Click += new System.EventHandler(this.SpracheEnglisch_Click);
			// 
			// spracheDeutschToolStripMenuItem
			// 
			this.spracheDeutschToolStripMenuItem.AccessibleDescription = null;
			this.spracheDeutschToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.spracheDeutschToolStripMenuItem, "spracheDeutschToolStripMenuItem");
			this.spracheDeutschToolStripMenuItem.BackgroundImage = null;
			this.spracheDeutschToolStripMenuItem.Name = "spracheDeutschToolStripMenuItem";
			this.spracheDeutschToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.spracheDeutschToolStripMenuItem.Click += new System.EventHandler(this.SpracheDeutsch_Click);
			// 
			// einstellungenToolStripMenuItem
			// 
			this.einstellungenToolStripMenuItem.AccessibleDescription = null;
			this.einstellungenToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.einstellungenToolStripMenuItem, "einstellungenToolStripMenuItem");
			this.einstellungenToolStripMenuItem.BackgroundImage = null;
			this.einstellungenToolStripMenuItem.Name = "einstellungenToolStripMenuItem";
			this.einstellungenToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.einstellungenToolStripMenuItem.Click += new System.EventHandler(this.einstellungenToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.AccessibleDescription = null;
			this.toolStripSeparator6.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			// 
			// beendenToolStripMenuItem
			// 
			this.beendenToolStripMenuItem.AccessibleDescription = null;
			this.beendenToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.beendenToolStripMenuItem, "beendenToolStripMenuItem");
			this.beendenToolStripMenuItem.BackgroundImage = null;
			this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
			this.beendenToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beenden_Click);
			// 
			// ktronikToolStripMenuItem
			// 
			this.ktronikToolStripMenuItem.AccessibleDescription = null;
			this.ktronikToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.ktronikToolStripMenuItem, "ktronikToolStripMenuItem");
			this.ktronikToolStripMenuItem.BackgroundImage = null;
			this.ktronikToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.auslesenToolStripMenuItem,
									this.beschreibenToolStripMenuItem,
									this.toolStripSeparator7,
									this.neueVersionToolStripMenuItem});
			this.ktronikToolStripMenuItem.Name = "ktronikToolStripMenuItem";
			this.ktronikToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// auslesenToolStripMenuItem
			// 
			this.auslesenToolStripMenuItem.AccessibleDescription = null;
			this.auslesenToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.auslesenToolStripMenuItem, "auslesenToolStripMenuItem");
			this.auslesenToolStripMenuItem.BackgroundImage = null;
			this.auslesenToolStripMenuItem.Name = "auslesenToolStripMenuItem";
			this.auslesenToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.auslesenToolStripMenuItem.Click += new System.EventHandler(this.OnAuslesen_Click);
			// 
			// beschreibenToolStripMenuItem
			// 
			this.beschreibenToolStripMenuItem.AccessibleDescription = null;
			this.beschreibenToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.beschreibenToolStripMenuItem, "beschreibenToolStripMenuItem");
			this.beschreibenToolStripMenuItem.BackgroundImage = null;
			this.beschreibenToolStripMenuItem.Name = "beschreibenToolStripMenuItem";
			this.beschreibenToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.beschreibenToolStripMenuItem.Click += new System.EventHandler(this.OnBeschreiben_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.AccessibleDescription = null;
			this.toolStripSeparator7.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			// 
			// neueVersionToolStripMenuItem
			// 
			this.neueVersionToolStripMenuItem.AccessibleDescription = null;
			this.neueVersionToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.neueVersionToolStripMenuItem, "neueVersionToolStripMenuItem");
			this.neueVersionToolStripMenuItem.BackgroundImage = null;
			this.neueVersionToolStripMenuItem.Name = "neueVersionToolStripMenuItem";
			this.neueVersionToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.neueVersionToolStripMenuItem.Click += new System.EventHandler(this.OnNeueVersion_Click);
			// 
			// hilfeToolStripMenuItem
			// 
			this.hilfeToolStripMenuItem.AccessibleDescription = null;
			this.hilfeToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.hilfeToolStripMenuItem, "hilfeToolStripMenuItem");
			this.hilfeToolStripMenuItem.BackgroundImage = null;
			this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
			this.hilfeToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// toolStrip1
			// 
			this.toolStrip1.AccessibleDescription = null;
			this.toolStrip1.AccessibleName = null;
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.BackgroundImage = null;
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.oeffnenToolStripButton,
									this.schliessenToolStripButton,
									this.toolStripSeperator1,
									this.kopfdatenToolStripButton,
									this.toolStripSeparator1,
									this.auslesenToolStripButton,
									this.beschreibenToolStripButton,
									this.neueVersionToolStripButton,
									this.toolStripSeparator2,
									this.beendenToolStripButton});
			this.toolStrip1.Name = "toolStrip1";
			// 
			// oeffnenToolStripButton
			// 
			this.oeffnenToolStripButton.AccessibleDescription = null;
			this.oeffnenToolStripButton.AccessibleName = null;
			resources.ApplyResources(this.oeffnenToolStripButton, "oeffnenToolStripButton");
			this.oeffnenToolStripButton.BackgroundImage = null;
			this.oeffnenToolStripButton.Image = global::WelteLin.Properties.Resources.folder_out;
			this.oeffnenToolStripButton.Name = "oeffnenToolStripButton";
			this.oeffnenToolStripButton.Click += new System.EventHandler(this.OnOeffnen_Click);
			// 
			// schliessenToolStripButton
			// 
			this.schliessenToolStripButton.AccessibleDescription = null;
			this.schliessenToolStripButton.AccessibleName = null;
			resources.ApplyResources(this.schliessenToolStripButton, "schliessenToolStripButton");
			this.schliessenToolStripButton.BackgroundImage = null;
			this.schliessenToolStripButton.Image = global::WelteLin.Properties.Resources.disk_blue;
			this.schliessenToolStripButton.Name = "schliessenToolStripButton";
			this.schliessenToolStripButton.Click += new System.EventHandler(this.OnSchliessen_Click);
			// 
			// toolStripSeperator1
			// 
			this.toolStripSeperator1.AccessibleDescription = null;
			this.toolStripSeperator1.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeperator1, "toolStripSeperator1");
			this.toolStripSeperator1.Name = "toolStripSeperator1";
			// 
			// kopfdatenToolStripButton
			// 
			this.kopfdatenToolStripButton.AccessibleDescription = null;
			this.kopfdatenToolStripButton.AccessibleName = null;
			resources.ApplyResources(this.kopfdatenToolStripButton, "kopfdatenToolStripButton");
			this.kopfdatenToolStripButton.BackgroundImage = null;
			this.kopfdatenToolStripButton.Image = global::WelteLin.Properties.Resources.edit;
			this.kopfdatenToolStripButton.Name = "kopfdatenToolStripButton";
			this.kopfdatenToolStripButton.Click += new System.EventHandler(this.OnKopfdaten_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.AccessibleDescription = null;
			this.toolStripSeparator1.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// auslesenToolStripButton
			// 
			this.auslesenToolStripButton.AccessibleDescription = null;
			this.auslesenToolStripButton.AccessibleName = null;
			resources.ApplyResources(this.auslesenToolStripButton, "auslesenToolStripButton");
			this.auslesenToolStripButton.BackgroundImage = null;
			this.auslesenToolStripButton.Image = global::WelteLin.Properties.Resources.export1;
			this.auslesenToolStripButton.Name = "auslesenToolStripButton";
			this.auslesenToolStripButton.Click += new System.EventHandler(this.OnAuslesen_Click);
			// 
			// beschreibenToolStripButton
			// 
			this.beschreibenToolStripButton.AccessibleDescription = null;
			this.beschreibenToolStripButton.AccessibleName = null;
			resources.ApplyResources(this.beschreibenToolStripButton, "beschreibenToolStripButton");
			this.beschreibenToolStripButton.BackgroundImage = null;
			this.beschreibenToolStripButton.Image = global::WelteLin.Properties.Resources.import1;
			this.beschreibenToolStripButton.Name = "beschreibenToolStripButton";
			this.beschreibenToolStripButton.Click += new System.EventHandler(this.OnBeschreiben_Click);
			// 
			// neueVersionToolStripButton
			// 
			this.neueVersionToolStripButton.AccessibleDescription = null;
			this.neueVersionToolStripButton.AccessibleName = null;
			resources.ApplyResources(this.neueVersionToolStripButton, "neueVersionToolStripButton");
			this.neueVersionToolStripButton.BackgroundImage = null;
			this.neueVersionToolStripButton.Image = global::WelteLin.Properties.Resources.transform;
			this.neueVersionToolStripButton.Name = "neueVersionToolStripButton";
			this.neueVersionToolStripButton.Click += new System.EventHandler(this.OnNeueVersion_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.AccessibleDescription = null;
			this.toolStripSeparator2.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// 
			// beendenToolStripButton
			// 
			this.beendenToolStripButton.AccessibleDescription = null;
			this.beendenToolStripButton.AccessibleName = null;
			resources.ApplyResources(this.beendenToolStripButton, "beendenToolStripButton");
			this.beendenToolStripButton.BackgroundImage = null;
			this.beendenToolStripButton.Image = global::WelteLin.Properties.Resources.exit;
			this.beendenToolStripButton.Name = "beendenToolStripButton";
			this.beendenToolStripButton.Click += new System.EventHandler(this.beenden_Click);
			// 
			// panel
			// 
			this.panel.AccessibleDescription = null;
			this.panel.AccessibleName = null;
			resources.ApplyResources(this.panel, "panel");
			this.panel.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.panel.BackgroundImage = global::WelteLin.Properties.Resources.weltelin;
			this.panel.Font = null;
			this.panel.Name = "panel";
			this.panel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
			// 
			// speichernUnterFileDialog
			// 
			this.speichernUnterFileDialog.DefaultExt = "k-center";
			resources.ApplyResources(this.speichernUnterFileDialog, "speichernUnterFileDialog");
			// 
			// oeffnenFileDialog
			// 
			this.oeffnenFileDialog.DefaultExt = "k-center";
			this.oeffnenFileDialog.FileName = "Werkseinstellung";
			resources.ApplyResources(this.oeffnenFileDialog, "oeffnenFileDialog");
			// 
			// printPreviewDialog
			// 
			this.printPreviewDialog.AccessibleDescription = null;
			this.printPreviewDialog.AccessibleName = null;
			resources.ApplyResources(this.printPreviewDialog, "printPreviewDialog");
			this.printPreviewDialog.BackgroundImage = null;
			this.printPreviewDialog.Document = this.printDocument;
			this.printPreviewDialog.Font = null;
			this.printPreviewDialog.Name = "printPreviewDialog";
			this.printPreviewDialog.UseAntiAlias = true;
			// 
			// printDocument
			// 
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_BeginPrint);
			// 
			// printDialog
			// 
			this.printDialog.Document = this.printDocument;
			this.printDialog.UseEXDialog = true;
			// 
			// MainForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = null;
			this.Controls.Add(this.panel);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MainForm";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		#region DefinitionenFormItems
		private ToolStripSeparator toolStripSeperator1;
		private ToolStripMenuItem neueVersionToolStripMenuItem;
		private ToolStripButton neueVersionToolStripButton;
		private ToolStrip toolStrip1;
		private ToolStripButton oeffnenToolStripButton;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem ktronikToolStripMenuItem;
		private ToolStripMenuItem auslesenToolStripMenuItem;
		private ToolStripMenuItem beschreibenToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripButton auslesenToolStripButton;
		private ToolStripButton beschreibenToolStripButton;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem toolStripMenuItem1;
		private Panel panel;
		private ToolStripMenuItem schliessenToolStripMenuItem;
		private ToolStripMenuItem oeffnenToolStripMenuItem;
		private ToolStripButton schliessenToolStripButton;
		private ToolStripMenuItem einstellungenToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton beendenToolStripButton;
		private ToolStripMenuItem kopfdatenToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton kopfdatenToolStripButton;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem beendenToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator6;
		private SaveFileDialog speichernUnterFileDialog;
		private ToolStripMenuItem speichernUnterToolStripMenuItem;
		private OpenFileDialog oeffnenFileDialog;
		private ToolStripMenuItem druckenToolStripMenuItem;
		private ToolStripMenuItem druckvorschauToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator5;
		private PrintPreviewDialog printPreviewDialog;
		private PrintDocument printDocument;
		private PrintDialog printDialog;
		private ToolStripMenuItem spracheToolStripMenuItem;
		private ToolStripMenuItem spracheEnglischToolStripMenuItem;
		private ToolStripMenuItem spracheDeutschToolStripMenuItem;
		private ToolStripMenuItem hilfeToolStripMenuItem;
		#endregion
	}
}
