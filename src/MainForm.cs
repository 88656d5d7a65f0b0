/*
 * Runs the main window: at load it reads the version catalogue from Central.xml beside the
 * program, and then the user opens, imports, reads out, edits, saves and prints one DatenSet at a
 * time. The shared state is dsFile with FileName, FileOpen and FileHasToSave; DisplayRefresh turns
 * that state into enabled commands, and panel_Paint uses it to draw. Screen and print output both
 * look up the version matching dsFile.SlaveVersion in General and let that version's ElementSet
 * draw with its Parameter set. The help menu is built from a folder tree, and a language change is
 * saved and applied by restarting the program.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Globalization;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.IO.Ports;
using WelteLin.Properties;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Diagnostics;

namespace WelteLin
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Catalogue loaded in MainForm_Load; every later lookup of parameters and elements goes
		/// through it, so it must be loaded before any file is shown or printed.
		/// </summary>
		public Central General { get; set; }
		/// <summary>
		/// Data set being edited, replaced whole by open, import and read-out, and written out as
		/// XML by the save paths.
		/// </summary>
		public DatenSet dsFile = new DatenSet();
		public bool FileOpen = false;
		/// <summary>
		/// Open state that panel_Paint last applied to the panel, so background and scrolling are
		/// switched only when FileOpen changes.
		/// </summary>
		bool FileWasOpen = false;
		/// <summary>
		/// Set by import, read-out and header edits; when set, closing goes through the save-as
		/// dialog and exiting asks for a target file.
		/// </summary>
		public bool FileHasToSave = false;
		/// <summary>
		/// Empty while no file is open; after a .k-tronic import it holds only a bare name with no
		/// folder.
		/// </summary>
		public string FileName = "";
		public int firmwareIndex = 0;
		public int VersionIndex = 0;
		/// <summary>
		/// Page counter for the footer, reset in printDocument_BeginPrint and raised once per
		/// printed page.
		/// </summary>
		int PrintPageCurrent = 0;
				
		public MainForm()
		{
			// Must run before InitializeComponent so the resource manager picks the saved language
			// for every text it applies.
			Thread.CurrentThread.CurrentUICulture = Settings.Default.Sprache;
			InitializeComponent();
		}
		#region MainForm
		
		void MainForm_Load(object sender, EventArgs e)
		{
			try
			{
				// On any failure here, including a missing or malformed file, the catch shows the
				// message and ends the program, so later code can assume General is set.
				Stream stream = new FileStream(Application.StartupPath+"\\Central.xml", FileMode.Open);
				if (stream != null)
				{
					XmlSerializer xml = new XmlSerializer(typeof(Central));
					General = (Central)xml.Deserialize(stream);
					stream.Close();
				}
				else
					throw new Exception("Kann Datei Central.xml nicht öffnen");
			}
			catch (Exception ex)
			{
				MessageBox.Show("Problem mit Vorgabedatei: " + ex.Message + "\r\nProgramm wird beendet.");
				Application.Exit();
				return;
			}
			// After this, the UI language comes only from the saved setting; the menu checks below
			// follow the same test.
			Element.Culture = Settings.Default.Sprache.TwoLetterISOLanguageName;

			//master und slaveFlash mit Checksumme belegen
			foreach (Version version in General.versions)
			{
				// Checksums are filled in once for every version's master and slave flash, before
				// any form gets General.
				version.Daten.MasterFlash.Checksum();
				version.Daten.SlaveFlash.Checksum();
			}

			// English is stored as the invariant culture, whose two-letter name is not "de", so
			// every culture other than German lands in the else branch.
			if (Settings.Default.Sprache.TwoLetterISOLanguageName == "de")
			{
				spracheDeutschToolStripMenuItem.Checked = true;
				spracheEnglischToolStripMenuItem.Checked = false;
			}
			else
			{
				spracheDeutschToolStripMenuItem.Checked = false;
				spracheEnglischToolStripMenuItem.Checked = true;
			}
			MouseWheel+=new MouseEventHandler(MainForm_MouseWheel);
			//DefaultPath existiert, sonst anlegen
			{
				// An empty setting falls back to a Daten folder beside the program; the folder is
				// created if missing and the resolved path is written back so later starts read it
				// directly.
				string sPath = Settings.Default.DatenPfad;
				if (sPath == null || sPath == "")
					sPath = Application.StartupPath + "\\Daten";
				if (!Directory.Exists(sPath))
					Directory.CreateDirectory(sPath);
				oeffnenFileDialog.InitialDirectory = sPath;
				speichernUnterFileDialog.InitialDirectory = sPath;
				//DatenPfad Einstellungen.Dok auf default setzen
				if (Settings.Default.DatenPfad != sPath)
				{
					Settings.Default.DatenPfad = sPath;
					Settings.Default.Save();
				}
			}
			{
				string sPath = Settings.Default.HilfePfad;
				if (sPath == null || sPath == "")
					sPath = Application.StartupPath + "\\Hilfe";
				if (!Directory.Exists(sPath))
					Directory.CreateDirectory(sPath);
				//Hilfepfad einlesen
				AppendDirectoryMenuItem(hilfeToolStripMenuItem, sPath, 3);
				//HilfePfad Einstellungen.Dok auf default setzen
				if (Settings.Default.HilfePfad != sPath)
				{
					Settings.Default.HilfePfad = sPath;
					Settings.Default.Save();
				}
			}
		}
		/// <summary>
		/// Menu items and toolbar buttons for the same command are set together; opening and
		/// reading out need no file open, while the others need one.
		/// </summary>
		void DisplayRefresh()
		{
			oeffnenToolStripMenuItem.Enabled = oeffnenToolStripButton.Enabled = !FileOpen;
			schliessenToolStripMenuItem.Enabled = schliessenToolStripButton.Enabled = FileOpen;
			kopfdatenToolStripMenuItem.Enabled = kopfdatenToolStripButton.Enabled = FileOpen;
			auslesenToolStripMenuItem.Enabled = auslesenToolStripButton.Enabled = !FileOpen;
			beschreibenToolStripMenuItem.Enabled = beschreibenToolStripButton.Enabled = FileOpen;
			speichernUnterToolStripMenuItem.Enabled = FileOpen;
			druckenToolStripMenuItem.Enabled = FileOpen;
			druckvorschauToolStripMenuItem.Enabled = FileOpen;
			panel.Refresh();
		}
		/// <summary>
		/// Builds menu entries for files under path, recursing into folders; returns whether
		/// anything was added, so folders with no files anywhere below are removed again.
		/// </summary>
		bool AppendDirectoryMenuItem(ToolStripMenuItem itemParent,string path,int depth)
		{
			// Depth is reduced before the test: a call with 3 lists the top folder at 2, its
			// subfolders at 1, and deeper folders get 0 and are dropped.
			if ((depth-=1) <= 0)
				return (false);
			// Paths longer than 240 characters, and folders that cannot be listed, count as empty.
			if (path.Length > 240)
				return (false);
			
			bool bFound = false;
			
			string[] sDirectories;
			try
			{
				sDirectories = Directory.GetDirectories(path);
			}
			catch
			{
				return (false);
			}
			foreach(string sDirectory in sDirectories)
			{
				string sDirectoryShort = Path.GetFileNameWithoutExtension(sDirectory);
				ToolStripMenuItem item = (ToolStripMenuItem)itemParent.DropDownItems.Add(sDirectoryShort);
				item.TextAlign = ContentAlignment.MiddleCenter;
				bool bSubFolder = AppendDirectoryMenuItem(item, sDirectory, depth);
				if (bSubFolder)
					bFound = true;
				if (!bSubFolder)
					itemParent.DropDownItems.Remove(item);
			}
			string[] sFiles = Directory.GetFiles(path);
			foreach(string sFile in sFiles)
			{
				bFound = true;
				string sFileShort = Path.GetFileNameWithoutExtension(sFile);
				ToolStripMenuItem item = (ToolStripMenuItem)itemParent.DropDownItems.Add(sFileShort);
				// The file's associated icon is shrunk to a 24x24 thumbnail, and the fixed 30-unit
				// item height leaves room for it.
				using (Icon icon = Icon.ExtractAssociatedIcon(sFile))
				using (Image image = icon.ToBitmap())
					item.Image = image.GetThumbnailImage(24, 24, null, System.IntPtr.Zero);
				item.ImageScaling = ToolStripItemImageScaling.None; 
				item.AutoSize = false;
				item.Height = 30;
				// The full path goes in Tag, where OnHilfe_Click reads it back.
				item.Tag = sFile;
				item.TextAlign = ContentAlignment.MiddleCenter;
				item.Click+=new EventHandler(OnHilfe_Click);
			}
			return (bFound);
		}
		void OnHilfe_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem item = sender as ToolStripMenuItem;
			
			ProcessStartInfo procinfo = new ProcessStartInfo();
			procinfo.FileName = (string)item.Tag;
			procinfo.UseShellExecute = true;
			// Mono no longer hands a document to the desktop's opener itself, so it is called
			// directly there.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
			{
				// The path is quoted so that spaces in it survive as one argument.
				procinfo.Arguments = "\"" + procinfo.FileName + "\"";
				procinfo.FileName = "xdg-open";
			}
			Process.Start(procinfo);
		}
		void MainForm_MouseWheel(object sender, MouseEventArgs e)
		{
			// Shift, or a plain wheel on a panel with no vertical scrollbar, scrolls sideways.
			// AutoScrollPosition reads back negative, hence the negation: at (-50,-200) with Delta
			// -120 the new position is (170,200), i.e. 120 to the right.
			if ((Control.ModifierKeys == Keys.Shift) || (Control.ModifierKeys == Keys.None && !panel.VerticalScroll.Enabled))
				panel.AutoScrollPosition = new Point(-panel.AutoScrollPosition.X-e.Delta , -panel.AutoScrollPosition.Y);
			else if (Control.ModifierKeys == Keys.None)
				panel.AutoScrollPosition = new Point(-panel.AutoScrollPosition.X          , -panel.AutoScrollPosition.Y-e.Delta);
		}
		#endregion
		#region Datei
		/// <summary>
		/// Einlesen der speziellen Datei
		/// </summary>
		void OnOeffnen_Click(object sender, EventArgs e)
		{
			if (oeffnenFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// ToLower makes the extension test case-insensitive; an unknown type throws
					// before any state changes.
					switch (Path.GetExtension(oeffnenFileDialog.FileName).ToLower())
					{
						case ".k-center":
							Stream stream = null;
							if ((stream = oeffnenFileDialog.OpenFile()) != null )
							using (stream)
							{
								XmlSerializer xml = new XmlSerializer(typeof(DatenSet));
								dsFile = (DatenSet)xml.Deserialize(stream);
								FileName = oeffnenFileDialog.FileName;
								FileHasToSave = false;
								stream.Close();
							}
							break;
						case ".k-tronic":
							Import_priletra convert = new Import_priletra( );
							// Imports always use the parameters of the version found for 7, and
							// the result is marked unsaved under a .k-center name without a
							// folder.
							dsFile = convert.FileToDatenSet(oeffnenFileDialog.FileName,General.versions[General.FindVersionIndex(7)].Parameter);
							FileName = Path.GetFileNameWithoutExtension(oeffnenFileDialog.FileName) + ".k-center";
							FileHasToSave = true;
							break;
						default:
							throw new Exception("Dateityp nicht bekannt");
					}
					Text = FileName;
					speichernUnterFileDialog.FileName = FileName;
					FileOpen=true;
				}
				catch (Exception ex)
				{
					MessageBox.Show("Fehler beim Öffnen der Datei: " + ex.Message);
				}
				finally
				{
					// Runs on both success and failure so the commands always match FileOpen.
					DisplayRefresh();
				}
			}
		}
		void OnSchliessen_Click(object sender, EventArgs e)
		{
			//falls Datei noch nicht gespeichert ist, erst speichern dann schliessen
			if (FileHasToSave)
			{
				// Unsaved data goes through the save-as dialog, which also closes the file;
				// otherwise the data is written back over FileName.
				OnSpeichernUnter_Click(sender, e);
				return;
			}
			try
			{
				Stream stream = new FileStream(FileName, FileMode.Create);
				if (stream != null)
				{
					XmlSerializer xml = new XmlSerializer(typeof(DatenSet));
					xml.Serialize(stream, dsFile);
					stream.Close();
					
					oeffnenFileDialog.FileName = FileName;
					speichernUnterFileDialog.FileName = FileName;
					Text = "K-Center v2.0";
					FileName = "";
					FileOpen = false;
					FileHasToSave = false;
					DisplayRefresh();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Fehler beim Speichern der Datei: " + ex.Message);
			}
		}
		void OnSpeichernUnter_Click(object sender, EventArgs e)
		{
			if (File.Exists(FileName))
				speichernUnterFileDialog.FileName = FileName;
			if (speichernUnterFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					Stream stream = null;
					if ( (stream = speichernUnterFileDialog.OpenFile()) != null )
					{
						XmlSerializer xml = new XmlSerializer(typeof(DatenSet));
						xml.Serialize(stream, dsFile);
						stream.Close();
	
						FileName = speichernUnterFileDialog.FileName;
						oeffnenFileDialog.FileName = FileName;
						speichernUnterFileDialog.FileName = FileName;
						Text = "K-Center v2.0";
						// After saving, the file is treated as closed: name, open and unsaved
						// flags are cleared and the title is reset.
						FileName = "";
						FileOpen = false;
						FileHasToSave = false;
						DisplayRefresh();
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show("Fehler beim Speichern der Datei: " + ex.Message);
				}
			}
		}
		#endregion
		
		void OnKopfdaten_Click(object sender, EventArgs e)
		{
			AuslesenKopfdatenForm frm = new AuslesenKopfdatenForm();
			
			frm.NameTextBox.Text = dsFile.Name;
			frm.BearbeiterTextBox.Text = dsFile.Bearbeiter;
			frm.SeriennummerTextBox.Text = dsFile.Seriennummer;
			frm.BeschreibungTextBox.Text = dsFile.Beschreibung;
			// Only fields that differ are copied back, and the set is marked unsaved only if one
			// of the four changed.
			if (frm.ShowDialog() == DialogResult.OK)
			{
				bool bChanged = false;
				if (dsFile.Name != frm.NameTextBox.Text)
				{
					dsFile.Name = frm.NameTextBox.Text;
					bChanged = true;
				}
				if (dsFile.Bearbeiter != frm.BearbeiterTextBox.Text)
				{
					dsFile.Bearbeiter = frm.BearbeiterTextBox.Text;
					bChanged = true;
				}
				if (dsFile.Seriennummer != frm.SeriennummerTextBox.Text)
				{
					dsFile.Seriennummer = frm.SeriennummerTextBox.Text;
					bChanged = true;
				}
				if (dsFile.Beschreibung != frm.BeschreibungTextBox.Text)
				{
					dsFile.Beschreibung = frm.BeschreibungTextBox.Text;
					bChanged = true;
				}
				if (bChanged)
					FileHasToSave = true;
				panel.Refresh();
				return;
			}
		}
		#region priletra
		void OnAuslesen_Click(object sender, EventArgs e)
		{
			AuslesenForm frm = new AuslesenForm();
			
			// The dialog gets the current set; on OK its result becomes the open file, unsaved and
			// with no name yet.
			frm.dsFile = dsFile;
			if (frm.ShowDialog() == DialogResult.OK)
			{
				dsFile = frm.dsFile;
				FileOpen = true;
				FileHasToSave = true;
				DisplayRefresh();
			}
		}
		void OnBeschreiben_Click(object sender, EventArgs e)
		{
			BeschreibenForm frm = new BeschreibenForm();
			
			frm.General=General;
			frm.dsFile =dsFile;
			// The dialog result is not checked, and nothing here marks the data as changed.
			frm.ShowDialog();
		}
		void OnNeueVersion_Click(object sender, EventArgs e)
		{
			NeueVersionForm frm = new NeueVersionForm();
			
			frm.General=General;
			frm.ShowDialog();
		}
		#endregion
		#region Anzeige
		/// <summary>
		/// Programm Anzeige
		/// </summary>
		void panel_Paint(object sender, PaintEventArgs e)
		{
			// The panel shows the background picture with no scrolling while no file is open and
			// switches to a white scrolling canvas once one is.
			if (FileWasOpen != FileOpen)
			{
				if (FileOpen)
				{
					panel.AutoScroll = true;
					panel.BackColor = Color.White;
					panel.BackgroundImage = null;
				}
				else
				{
					panel.AutoScroll = false;
					panel.BackColor = SystemColors.AppWorkspace;
					panel.BackgroundImage = Properties.Resources.weltelin;
				}
				FileWasOpen = FileOpen;
			}
			if (FileOpen)
			{
				Panel p = sender as Panel;
				ElementPaintArgs args = new ElementPaintArgs();
				
				args.ds = dsFile;
				args.ps = General.versions[General.FindVersionIndex(dsFile.SlaveVersion)].Parameter;
				// Shifting by the (negative) scroll position makes the elements move with the
				// scrollbars.
				e.Graphics.TranslateTransform(p.AutoScrollPosition.X, p.AutoScrollPosition.Y);
				args.Graph = e.Graphics;
				ElementSet elem = General.versions[General.FindVersionIndex(dsFile.SlaveVersion)].Elemente;
				
				elem.X = 15;
				elem.Y = 20;
				elem.Paint(args);
				// The scroll area follows the size the elements report after drawing at offset
				// 15,20.
				p.AutoScrollMinSize = new System.Drawing.Size((int)elem.Width , (int)elem.Height);
			}
		}
		#endregion
		#region Drucken
		void druckvorschauToolStripMenuItem_Click(object sender, EventArgs e)
		{
			printPreviewDialog.ShowDialog();
		}
		void druckenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Mono's print preview leaves its preview controller on the document.
			if (printDocument.PrintController.IsPreview)
				printDocument.PrintController = new StandardPrintController();
			if (printDialog.ShowDialog() == DialogResult.OK)
				printDocument.Print();
		}
		void printDocument_BeginPrint(object sender, PrintEventArgs e)
		{
			PrintPageCurrent = 0;
			// Resets the element set's print position as well, so every run starts again at page
			// 1.
			General.versions[General.FindVersionIndex(dsFile.SlaveVersion)].Elemente.BeginPrint();
		}
		void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Mono leaves PrintableArea empty; the page's bounds stand in for it there.
			RectangleF bereich = e.PageSettings.PrintableArea;
			if (bereich.IsEmpty)
				bereich = e.PageBounds;
			// Mono's printer graphics places text in points but lines in 1/100 inch; drawing in
			// points scaled to 1/100 inch puts both in the same place (text comes out smaller).
			if (Environment.OSVersion.Platform == PlatformID.Unix && !printDocument.PrintController.IsPreview)
			{
				e.Graphics.PageUnit = GraphicsUnit.Point;
				e.Graphics.ResetTransform();
				e.Graphics.ScaleTransform(0.72f, 0.72f);
			}
			//Dateiname out
			StringFormat format = new StringFormat();
			// The file name is centred in a 15-unit strip at the top of the page and the page
			// number in one at the bottom; the elements start below at 30,35.
			Font font = new Font("Arial", 10);
			Brush brush = new SolidBrush(Color.Black);
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			e.Graphics.DrawString(FileName,
			                      font,
			                      brush,
			                      new RectangleF(bereich.Location, new SizeF(bereich.Width, 15)),
			                      format);
			//Seite x out
			e.Graphics.DrawString(string.Format("Seite {0}", ++PrintPageCurrent),
			                      font,
			                      brush,
			                      new RectangleF(bereich.Left, bereich.Bottom-15, bereich.Width, 15),
			                      format);
			format.Dispose();
			font.Dispose();
			brush.Dispose();

			ElementPaintArgs args = new ElementPaintArgs();
				
			args.ds = dsFile;
			args.ps = General.versions[General.FindVersionIndex(dsFile.SlaveVersion)].Parameter;
			args.Graph = e.Graphics;
			
			ElementSet elem = General.versions[General.FindVersionIndex(dsFile.SlaveVersion)].Elemente;
			
			elem.X = bereich.Left + 30;
			elem.Y = bereich.Top + 35;
			// The element set decides when the print run ends by reporting whether more pages
			// remain.
			e.HasMorePages = elem.PrintPage(args);
		}
		#endregion
		#region Einstellungen
		void beenden_Click(object sender, EventArgs e)
		{
			Close();
		}
		void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Holding Ctrl+Shift+Alt closes without any save prompt.
			if (Control.ModifierKeys == (Keys.Shift | Keys.Control | Keys.Alt))
				return;
			if (FileHasToSave)
			{
				if (File.Exists(FileName))
					speichernUnterFileDialog.FileName = FileName;
				if (speichernUnterFileDialog.ShowDialog() == DialogResult.OK)
				{
					try
					{
						Stream stream = null;
						if ((stream = speichernUnterFileDialog.OpenFile()) != null)
						{
							XmlSerializer xml = new XmlSerializer(typeof(DatenSet));
							xml.Serialize(stream, dsFile);
							stream.Close();
							// Only a completed save lets the window close; a cancelled dialog or a
							// failed write falls through to cancel the close.
							return;
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show("Error: Could not read file from disk. Original statusBackgroundWorkerError: " + ex.Message);
					}
				}
				e.Cancel = true;
			}
		}
		/// <summary>
		/// Programm-Einstellungen
		/// </summary>
		void einstellungenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EinstellungenForm frm = new EinstellungenForm();
			
			frm.DatenPfadTextBox.Text = Settings.Default.DatenPfad;
			frm.HilfePfadTextBox.Text= Settings.Default.HilfePfad;
			// Lists the serial ports present now; a saved port that is missing falls back to the
			// first entry.
			frm.SchnittstelleComboBox.Items.AddRange(SerialPort.GetPortNames());
			int selected = frm.SchnittstelleComboBox.Items.IndexOf(Settings.Default.Schnittstelle);
			if (selected < 0)
				selected = 0;
			frm.SchnittstelleComboBox.SelectedIndex = selected;
			if (frm.ShowDialog() == DialogResult.OK)
			{
				// The data path is stored unchecked; the file dialogs pick it up only at the next
				// start, when MainForm_Load sets them.
				Settings.Default.DatenPfad = frm.DatenPfadTextBox.Text;
				if (Settings.Default.HilfePfad != frm.HilfePfadTextBox.Text)
				{
					// A help path that does not exist is ignored and the old setting and menu are
					// kept; a valid one rebuilds the help menu.
					if (Directory.Exists(frm.HilfePfadTextBox.Text))
					{
						Settings.Default.HilfePfad = frm.HilfePfadTextBox.Text;
						hilfeToolStripMenuItem.DropDownItems.Clear();
						AppendDirectoryMenuItem(hilfeToolStripMenuItem,frm.HilfePfadTextBox.Text,3);
					}
				}
				Settings.Default.Schnittstelle = (string)frm.SchnittstelleComboBox.SelectedItem;
				Settings.Default.Save();
			}
		}
		void SpracheEnglisch_Click(object sender, EventArgs e)
		{
			if (!spracheEnglischToolStripMenuItem.Checked)
			{
				spracheDeutschToolStripMenuItem.Checked = false;
				spracheEnglischToolStripMenuItem.Checked = true;
				// The empty name gives the invariant culture, which MainForm_Load treats as
				// English; the restart lets the constructor load every text in the new language.
				Settings.Default.Sprache = new CultureInfo("");
				Settings.Default.Save();
				Application.Restart();
			}
		}
		void SpracheDeutsch_Click(object sender, EventArgs e)
		{
			if (!spracheDeutschToolStripMenuItem.Checked)
			{
				spracheDeutschToolStripMenuItem.Checked = true;
				spracheEnglischToolStripMenuItem.Checked = false;
				Settings.Default.Sprache = new CultureInfo("de");
				Settings.Default.Save();
				Application.Restart();
			}
		}
		#endregion
	}
}
