/*
 * Reads the memory of a device over a serial port, builds new memory contents by merging parameter
 * values from a loaded data file with the values just read, and writes the result back to the
 * device. Start opens the port and shows a settings dialog that chooses the source and file
 * version indices. A background reader then fills dsSource, and its completion handler builds
 * dsTarget parameter by parameter before it starts a background writer. Any failure or cancel
 * closes the port and returns the form to state 0 through FormState, while a successful write
 * moves it to state 3. dsFile and General are expected to be filled before the form loads, because
 * Load reads dsFile and the merge reads General.versions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelteLin.Properties;

namespace WelteLin
{
    /// <summary>
    /// Kommunikationselement.
    /// </summary>
    public class BeschreibenForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The layout has three step rows, each with an icon (pictureBox1 to pictureBox3) and a
        /// label group (label1x, label2x, label3x), and FormState switches these to show which step
        /// is active.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private Button AbbruchButton;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label label30;
        private Label label31;
        private Label label32;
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
        private ProgressBar DatenLesenBar;
        /// <summary>
        /// Both workers support progress and cancellation, and each is wired to its DoWork,
        /// ProgressChanged and RunWorkerCompleted handlers in InitializeComponent.
        /// </summary>
        private BackgroundWorker DatenSchreibenWorker;
        private Label label23;
        private ProgressBar DatenSchreibenBar;
        private BackgroundWorker DatenLesenWorker;

        /// <summary>
        /// Variable for communication wit the serial port
        /// </summary>
        private BootLoaderPort bld = new BootLoaderPort();
        /// <summary>
        /// Allgemeine Einstellungen.
        /// </summary>
        public Central General = new Central();

        /// <summary>
        /// massenspeicher für die gelesenden Werte.
        /// </summary>
        public DatenSet dsSource = new DatenSet();
        /// <summary>
        /// massenspeicher für die Parameter vom Datenfile.
        /// </summary>
        public DatenSet dsFile = new DatenSet();
        /// <summary>
        /// Massenspeicher für die zu schreibenden Daten.
        /// </summary>
        public DatenSet dsTarget = new DatenSet();

        /// <summary>
        /// Filled from the settings dialog only after it returns OK, and gVersionIndexSource picks
        /// the General.versions entry whose parameters define what is written.
        /// </summary>
        public int MasterVersionSource { get; set; }
        public int SlaveVersionSource { get; set; }
        public int gVersionIndexSource { get; set; }

        /// <summary>
        /// The file versions are seeded from dsFile in Load, handed to the settings dialog and read
        /// back from it, and gVersionIndexFile selects the version used to interpret dsFile.
        /// </summary>
        public int MasterVersionFile { get; set; }
        public int SlaveVersionFile { get; set; }
        public int gVersionIndexFile { get; set; }

        /// <summary>
        /// Schriften der Schritte, die FormState in jedem Zustand den Labels zuweist.
        /// </summary>
        private Font fontHeader = new Font("Arial", 12, FontStyle.Underline);
        /// <summary>
        /// The four fonts are shared by the labels through FormState and are disposed in Dispose,
        /// since the labels only reference them.
        /// </summary>
        private Font font = new Font("Arial", 9.75f);
        private Font fontHeaderBold = new Font("Arial", 12, FontStyle.Bold | FontStyle.Underline);
        private Font fontBold = new Font("Arial", 9.75f, FontStyle.Bold);

        /// <summary>
        /// Erzeugt das Element.
        /// </summary>
        public BeschreibenForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dispose verwendete Elemente.
        /// </summary>
        /// <param name="disposing">true verwendete Elemente entsorgen.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container only exists when components were added to it, hence the null
            // check. The fonts are disposed separately because they were never added to that
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                fontHeader.Dispose();
                font.Dispose();
                fontHeaderBold.Dispose();
                fontBold.Dispose();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BeschreibenForm));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.AbbruchButton = new Button();
            this.flowLayoutPanel3 = new FlowLayoutPanel();
            this.label30 = new Label();
            this.label31 = new Label();
            this.label32 = new Label();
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
            this.DatenLesenBar = new ProgressBar();
            this.label23 = new Label();
            this.DatenSchreibenBar = new ProgressBar();
            this.DatenSchreibenWorker = new BackgroundWorker();
            this.DatenLesenWorker = new BackgroundWorker();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayoutPanel1
            //
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.AbbruchButton, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.StartButton, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.FertigButton, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            //
            // pictureBox1
            //
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = Resources.check;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            //
            // pictureBox2
            //
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = Resources.arrow_right_green;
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
            // AbbruchButton
            //
            resources.ApplyResources(this.AbbruchButton, "AbbruchButton");
            this.AbbruchButton.DialogResult = DialogResult.Cancel;
            this.AbbruchButton.Image = Resources.delete2;
            this.AbbruchButton.Name = "AbbruchButton";
            this.AbbruchButton.UseVisualStyleBackColor = true;
            //
            // flowLayoutPanel3
            //
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel3, 2);
            this.flowLayoutPanel3.Controls.Add(this.label30);
            this.flowLayoutPanel3.Controls.Add(this.label31);
            this.flowLayoutPanel3.Controls.Add(this.label32);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            //
            // label30
            //
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            //
            // label31
            //
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            //
            // label32
            //
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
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
            this.tableLayoutPanel2.Controls.Add(this.DatenLesenBar, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label23, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.DatenSchreibenBar, 1, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            //
            // label20
            //
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            //
            // label21
            //
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            //
            // label22
            //
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            //
            // DatenLesenBar
            //
            resources.ApplyResources(this.DatenLesenBar, "DatenLesenBar");
            this.DatenLesenBar.Maximum = 2048;
            this.DatenLesenBar.Name = "DatenLesenBar";
            this.DatenLesenBar.Step = 1;
            //
            // label23
            //
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            //
            // DatenSchreibenBar
            //
            resources.ApplyResources(this.DatenSchreibenBar, "DatenSchreibenBar");
            this.DatenSchreibenBar.Maximum = 2048;
            this.DatenSchreibenBar.Name = "DatenSchreibenBar";
            this.DatenSchreibenBar.Step = 1;
            //
            // DatenSchreibenWorker
            //
            this.DatenSchreibenWorker.WorkerReportsProgress = true;
            this.DatenSchreibenWorker.WorkerSupportsCancellation = true;
            this.DatenSchreibenWorker.DoWork += new DoWorkEventHandler(this.DatenSchreibenWorker_DoWork);
            this.DatenSchreibenWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.DatenSchreibenWorker_RunWorkerCompleted);
            this.DatenSchreibenWorker.ProgressChanged += new ProgressChangedEventHandler(this.DatenSchreibenWorker_ProgressChanged);
            //
            // DatenLesenWorker
            //
            this.DatenLesenWorker.WorkerReportsProgress = true;
            this.DatenLesenWorker.WorkerSupportsCancellation = true;
            this.DatenLesenWorker.DoWork += new DoWorkEventHandler(this.DatenLesenWorker_DoWork);
            this.DatenLesenWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.DatenLesenWorker_RunWorkerCompleted);
            this.DatenLesenWorker.ProgressChanged += new ProgressChangedEventHandler(this.DatenLesenWorker_ProgressChanged);
            //
            // BeschreibenForm
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BeschreibenForm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.BeschreibenForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.BeschreibenForm_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Aktionen beim Aktivieren des Formular.
        /// </summary>
        /// <param name="sender">Absender des Event ist das Form.</param>
        /// <param name="e">Event Argument.</param>
        private void BeschreibenForm_Load(object sender, EventArgs e)
        {
            // State 0 is the neutral start: step 1 is active and only Start and Abbruch are
            // usable.
            this.FormState(0);

            // These values are passed to the settings dialog when Start is clicked.
            this.MasterVersionFile = this.dsFile.MasterVersion;
            this.SlaveVersionFile = this.dsFile.SlaveVersion;
        }

        private void StartButton_Click(object sender, EventArgs e)
        {
            // The wait cursor covers only the connect attempt, and finally clears it on both the
            // success and the error path.
            Application.UseWaitCursor = true;
            this.FormState(1);

            try
            {
                // Only ApplicationException is caught, so any other exception from Connect leaves
                // this handler uncaught.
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

            // State 2 marks the connection step as done and the data step as active before the
            // dialog opens.
            this.FormState(2);
            BeschreibenEinstellungenForm beschreibenEinstellungenForm =
                new BeschreibenEinstellungenForm();

            // The dialog receives the already connected port and the same General instance.
            beschreibenEinstellungenForm.bld = this.bld;
            beschreibenEinstellungenForm.General = this.General;

            beschreibenEinstellungenForm.MasterVersionFile = this.MasterVersionFile;
            beschreibenEinstellungenForm.SlaveVersionFile = this.SlaveVersionFile;
            beschreibenEinstellungenForm.VentilreglerCheckBox.Checked =
                Settings.Default.VentilReglerUebertragen;

            // Any result other than OK, including closing the dialog, disposes it, closes the port
            // and resets the form.
            if (beschreibenEinstellungenForm.ShowDialog() != DialogResult.OK)
            {
                beschreibenEinstellungenForm.Dispose();
                this.bld.Disconnect();
                this.FormState(0);
                return;
            }

            // The file versions may have been changed in the dialog, so they are read back here.
            this.MasterVersionFile = beschreibenEinstellungenForm.MasterVersionFile;
            this.SlaveVersionFile = beschreibenEinstellungenForm.SlaveVersionFile;

            // These two indices select the entries of General.versions that
            // DatenLesenWorker_RunWorkerCompleted uses for the merge.
            this.gVersionIndexFile = beschreibenEinstellungenForm.gVersionIndexFile;

            this.MasterVersionSource = beschreibenEinstellungenForm.MasterVersionSource;
            this.SlaveVersionSource = beschreibenEinstellungenForm.SlaveVersionSource;
            this.gVersionIndexSource = beschreibenEinstellungenForm.gVersionIndexSource;

            // The checkbox is saved here because the merge after reading checks
            // Settings.Default.VentilReglerUebertragen.
            Settings.Default.VentilReglerUebertragen =
                beschreibenEinstellungenForm.VentilreglerCheckBox.Checked;
            Settings.Default.Save();
            beschreibenEinstellungenForm.Dispose();


            // Reading runs off the UI thread, and writing is started only from its completion
            // handler.
            this.DatenLesenWorker.RunWorkerAsync();
        }

        private void DatenLesenWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;

            // Result starts as false, so a cancel or a caught exception counts as failure in the
            // completion handler.
            e.Result = false;
            try
            {
                // All three bases are set to 0 before the loop, which indexes the data set arrays
                // from 0.
                this.bld.MasterEepromSetBase(0);
                this.bld.SlaveEepromSetBase(0);
                this.bld.SlaveFramSetBase(0);

                // Each pass reads two bytes of each EEPROM and one FRAM byte, so the EEPROM arrays
                // receive twice FramGroesse bytes. For example, i = 3 fills MasterEeprom[6] and
                // [7], SlaveEeprom[6] and [7], and SlaveFram[3].
                for (int i = 0; i < DatenSet.FramGroesse; i++)
                {
                    // Cancellation is checked once per pass, so a stop request takes effect before
                    // the next five-byte group.
                    if (backgroundWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    this.dsSource.MasterEeprom[i * 2] = this.bld.MasterEepromReadByte();
                    this.dsSource.SlaveEeprom[i * 2] = this.bld.SlaveEepromReadByte();
                    this.dsSource.SlaveFram[i] = this.bld.SlaveFramReadByte();

                    this.dsSource.MasterEeprom[i * 2 + 1] = this.bld.MasterEepromReadByte();
                    this.dsSource.SlaveEeprom[i * 2 + 1] = this.bld.SlaveEepromReadByte();

                    // The raw index is reported rather than a percentage, and the bars use it
                    // directly against their Maximum of 2048.
                    backgroundWorker.ReportProgress(i);
                }
                e.Result = true;
                return;
            }
            catch (System.ApplicationException x)
            {
                // The error is shown here, and Result stays false, so the completion handler
                // closes the port and resets the form.
                MessageBox.Show("Fehler: " + x.Message);
            }
        }

        private void DatenLesenWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressChanged is raised on the UI thread, so setting the bar here is allowed.
            this.DatenLesenBar.Value = e.ProgressPercentage;
        }

        private void DatenLesenWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled and Error are tested before Result because reading Result after a
            // cancelled or failed run throws in BackgroundWorker.
            if (e.Error != null ||
                e.Cancelled ||
                e.Result == null || !((bool)e.Result))
            {
                this.DatenLesenBar.Value = 0;
                this.bld.Disconnect();
                this.FormState(0);
                return;
            }

            // The source version's parameter list decides which parameters end up in dsTarget, and
            // the file version is used only to look values up by name.
            ParameterSet pSourceSet = this.General.versions[this.gVersionIndexSource].Parameter;
            ParameterSet pSourceFile = this.General.versions[this.gVersionIndexFile].Parameter;


            foreach (Parameter pTarget in pSourceSet.Paras)
            {
                // The target value starts as the parameter's default and is replaced by the file
                // value when the file version has a parameter of the same name.
                object Zielwert = pTarget.Default;

                Parameter pFile = pSourceFile[pTarget.Name];

                if (pFile != null)
                {
                    // Value reads through ds, so the data set must be bound before Value is read.
                    pFile.ds = this.dsFile;
                    Zielwert = pFile.Value;
                }

                // Immer als Quelle das geladene element benutzen
                object Quellwert = pTarget.Default;
                // pSource comes from the same set as pTarget and may be the same object, so
                // Quellwert has to be read before ds is switched to dsTarget below.
                Parameter pSource = pSourceSet[pTarget.Name];

                if (pSource != null)
                {
                    pSource.ds = this.dsSource;
                    Quellwert = pSource.Value;
                }

                // Binding to dsTarget makes the assignment write into the buffer that
                // DatenSchreibenWorker sends to the device.
                pTarget.ds = this.dsTarget;
                pTarget.Value = Zielwert;
                // Valve controller parameters keep the device value unless the transfer option is
                // set. Error, warning, daily and total statistics always keep the device value,
                // and all other categories take the file value or the default.
                switch (pTarget.Kategorie)
                {
                    case Parameter.Category.VentilRegler:
                        if (!Settings.Default.VentilReglerUebertragen)
                        {
                            pTarget.Value = Quellwert;
                        };
                        break;
                    case Parameter.Category.Fehler:
                    case Parameter.Category.Warnung:
                    case Parameter.Category.Tagesstatistik:
                    case Parameter.Category.Gesamtstatistik:
                        pTarget.Value = Quellwert;
                        break;
                    default:
                        break;
                }
            }

            // The writer starts only after every parameter has been placed in dsTarget.
            this.DatenSchreibenWorker.RunWorkerAsync();
        }

        private void DatenSchreibenWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;

            // As in reading, a cancel or a caught exception leaves Result as false.
            e.Result = false;
            try
            {
                this.bld.MasterEepromSetBase(0);
                this.bld.SlaveEepromSetBase(0);
                this.bld.SlaveFramSetBase(0);

                for (int i = 0; i < DatenSet.FramGroesse; i++)
                {
                    if (backgroundWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // The write order mirrors the read loop, so each byte goes to the same index
                    // it was read from.
                    this.bld.MasterEepromWriteByte(this.dsTarget.MasterEeprom[i * 2]);
                    this.bld.SlaveEepromWriteByte(this.dsTarget.SlaveEeprom[i * 2]);
                    this.bld.SlaveFramWriteByte(this.dsTarget.SlaveFram[i]);

                    this.bld.MasterEepromWriteByte(this.dsTarget.MasterEeprom[i * 2 + 1]);
                    this.bld.SlaveEepromWriteByte(this.dsTarget.SlaveEeprom[i * 2 + 1]);

                    // The index doubles as the progress value, as in the read loop.
                    backgroundWorker.ReportProgress(i);
                }
                e.Result = true;
                return;
            }
            catch (System.ApplicationException x)
            {
                MessageBox.Show("Fehler: " + x.Message);
            }
        }

        private void DatenSchreibenWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.DatenSchreibenBar.Value = e.ProgressPercentage;
        }

        private void DatenSchreibenWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The port is closed first, whatever the outcome.
            this.bld.Disconnect();
            if (e.Error != null ||
                e.Cancelled ||
                e.Result == null || !((bool)e.Result))
            {
                // Both bars are cleared, because a failed write follows a completed read.
                this.DatenLesenBar.Value = 0;
                this.DatenSchreibenBar.Value = 0;
                this.FormState(0);
                return;
            }

            // State 3 marks both steps as done and enables Fertig.
            this.FormState(3);
        }

        /// <summary>
        /// Stellt den Zustand der Daten dar.
        /// </summary>
        /// <param name="state">0=Neutral;1=Lesen;2=PC;3=Beschreiben</param>
        private void FormState(int state)
        {
            // Each case sets all three icons, all label fonts and all three buttons, so the
            // display never depends on the previous state. The active step gets the arrow and bold
            // fonts, finished steps the check, and pending steps the delete icon. A state outside
            // 0 to 3 leaves everything unchanged.
            Bitmap bitmapArrow = Resources.arrow_right_green;
            Bitmap bitmapWrong = Resources.delete;
            Bitmap bitmapChecked = Resources.check;


            switch (state)
            {
                // Neutral state: Start is enabled and focused and Fertig is disabled.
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

                    this.AbbruchButton.Enabled = true;
                    this.StartButton.Enabled = true;
                    this.FertigButton.Enabled = false;
                    this.StartButton.Focus();

                    break;
                // This looks like state 0, but Start is disabled during the connect attempt and
                // focus moves to Abbruch.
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

                    this.AbbruchButton.Enabled = true;
                    this.StartButton.Enabled = false;
                    this.FertigButton.Enabled = false;
                    this.AbbruchButton.Focus();
                    break;
                // Connected state: step 1 is checked, step 2 is active and only Abbruch is
                // enabled.
                case 2:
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

                    this.AbbruchButton.Enabled = true;
                    this.StartButton.Enabled = false;
                    this.FertigButton.Enabled = false;
                    this.AbbruchButton.Focus();

                    break;
                // Finished state: steps 1 and 2 are checked, step 3 is active, and Fertig is
                // enabled and focused.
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

                    this.AbbruchButton.Enabled = true;
                    this.StartButton.Enabled = false;
                    this.FertigButton.Enabled = true;
                    this.FertigButton.Focus();
                    break;
            }
        }

        /// <summary>
        /// AbbruchButton has DialogResult.Cancel, so when the form is shown as a dialog, clicking
        /// it closes the form and raises this event.
        /// </summary>
        private void BeschreibenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running read or write is asked to stop, and its completed handler closes the port;
            // a cancelled read starts no write.
            this.DatenLesenWorker.CancelAsync();
            this.DatenSchreibenWorker.CancelAsync();
        }

        private void FertigButton_Click(object sender, EventArgs e)
        {
            // Fertig is enabled only in state 3, so OK is returned only after a completed write.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
