/*
 * A settings dialog puts three labelled inputs, two text boxes and a drop-down list, into a table
 * with OK and cancel buttons, taking texts and layout from the form's resources. Both buttons set
 * a DialogResult and serve as AcceptButton and CancelButton, so Enter and Escape end the dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WelteLin.Properties;

namespace WelteLin
{
    /// <summary>
    /// Programm-Einstellungen: Datenpfad, Hilfepfad und Schnittstelle.
    /// </summary>
    public class EinstellungenForm : Form
    {
        #region Membervariable
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label2;
        private Label label3;
        /// <summary>
        /// These three input controls are public fields, so code outside the form reads and sets
        /// their values directly.
        /// </summary>
        public TextBox DatenPfadTextBox;
        public TextBox HilfePfadTextBox;
        public ComboBox SchnittstelleComboBox;
        private Button OkButton;
        private Button AbbruchButton;
        #endregion

        public EinstellungenForm()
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EinstellungenForm));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.DatenPfadTextBox = new TextBox();
            this.HilfePfadTextBox = new TextBox();
            this.SchnittstelleComboBox = new ComboBox();
            this.OkButton = new Button();
            this.AbbruchButton = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayoutPanel1
            //
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.DatenPfadTextBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.HilfePfadTextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.SchnittstelleComboBox, 1, 2);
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
            // DatenPfadTextBox
            //
            resources.ApplyResources(this.DatenPfadTextBox, "DatenPfadTextBox");
            this.DatenPfadTextBox.Name = "DatenPfadTextBox";
            //
            // HilfePfadTextBox
            //
            resources.ApplyResources(this.HilfePfadTextBox, "HilfePfadTextBox");
            this.HilfePfadTextBox.Name = "HilfePfadTextBox";
            //
            // SchnittstelleComboBox
            //
            resources.ApplyResources(this.SchnittstelleComboBox, "SchnittstelleComboBox");
            this.SchnittstelleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SchnittstelleComboBox.FormattingEnabled = true;
            // "COM AUTO" lets BootLoaderPort.Connect try every port; MainForm adds the machine's
            // ports behind it.
            this.SchnittstelleComboBox.Items.AddRange(new object[] {
            resources.GetString("SchnittstelleComboBox.Items")});
            this.SchnittstelleComboBox.Name = "SchnittstelleComboBox";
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
            // EinstellungenForm
            //
            this.AcceptButton = this.OkButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.AbbruchButton;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "EinstellungenForm";
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
