/*
 * A fixed-size dialog with a label and one text box, with OK and Cancel as its accept and cancel
 * buttons. The three Dialog properties pass straight through to the form title, the label and the
 * text box, so they can be set before the dialog is shown and DialogText can be read after it
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PsyPlay3505
{
    /// <summary>
    /// Asks for one line of text. Enter accepts it and Escape cancels.
    /// </summary>
    public class StringDialog : Form
    {
        private Label labelInformation;
        private TextBox textBoxInput;
        private Button buttonOK;
        private Button buttonCancel;

        public StringDialog()
        {
            InitializeComponent();
        }

        public string DialogTitle
        {
            get { return Text; }
            set { Text = value; }
        }

        public string DialogInformation
        {
            get { return labelInformation.Text; }
            set { labelInformation.Text = value; }
        }

        public string DialogText
        {
            get { return textBoxInput.Text; }
            set { textBoxInput.Text = value; }
        }

        private void InitializeComponent()
        {
            this.labelInformation = new Label();
            this.textBoxInput = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelInformation
            // 
            this.labelInformation.Location = new Point(12, 9);
            this.labelInformation.Name = "labelInformation";
            this.labelInformation.Size = new Size(268, 40);
            this.labelInformation.TabIndex = 0;
            // 
            // textBoxInput
            // 
            this.textBoxInput.Location = new Point(12, 52);
            this.textBoxInput.Name = "textBoxInput";
            this.textBoxInput.Size = new Size(268, 20);
            this.textBoxInput.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(124, 80);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(205, 80);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // StringDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(292, 112);
            this.Controls.Add(this.labelInformation);
            this.Controls.Add(this.textBoxInput);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StringDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
