/*
 * Walks the user through a firmware update in four steps (connect, write, check, finish), and
 * FormState shows which step is current. StartButton_Click opens the port held in bld, lets a
 * settings dialog choose the target version, then starts FlashSchreibenWorker; its completed
 * handler starts FlashPruefenWorker, and each completed handler either resets to state 0 or moves
 * on. Both workers take the image from General.versions[gVersionIndexTarget], handle the master
 * before the slave, and move whichever bar is passed as user state. The port is closed on failure,
 * after checking, or on closing while no worker runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelteLin.Properties;

namespace WelteLin
{
    /// <summary>
    /// Spielt eine neue Firmware in Master und Slave der Steuerung ein.
    /// </summary>
    public class NeueVersionForm : Form
    {
        /// <summary>
        /// Seitengröße beim Schreiben des Flash. PageFill sendet die Anzahl als ein Byte, daher
        /// höchstens 255.
        /// </summary>
        private const int PAGE = 128;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Column 0 holds the four step images, column 1 the matching step panels, and the last row
        /// the three buttons.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        /// <summary>
        /// Its DialogResult is Cancel, so when the form is shown with ShowDialog a click closes it
        /// and runs NeueVersionForm_FormClosing.
        /// </summary>
        private Button AbbruchButton;
        private Button StartButton;
        private Button FertigButton;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label20;
        private Label label21;
        private Label label22;
        private ProgressBar MasterSchreibenBar;
        private Label label23;
        private ProgressBar SlaveSchreibenBar;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label30;
        private Label label31;
        private Label label32;
        private ProgressBar MasterPruefenBar;
        private Label label33;
        private ProgressBar SlavePruefenBar;
        private FlowLayoutPanel flowLayoutPanel4;
        private Label label40;
        private Label label41;
        private Label label42;
        /// <summary>
        /// Both workers report progress, support cancellation and share FlashWorker_ProgressChanged
        /// as their progress handler.
        /// </summary>
        private BackgroundWorker FlashSchreibenWorker;
        private BackgroundWorker FlashPruefenWorker;

        /// <summary>
        /// Variable for communication with the serial port
        /// </summary>
        private BootLoaderPort bld = new BootLoaderPort();
        /// <summary>
        /// Allgemeine Einstellungen.
        /// </summary>
        public Central General = new Central();

        /// <summary>
        /// Source values describe the connected device and target the chosen version, as set by
        /// the settings dialog.
        /// </summary>
        public int MasterVersionSource { get; set; }
        public int SlaveVersionSource { get; set; }
        public int gVersionIndexSource { get; set; }
        /// <summary>
        /// Index into General.versions. Both workers take the image to write and to check from this
        /// entry.
        /// </summary>
        public int gVersionIndexTarget { get; set; }


        /// <summary>
        /// Erzeugt das Element.
        /// </summary>
        public NeueVersionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dispose verwendete Elemente.
        /// </summary>
        /// <param name="disposing">true verwendete Elemente entsorgen.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NeueVersionForm));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.AbbruchButton = new Button();
            this.StartButton = new Button();
            this.FertigButton = new Button();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.label20 = new Label();
            this.label21 = new Label();
            this.label22 = new Label();
            this.MasterSchreibenBar = new ProgressBar();
            this.label23 = new Label();
            this.SlaveSchreibenBar = new ProgressBar();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.label30 = new Label();
            this.label31 = new Label();
            this.label32 = new Label();
            this.MasterPruefenBar = new ProgressBar();
            this.label33 = new Label();
            this.SlavePruefenBar = new ProgressBar();
            this.flowLayoutPanel4 = new FlowLayoutPanel();
            this.label40 = new Label();
            this.label41 = new Label();
            this.label42 = new Label();
            this.FlashSchreibenWorker = new BackgroundWorker();
            this.FlashPruefenWorker = new BackgroundWorker();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayoutPanel1
            //
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.AbbruchButton, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.StartButton, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.FertigButton, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel4, 1, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            //
            // pictureBox1
            //
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = Resources.arrow_right_green;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            //
            // pictureBox2
            //
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = Resources.delete;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            //
            // pictureBox3
            //
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Image = Resources.delete;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            //
            // pictureBox4
            //
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Image = Resources.delete;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            //
            // AbbruchButton
            //
            resources.ApplyResources(this.AbbruchButton, "AbbruchButton");
            this.AbbruchButton.DialogResult = DialogResult.Cancel;
            this.AbbruchButton.Image = Resources.delete2;
            this.AbbruchButton.Name = "AbbruchButton";
            this.AbbruchButton.UseVisualStyleBackColor = true;
            //
            // StartButton
            //
            resources.ApplyResources(this.StartButton, "StartButton");
            this.StartButton.Image = Resources.check2;
            this.StartButton.Name = "StartButton";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new EventHandler(this.StartButton_Click);
            //
            // FertigButton
            //
            resources.ApplyResources(this.FertigButton, "FertigButton");
            this.FertigButton.Image = Resources.exit;
            this.FertigButton.Name = "FertigButton";
            this.FertigButton.UseVisualStyleBackColor = true;
            this.FertigButton.Click += new EventHandler(this.FertigButton_Click);
            //
            // flowLayoutPanel1
            //
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.label10);
            this.flowLayoutPanel1.Controls.Add(this.label11);
            this.flowLayoutPanel1.Controls.Add(this.label12);
            this.flowLayoutPanel1.Controls.Add(this.label13);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            //
            // label10
            //
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            //
            // label11
            //
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            //
            // label12
            //
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            //
            // label13
            //
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            //
            // tableLayoutPanel2
            //
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.Controls.Add(this.label20, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label21, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label22, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.MasterSchreibenBar, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label23, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.SlaveSchreibenBar, 1, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            //
            // label20
            //
            resources.ApplyResources(this.label20, "label20");
            this.tableLayoutPanel2.SetColumnSpan(this.label20, 2);
            this.label20.Name = "label20";
            //
            // label21
            //
            resources.ApplyResources(this.label21, "label21");
            this.tableLayoutPanel2.SetColumnSpan(this.label21, 2);
            this.label21.Name = "label21";
            //
            // label22
            //
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            //
            // MasterSchreibenBar
            //
            resources.ApplyResources(this.MasterSchreibenBar, "MasterSchreibenBar");
            this.MasterSchreibenBar.Name = "MasterSchreibenBar";
            //
            // label23
            //
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            //
            // SlaveSchreibenBar
            //
            resources.ApplyResources(this.SlaveSchreibenBar, "SlaveSchreibenBar");
            this.SlaveSchreibenBar.Name = "SlaveSchreibenBar";
            //
            // tableLayoutPanel3
            //
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.Controls.Add(this.label30, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.label31, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.label32, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.MasterPruefenBar, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.label33, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.SlavePruefenBar, 1, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            //
            // label30
            //
            resources.ApplyResources(this.label30, "label30");
            this.tableLayoutPanel3.SetColumnSpan(this.label30, 2);
            this.label30.Name = "label30";
            //
            // label31
            //
            resources.ApplyResources(this.label31, "label31");
            this.tableLayoutPanel3.SetColumnSpan(this.label31, 2);
            this.label31.Name = "label31";
            //
            // label32
            //
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            //
            // MasterPruefenBar
            //
            resources.ApplyResources(this.MasterPruefenBar, "MasterPruefenBar");
            this.MasterPruefenBar.Name = "MasterPruefenBar";
            //
            // label33
            //
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            //
            // SlavePruefenBar
            //
            resources.ApplyResources(this.SlavePruefenBar, "SlavePruefenBar");
            this.SlavePruefenBar.Name = "SlavePruefenBar";
            //
            // flowLayoutPanel4
            //
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel4, 2);
            this.flowLayoutPanel4.Controls.Add(this.label40);
            this.flowLayoutPanel4.Controls.Add(this.label41);
            this.flowLayoutPanel4.Controls.Add(this.label42);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            //
            // label40
            //
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            //
            // label41
            //
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            //
            // label42
            //
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            //
            // FlashSchreibenWorker
            //
            this.FlashSchreibenWorker.WorkerReportsProgress = true;
            this.FlashSchreibenWorker.WorkerSupportsCancellation = true;
            this.FlashSchreibenWorker.DoWork += new DoWorkEventHandler(this.FlashSchreibenWorker_DoWork);
            this.FlashSchreibenWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.FlashSchreibenWorker_RunWorkerCompleted);
            this.FlashSchreibenWorker.ProgressChanged += new ProgressChangedEventHandler(this.FlashWorker_ProgressChanged);
            //
            // FlashPruefenWorker
            //
            this.FlashPruefenWorker.WorkerReportsProgress = true;
            this.FlashPruefenWorker.WorkerSupportsCancellation = true;
            this.FlashPruefenWorker.DoWork += new DoWorkEventHandler(this.FlashPruefenWorker_DoWork);
            this.FlashPruefenWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.FlashPruefenWorker_RunWorkerCompleted);
            this.FlashPruefenWorker.ProgressChanged += new ProgressChangedEventHandler(this.FlashWorker_ProgressChanged);
            //
            // NeueVersionForm
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "NeueVersionForm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.NeueVersionForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.NeueVersionForm_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pictureBox4)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Aktionen beim Aktivieren des Formular.
        /// </summary>
        /// <param name="sender">Absender des Event ist das Form.</param>
        /// <param name="e">Event Argument.</param>
        private void NeueVersionForm_Load(object sender, EventArgs e)
        {
            // State 0 marks connecting as the current step, enables Start and disables Fertig.
            this.FormState(0);
        }

        private void StartButton_Click(object sender, EventArgs e)
        {
            // The wait cursor covers only Connect; the finally block clears it whether Connect
            // succeeds or throws.
            Application.UseWaitCursor = true;
            this.FormState(1);

            try
            {
                // Only ApplicationException from Connect is caught. It is shown as a message, and
                // the form returns to state 0 with Start enabled again.
                this.bld.Connect(Settings.Default.Schnittstelle);
            }
            catch (System.ApplicationException x)
            {
                MessageBox.Show("Fehler: " + x.Message);
                this.FormState(0);
                return;
            }
            finally
            {
                Application.UseWaitCursor = false;
            }

            // State 2 is set before the version dialog opens, so the write step already shows as
            // current while the user chooses.
            this.FormState(2);
            NeueVersionEinstellungenForm neueVersionEinstellungenForm =
                new NeueVersionEinstellungenForm();

            // The dialog reads the device's versions over the open port and offers the versions
            // of General as targets.
            neueVersionEinstellungenForm.bld = this.bld;
            neueVersionEinstellungenForm.General = this.General;

            // Any result other than OK closes the port and returns to state 0, so the next Start
            // connects again.
            if (neueVersionEinstellungenForm.ShowDialog() != DialogResult.OK)
            {
                this.bld.Disconnect();
                this.FormState(0);
                return;
            }

            // The choices are copied before the worker starts; the workers and the summary dialog
            // read them from these properties.
            this.MasterVersionSource = neueVersionEinstellungenForm.MasterVersionSource;
            this.SlaveVersionSource = neueVersionEinstellungenForm.SlaveVersionSource;
            this.gVersionIndexSource = neueVersionEinstellungenForm.gVersionIndexSource;
            this.gVersionIndexTarget = neueVersionEinstellungenForm.gVersionIndexTarget;

            // RunWorkerAsync returns at once, so the click handler ends while writing goes on in
            // the background.
            this.FlashSchreibenWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread. Controls are reached only through ReportProgress, whose handler
        /// runs on the UI thread.
        /// </summary>
        private void FlashSchreibenWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            // An index outside General.versions throws here and reaches the completed handler as
            // e.Error, which resets to state 0.
            DatenSet dsTarget = this.General.versions[this.gVersionIndexTarget].Daten;

            // Starts as false so that only a run through both units counts as written.
            e.Result = false;

            // The master is written first, then the slave.
            if (!this.FlashSchreiben(backgroundWorker, dsTarget.MasterFlash.Daten, true, this.MasterSchreibenBar) ||
                !this.FlashSchreiben(backgroundWorker, dsTarget.SlaveFlash.Daten, false, this.SlaveSchreibenBar))
            {
                // Setting e.Cancel makes e.Cancelled true in the completed handler, which then
                // resets instead of going on to checking.
                e.Cancel = true;
                return;
            }
            e.Result = true;
        }

        /// <summary>
        /// Schreibt ein Firmware-Abbild seitenweise ab Adresse 0.
        /// </summary>
        /// <returns>false, wenn abgebrochen wurde.</returns>
        private bool FlashSchreiben(BackgroundWorker backgroundWorker, byte[] daten, bool master, ProgressBar bar)
        {
            // Example: for 300 bytes the loop runs at addresses 0, 128 and 256 with pages of 128,
            // 128 and 44 bytes, reporting 42, 85 and 100 percent. An empty image writes nothing
            // and returns true.
            for (int adresse = 0; adresse < daten.Length; adresse += PAGE)
            {
                // Cancellation is checked only before each page, so a page already begun is
                // finished first.
                if (backgroundWorker.CancellationPending)
                {
                    return false;
                }

                // The last page may be shorter; PageFill sends its real length as the count.
                byte[] seite = new byte[Math.Min(PAGE, daten.Length - adresse)];
                Array.Copy(daten, adresse, seite, 0, seite.Length);

                // Every page is addressed, erased, filled and written on its own.
                if (master)
                {
                    this.bld.MasterFlashSetBase((uint)adresse);
                    this.bld.MasterFlashPageErase();
                    this.bld.MasterFlashPageFill(seite);
                    this.bld.MasterFlashPageWrite();
                }
                else
                {
                    this.bld.SlaveFlashSetBase((uint)adresse);
                    this.bld.SlaveFlashPageErase();
                    this.bld.SlaveFlashPageFill(seite);
                    this.bld.SlaveFlashPageWrite();
                }

                // The bar to move travels as the user state, so one handler serves all four bars.
                backgroundWorker.ReportProgress((adresse + seite.Length) * 100 / daten.Length, bar);
            }
            return true;
        }

        /// <summary>
        /// Runs on the UI thread. The percentage stays within 0..100 because both workers report
        /// done*100/total, with done never above total.
        /// </summary>
        private void FlashWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ((ProgressBar)e.UserState).Value = e.ProgressPercentage;
        }

        private void FlashSchreibenWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error and Cancelled are tested before Result because reading Result after an error
            // or a cancellation throws, so this order must stay.
            if (e.Error != null ||
                e.Cancelled ||
                e.Result == null || !((bool)e.Result))
            {
                // A lost connection ends DoWork with an exception, which is reported here on the
                // UI thread. A cancellation comes from Abbruch and needs no message.
                if (e.Error != null)
                {
                    MessageBox.Show("Fehler: " + e.Error.Message);
                }
                // The bars are reset and the port closed so that Start can begin again from
                // state 0.
                this.MasterSchreibenBar.Value = 0;
                this.SlaveSchreibenBar.Value = 0;
                this.bld.Disconnect();
                this.FormState(0);
                return;
            }

            // Checking starts only after both units are written. This handler runs on the UI
            // thread.
            this.FormState(3);
            // The port opened in StartButton_Click stays open for the read-back; it is not closed
            // after a successful write.
            this.FlashPruefenWorker.RunWorkerAsync();
        }

        private void FlashPruefenWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            // The same target entry as in writing supplies the lengths to read and the expected
            // checksums.
            DatenSet dsTarget = this.General.versions[this.gVersionIndexTarget].Daten;

            // Starts as false so that only matching checksums of both units count as checked.
            e.Result = false;

            // Only as many bytes as the image holds are read back, so the sums cover exactly the
            // written range.
            FlashSpeicher master = this.FlashLesen(backgroundWorker, dsTarget.MasterFlash.Daten.Length, true, this.MasterPruefenBar);
            if (master == null)
            {
                e.Cancel = true;
                return;
            }
            // Pruefsumme of the image was set by MainForm_Load; Checksum() sums what came back
            // from the device.
            if (master.Checksum() != dsTarget.MasterFlash.Pruefsumme)
            {
                // The exception ends DoWork and arrives as e.Error in
                // FlashPruefenWorker_RunWorkerCompleted, which shows its message; the slave is
                // then not read.
                throw new ApplicationException("Prüfsumme Master stimmt nicht");
            }

            FlashSpeicher slave = this.FlashLesen(backgroundWorker, dsTarget.SlaveFlash.Daten.Length, false, this.SlavePruefenBar);
            if (slave == null)
            {
                e.Cancel = true;
                return;
            }
            // The slave is read only after the master sum matched, in the same order as writing.
            if (slave.Checksum() != dsTarget.SlaveFlash.Pruefsumme)
            {
                throw new ApplicationException("Prüfsumme Slave stimmt nicht");
            }
            e.Result = true;
        }

        /// <summary>
        /// Liest den Flash ab Adresse 0 zurück.
        /// </summary>
        /// <returns>Gelesenes Abbild, null wenn abgebrochen wurde.</returns>
        private FlashSpeicher FlashLesen(BackgroundWorker backgroundWorker, int laenge, bool master, ProgressBar bar)
        {
            FlashSpeicher gelesen = new FlashSpeicher();
            // The buffer has the requested length; a length of 0 reads nothing and returns an
            // empty image.
            gelesen.Daten = new byte[laenge];

            // The device moves on by itself after each byte, so one base address at 0 is enough.
            if (master)
            {
                this.bld.MasterFlashSetBase(0);
            }
            else
            {
                this.bld.SlaveFlashSetBase(0);
            }

            // Example: for 300 bytes progress is reported after 128 bytes (42%), 256 (85%) and 300
            // (100%); the second condition catches the shorter last page.
            for (int adresse = 0; adresse < laenge; adresse++)
            {
                if (master)
                {
                    gelesen.Daten[adresse] = this.bld.MasterFlashReadByte();
                }
                else
                {
                    gelesen.Daten[adresse] = this.bld.SlaveFlashReadByte();
                }

                // Progress and the cancel check are taken once per page, not for every byte.
                if ((adresse + 1) % PAGE == 0 || adresse + 1 == laenge)
                {
                    if (backgroundWorker.CancellationPending)
                    {
                        // Null tells FlashPruefenWorker_DoWork to set e.Cancel; the bytes read so
                        // far are dropped.
                        return null;
                    }
                    backgroundWorker.ReportProgress((adresse + 1) * 100 / laenge, bar);
                }
            }
            return gelesen;
        }

        private void FlashPruefenWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The port is closed on success and on failure alike; this also starts the controller
            // again.
            this.bld.Disconnect();
            // Same order as after writing: Error and Cancelled are tested before Result is read.
            if (e.Error != null ||
                e.Cancelled ||
                e.Result == null || !((bool)e.Result))
            {
                // A wrong checksum arrives here as an error just like a lost connection.
                if (e.Error != null)
                {
                    MessageBox.Show("Fehler: " + e.Error.Message);
                }
                // All bars are reset so that a new attempt starts from empty bars.
                this.MasterSchreibenBar.Value = 0;
                this.SlaveSchreibenBar.Value = 0;
                this.MasterPruefenBar.Value = 0;
                this.SlavePruefenBar.Value = 0;
                this.FormState(0);
                return;
            }

            // The summary lists what has to be checked at the controller after the update and can
            // be printed.
            NeueVersionZusammenfassungForm neueVersionZusammenfassungForm =
                new NeueVersionZusammenfassungForm();

            // The summary gets the same General object and version values; its dialog result is
            // ignored, and state 4 follows either way.
            neueVersionZusammenfassungForm.General = this.General;
            neueVersionZusammenfassungForm.MasterVersionSource = this.MasterVersionSource;
            neueVersionZusammenfassungForm.SlaveVersionSource = this.SlaveVersionSource;
            neueVersionZusammenfassungForm.gVersionIndexSource = this.gVersionIndexSource;
            neueVersionZusammenfassungForm.gVersionIndexTarget = this.gVersionIndexTarget;
            neueVersionZusammenfassungForm.ShowDialog();

            // State 4 is the only state that enables Fertig.
            this.FormState(4);
        }

        private void NeueVersionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running worker is only asked to stop, and its completed handler closes the port;
            // closing the port here would pull it away from the worker in mid-transfer.
            if (this.FlashSchreibenWorker.IsBusy)
            {
                // CancelAsync only sets CancellationPending, which FlashSchreiben checks before
                // each page and FlashLesen after each page.
                this.FlashSchreibenWorker.CancelAsync();
            }
            else if (this.FlashPruefenWorker.IsBusy)
            {
                this.FlashPruefenWorker.CancelAsync();
            }
            else
            {
                // With no worker running, closing the form closes the port here.
                this.bld.Disconnect();
            }
        }

        /// <summary>
        /// Stellt den Zustand der Daten dar.
        /// </summary>
        /// <param name="state">0=Neutral;1=Verbinden;2=Schreiben;3=Prüfen;4=Fertig</param>
        private void FormState(int state)
        {
            // Fonts and images are fetched at the start of each call and shared by all cases
            // below.
            Font fontHeader = new Font("Arial", 12, FontStyle.Underline);
            Font font = new Font("Arial", 9.75f);

            Font fontHeaderBold = new Font("Arial", 12, FontStyle.Bold | FontStyle.Underline);
            Font fontBold = new Font("Arial", 9.75f, FontStyle.Bold);


            Bitmap bitmapArrow = Resources.arrow_right_green;
            Bitmap bitmapWrong = Resources.delete;
            Bitmap bitmapChecked = Resources.check;


            // The current step shows the arrow and bold fonts, finished steps show the check mark,
            // and later steps show the delete image. A state outside 0..4 changes nothing.
            switch (state)
            {
                // States 0 and 1 look the same except for the buttons: 0 enables and focuses
                // Start, 1 disables it and focuses Abbruch while connecting.
                case 0:
                    this.pictureBox1.Image = bitmapArrow;
                    this.label10.Font = fontHeaderBold;
                    this.label11.Font = fontBold;
                    this.label12.Font = fontBold;
                    this.label13.Font = fontBold;

                    this.pictureBox2.Image = bitmapWrong;
                    this.label20.Font = fontHeader;
                    this.label21.Font = font;
                    this.label22.Font = font;
                    this.label23.Font = font;

                    this.pictureBox3.Image = bitmapWrong;
                    this.label30.Font = fontHeader;
                    this.label31.Font = font;
                    this.label32.Font = font;
                    this.label33.Font = font;

                    this.pictureBox4.Image = bitmapWrong;
                    this.label40.Font = fontHeader;
                    this.label41.Font = font;
                    this.label42.Font = font;

                    this.AbbruchButton.Enabled = true;
                    this.StartButton.Enabled = true;
                    this.FertigButton.Enabled = false;
                    this.StartButton.Focus();

                    break;
                case 1:
                    this.pictureBox1.Image = bitmapArrow;
                    this.label10.Font = fontHeaderBold;
                    this.label11.Font = fontBold;
                    this.label12.Font = fontBold;
                    this.label13.Font = fontBold;

                    this.pictureBox2.Image = bitmapWrong;
                    this.label20.Font = fontHeader;
                    this.label21.Font = font;
                    this.label22.Font = font;
                    this.label23.Font = font;

                    this.pictureBox3.Image = bitmapWrong;
                    this.label30.Font = fontHeader;
                    this.label31.Font = font;
                    this.label32.Font = font;
                    this.label33.Font = font;

                    this.pictureBox4.Image = bitmapWrong;
                    this.label40.Font = fontHeader;
                    this.label41.Font = font;
                    this.label42.Font = font;

                    this.AbbruchButton.Enabled = true;
                    this.StartButton.Enabled = false;
                    this.FertigButton.Enabled = false;
                    this.AbbruchButton.Focus();
                    break;
                case 2:
                    // From state 2 on, each earlier step shows the check mark with plain fonts.
                    this.pictureBox1.Image = bitmapChecked;
                    this.label10.Font = fontHeader;
                    this.label11.Font = font;
                    this.label12.Font = font;
                    this.label13.Font = font;

                    this.pictureBox2.Image = bitmapArrow;
                    this.label20.Font = fontHeaderBold;
                    this.label21.Font = fontBold;
                    this.label22.Font = fontBold;
                    this.label23.Font = fontBold;

                    this.pictureBox3.Image = bitmapWrong;
                    this.label30.Font = fontHeader;
                    this.label31.Font = font;
                    this.label32.Font = font;
                    this.label33.Font = font;

                    this.pictureBox4.Image = bitmapWrong;
                    this.label40.Font = fontHeader;
                    this.label41.Font = font;
                    this.label42.Font = font;

                    this.AbbruchButton.Enabled = true;
                    this.StartButton.Enabled = false;
                    this.FertigButton.Enabled = false;
                    this.AbbruchButton.Focus();

                    break;
                case 3:
                    this.pictureBox1.Image = bitmapChecked;
                    this.label10.Font = fontHeader;
                    this.label11.Font = font;
                    this.label12.Font = font;
                    this.label13.Font = font;

                    this.pictureBox2.Image = bitmapChecked;
                    this.label20.Font = fontHeader;
                    this.label21.Font = font;
                    this.label22.Font = font;
                    this.label23.Font = font;

                    this.pictureBox3.Image = bitmapArrow;
                    this.label30.Font = fontHeaderBold;
                    this.label31.Font = fontBold;
                    this.label32.Font = fontBold;
                    this.label33.Font = fontBold;

                    this.pictureBox4.Image = bitmapWrong;
                    this.label40.Font = fontHeader;
                    this.label41.Font = font;
                    this.label42.Font = font;

                    this.AbbruchButton.Enabled = true;
                    this.StartButton.Enabled = false;
                    this.FertigButton.Enabled = false;
                    this.AbbruchButton.Focus();
                    break;
                case 4:
                    this.pictureBox1.Image = bitmapChecked;
                    this.label10.Font = fontHeader;
                    this.label11.Font = font;
                    this.label12.Font = font;
                    this.label13.Font = font;

                    this.pictureBox2.Image = bitmapChecked;
                    this.label20.Font = fontHeader;
                    this.label21.Font = font;
                    this.label22.Font = font;
                    this.label23.Font = font;

                    this.pictureBox3.Image = bitmapChecked;
                    this.label30.Font = fontHeader;
                    this.label31.Font = font;
                    this.label32.Font = font;
                    this.label33.Font = font;

                    this.pictureBox4.Image = bitmapArrow;
                    this.label40.Font = fontHeaderBold;
                    this.label41.Font = fontBold;
                    this.label42.Font = fontBold;

                    // Abbruch is enabled in every state, including 4, so the dialog can be left
                    // with Cancel at any step.
                    this.AbbruchButton.Enabled = true;
                    this.StartButton.Enabled = false;
                    this.FertigButton.Enabled = true;
                    this.FertigButton.Focus();
                    break;
            }
        }

        private void FertigButton_Click(object sender, EventArgs e)
        {
            // OK is returned only after a checked update, because this button is enabled only in
            // state 4.
            this.DialogResult = DialogResult.OK;
            // Close raises FormClosing; in state 4 no worker is busy, so that handler closes the
            // port.
            this.Close();
        }
    }
}
