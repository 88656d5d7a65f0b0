/*
 * A dialog for editing four header texts of a data set, one text box per field. The boxes are
 * public so that the code showing the dialog can fill them beforehand and read them afterwards. No
 * handler is attached. OK and Abbruch end the dialog only through their DialogResult values, and
 * AcceptButton and CancelButton map Enter and Escape to them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WelteLin.Properties;

namespace WelteLin
{
    /// <summary>
    /// Kopfdaten des Datensatzes bearbeiten.
    /// </summary>
    public class AuslesenKopfdatenForm : Form
    {
        #region Membervariable
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Only the designer assigns these fields; text is set and read from outside the class.
        /// </summary>
        public TextBox NameTextBox;
        public TextBox BearbeiterTextBox;
        public TextBox SeriennummerTextBox;
        public TextBox BeschreibungTextBox;
        private Button OkButton;
        private Button AbbruchButton;
        #endregion

        /// <summary>
        /// All layout, labels and button results come from InitializeComponent and the form's
        /// resources.
        /// </summary>
        public AuslesenKopfdatenForm()
        {
            //
            // Für Designerunterstützung erforderlich
            //
            InitializeComponent();
        }

        #region Überschreibungen
        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AuslesenKopfdatenForm));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.NameTextBox = new TextBox();
            this.BearbeiterTextBox = new TextBox();
            this.SeriennummerTextBox = new TextBox();
            this.BeschreibungTextBox = new TextBox();
            this.OkButton = new Button();
            this.AbbruchButton = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayoutPanel1
            //
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.NameTextBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.BearbeiterTextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.SeriennummerTextBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.BeschreibungTextBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.AbbruchButton, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.OkButton, 1, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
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
            // label4
            //
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            //
            // NameTextBox
            //
            resources.ApplyResources(this.NameTextBox, "NameTextBox");
            this.NameTextBox.Name = "NameTextBox";
            //
            // BearbeiterTextBox
            //
            resources.ApplyResources(this.BearbeiterTextBox, "BearbeiterTextBox");
            this.BearbeiterTextBox.Name = "BearbeiterTextBox";
            //
            // SeriennummerTextBox
            //
            resources.ApplyResources(this.SeriennummerTextBox, "SeriennummerTextBox");
            this.SeriennummerTextBox.Name = "SeriennummerTextBox";
            //
            // BeschreibungTextBox
            //
            resources.ApplyResources(this.BeschreibungTextBox, "BeschreibungTextBox");
            this.BeschreibungTextBox.Name = "BeschreibungTextBox";
            //
            // OkButton
            //
            resources.ApplyResources(this.OkButton, "OkButton");
            this.OkButton.DialogResult = DialogResult.OK;
            this.OkButton.Image = Resources.check2;
            this.OkButton.Name = "OkButton";
            this.OkButton.UseVisualStyleBackColor = true;
            //
            // AbbruchButton
            //
            resources.ApplyResources(this.AbbruchButton, "AbbruchButton");
            this.AbbruchButton.DialogResult = DialogResult.Cancel;
            this.AbbruchButton.Image = Resources.delete2;
            this.AbbruchButton.Name = "AbbruchButton";
            this.AbbruchButton.UseVisualStyleBackColor = true;
            //
            // AuslesenKopfdatenForm
            //
            this.AcceptButton = this.OkButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.AbbruchButton;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AuslesenKopfdatenForm";
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
