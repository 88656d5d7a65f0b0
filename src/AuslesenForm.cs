/*
 * Reads the controller's memories over a BootLoaderPort into a new DatenSet and walks the user
 * through three steps: connect, read, done. Start connects on the UI thread, then a
 * BackgroundWorker reads all bytes and reports each pass to the progress bar. When it finishes,
 * the completed handler closes the port and either returns to state 0 or keeps the result in
 * dsGelesen and moves to state 3. Fertig copies dsGelesen into the public dsFile and closes with
 * OK. FormState is the only place that switches images, fonts, enabled buttons and focus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelteLin.Properties;

namespace WelteLin
{
    /// <summary>
    /// Liest EEPROMs und FRAM der Steuerung in einen neuen Datensatz.
    /// </summary>
    public class AuslesenForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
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
        /// <summary>
        /// Its Maximum of 2048 is set in InitializeComponent and matches the 2048 progress values
        /// DoWork reports, one per pass.
        /// </summary>
        private ProgressBar DatenLesenBar;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label label30;
        private Label label31;
        private Label label32;
        /// <summary>
        /// Reports progress and supports cancellation. DoWork runs on a pool thread, while
        /// ProgressChanged and RunWorkerCompleted run on the UI thread because the worker is
        /// started from a click handler.
        /// </summary>
        private BackgroundWorker DatenLesenWorker;

        /// <summary>
        /// Variable for communication with the serial port
        /// </summary>
        private BootLoaderPort bld = new BootLoaderPort();

        /// <summary>
        /// Datensatz des Hauptfensters, nach Fertig der gelesene Datensatz.
        /// </summary>
        public DatenSet dsFile = new DatenSet();
        /// <summary>
        /// Massenspeicher für die gelesenen Werte.
        /// </summary>
        private DatenSet dsGelesen;


        /// <summary>
        /// Erzeugt das Element.
        /// </summary>
        public AuslesenForm()
        {
            // This also wires Load, FormClosing and every button and worker handler, so the form
            // has no behaviour before this call.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AuslesenForm));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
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
            this.DatenLesenBar = new ProgressBar();
            this.flowLayoutPanel3 = new FlowLayoutPanel();
            this.label30 = new Label();
            this.label31 = new Label();
            this.label32 = new Label();
            this.DatenLesenWorker = new BackgroundWorker();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayoutPanel1
            //
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.AbbruchButton, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.StartButton, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.FertigButton, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel3, 1, 2);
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
            this.tableLayoutPanel2.Controls.Add(this.DatenLesenBar, 1, 2);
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
            // DatenLesenBar
            //
            resources.ApplyResources(this.DatenLesenBar, "DatenLesenBar");
            this.DatenLesenBar.Maximum = 2048;
            this.DatenLesenBar.Name = "DatenLesenBar";
            this.DatenLesenBar.Step = 1;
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
            // DatenLesenWorker
            //
            this.DatenLesenWorker.WorkerReportsProgress = true;
            this.DatenLesenWorker.WorkerSupportsCancellation = true;
            this.DatenLesenWorker.DoWork += new DoWorkEventHandler(this.DatenLesenWorker_DoWork);
            this.DatenLesenWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.DatenLesenWorker_RunWorkerCompleted);
            this.DatenLesenWorker.ProgressChanged += new ProgressChangedEventHandler(this.DatenLesenWorker_ProgressChanged);
            //
            // AuslesenForm
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AuslesenForm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.AuslesenForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.AuslesenForm_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Aktionen beim Aktivieren des Formular.
        /// </summary>
        /// <param name="sender">Absender des Event ist das Form.</param>
        /// <param name="e">Event Argument.</param>
        private void AuslesenForm_Load(object sender, EventArgs e)
        {
            // Each time the form loads it starts in state 0, where only Start and Abbruch can be
            // pressed.
            this.FormState(0);
        }

        /// <summary>
        /// The connect runs synchronously, so the UI waits for it. Only ApplicationException is
        /// caught and sends the form back to state 0; any other exception leaves this handler. The
        /// worker cannot already be running here, because Start is enabled only in state 0.
        /// </summary>
        private void StartButton_Click(object sender, EventArgs e)
        {
            Application.UseWaitCursor = true;
            this.FormState(1);

            try
            {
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
                // Runs on both the error return and the success path, so the wait cursor never
                // stays on.
                Application.UseWaitCursor = false;
            }

            this.FormState(2);
            // State 2 is set first so that Start is disabled before the read begins.
            this.DatenLesenWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Touches only bld and local data, never a control. An exception from a read call ends
        /// DoWork and reaches the completed handler as e.Error.
        /// </summary>
        private void DatenLesenWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;

            // The bytes go into a new data set, so the one shown in the main window stays
            // untouched until Fertig is pressed.
            DatenSet dsNeu = new DatenSet();

            // The read calls take no address, so the order of the calls alone decides which index
            // each byte lands in. All three memories start at base 0.
            this.bld.MasterEepromSetBase(0);
            this.bld.SlaveEepromSetBase(0);
            this.bld.SlaveFramSetBase(0);

            // Same order as the read loop in BeschreibenForm: each pass moves two bytes of each
            // EEPROM and one byte of FRAM, so 2048 passes cover 4096 EEPROM bytes and 2048 FRAM
            // bytes.
            for (int i = 0; i < DatenSet.FramGroesse; i++)
            {
                // Cancellation is checked once per pass. A cancelled read leaves e.Result unset,
                // so the half-filled dsNeu is dropped.
                if (backgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // For example, pass i = 5 fills MasterEeprom[10] and SlaveEeprom[10], then
                // SlaveFram[5], and then index 11 of both EEPROMs.
                dsNeu.MasterEeprom[i * 2] = this.bld.MasterEepromReadByte();
                dsNeu.SlaveEeprom[i * 2] = this.bld.SlaveEepromReadByte();
                dsNeu.SlaveFram[i] = this.bld.SlaveFramReadByte();

                dsNeu.MasterEeprom[i * 2 + 1] = this.bld.MasterEepromReadByte();
                dsNeu.SlaveEeprom[i * 2 + 1] = this.bld.SlaveEepromReadByte();

                // Values run from 1 to 2048, so the bar is full after the last pass.
                backgroundWorker.ReportProgress(i + 1);
            }

            // Address 0 of each EEPROM holds the version of its unit, the same byte
            // NeueVersionEinstellungenForm reads.
            dsNeu.MasterVersion = dsNeu.MasterEeprom[0];
            dsNeu.SlaveVersion = dsNeu.SlaveEeprom[0];
            // The custom format gives day, month and a four-digit year separated by literal dots,
            // whatever the culture.
            dsNeu.Gelesen = DateTime.Today.ToString("dd.MM.yyyy");

            e.Result = dsNeu;
        }

        private void DatenLesenWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries the pass count from 1 to 2048, not a percentage, which is
            // why the bar's Maximum is 2048.
            this.DatenLesenBar.Value = e.ProgressPercentage;
        }

        private void DatenLesenWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The port is closed on success and on failure alike; on success this also starts the
            // controller again.
            this.bld.Disconnect();

            // Error and Cancelled must be tested before Result, because reading Result after an
            // error or a cancellation throws. The || short-circuit keeps that order.
            if (e.Error != null ||
                e.Cancelled ||
                e.Result == null)
            {
                // A lost connection ends DoWork with an exception, which is reported here on the
                // UI thread. A cancellation comes from Abbruch and needs no message.
                if (e.Error != null)
                {
                    MessageBox.Show("Fehler: " + e.Error.Message);
                }
                // The bar is reset so that Start can begin again from state 0.
                this.DatenLesenBar.Value = 0;
                this.FormState(0);
                return;
            }

            // dsFile stays untouched here; the read set waits until Fertig is pressed.
            this.dsGelesen = (DatenSet)e.Result;
            this.FormState(3);
        }

        private void AuslesenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running read is only asked to stop, and its completed handler closes the port;
            // closing the port here would pull it away from the worker in mid-transfer.
            if (this.DatenLesenWorker.IsBusy)
            {
                // Closing goes on without waiting for the worker; the port is closed later by the
                // completed handler.
                this.DatenLesenWorker.CancelAsync();
            }
            else
            {
                // This covers closing before Start or after a finished read, when no transfer is
                // using the port.
                this.bld.Disconnect();
            }
        }

        /// <summary>
        /// Stellt den Zustand der Daten dar.
        /// </summary>
        /// <param name="state">0=Neutral;1=Verbinden;2=Lesen;3=Fertig</param>
        private void FormState(int state)
        {
            // Four fonts and three images are built on every call. The current step gets the arrow
            // and bold fonts, finished steps get the check, and later steps get the delete image
            // with normal fonts.
            Font fontHeader = new Font("Arial", 12, FontStyle.Underline);
            Font font = new Font("Arial", 9.75f);

            Font fontHeaderBold = new Font("Arial", 12, FontStyle.Bold | FontStyle.Underline);
            Font fontBold = new Font("Arial", 9.75f, FontStyle.Bold);


            Bitmap bitmapArrow = Resources.arrow_right_green;
            Bitmap bitmapWrong = Resources.delete;
            Bitmap bitmapChecked = Resources.check;


            // Any value other than 0 to 3 changes nothing.
            switch (state)
            {
                // Abbruch is enabled in every state, so the dialog can always be left with Cancel.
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

                    this.pictureBox3.Image = bitmapWrong;
                    this.label30.Font = fontHeader;
                    this.label31.Font = font;
                    this.label32.Font = font;

                    this.AbbruchButton.Enabled = true;
                    this.StartButton.Enabled = true;
                    this.FertigButton.Enabled = false;
                    this.StartButton.Focus();

                    break;
                // Same look as state 0, but Start is disabled so a second connect cannot begin
                // while one is running.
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

                    this.pictureBox3.Image = bitmapWrong;
                    this.label30.Font = fontHeader;
                    this.label31.Font = font;
                    this.label32.Font = font;

                    this.AbbruchButton.Enabled = true;
                    this.StartButton.Enabled = false;
                    this.FertigButton.Enabled = false;
                    this.AbbruchButton.Focus();
                    break;
                // Step one is checked, the read step is active, and Fertig stays off until a
                // complete read.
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

                    this.pictureBox3.Image = bitmapWrong;
                    this.label30.Font = fontHeader;
                    this.label31.Font = font;
                    this.label32.Font = font;

                    this.AbbruchButton.Enabled = true;
                    this.StartButton.Enabled = false;
                    this.FertigButton.Enabled = false;
                    this.AbbruchButton.Focus();

                    break;
                // Only here is Fertig enabled, after the completed handler has stored a full data
                // set in dsGelesen.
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

        private void FertigButton_Click(object sender, EventArgs e)
        {
            // The main window takes dsFile only on OK, and this button is enabled only in state 3,
            // after a complete read.
            this.dsFile = this.dsGelesen;
            // Close raises FormClosing; the worker has finished by then, so that handler takes the
            // Disconnect branch.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
