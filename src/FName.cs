/*
 * Shows a fixed modal dialog that asks for one line of text and copies the typed text into a field
 * on every change. A caller sets the position with SetTop and SetLeft, calls ShowDialog, then
 * reads GetText. The OK and Cancel buttons close the dialog through their DialogResult values.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ParallelPryam
{
    public class FName : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// GetText returns the last typed text even after the dialog has been cancelled.
        /// </summary>
        private string str_Text = "";
        private int n_Top, n_Left;

        public FName()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // txtName
            //
            this.txtName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtName.Location = new System.Drawing.Point(8, 8);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(240, 24);
            this.txtName.TabIndex = 0;
            this.txtName.Text = "";
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            //
            // btnOK
            //
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(96, 40);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(176, 40);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            //
            // FName
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.PowderBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(258, 72);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FName";
            this.Text = "Введите имя";
            this.Load += new System.EventHandler(this.FName_Load);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Only stored here. FName_Load applies it, so it must be set before the form is shown.
        /// </summary>
        public void SetTop(int n_value) { n_Top = n_value; }

        public void SetLeft(int n_value) { n_Left = n_value; }

        public string GetText()
        {
            return str_Text;
        }

        private void txtName_TextChanged(object sender, System.EventArgs e)
        {
            str_Text = txtName.Text;
        }

        private void FName_Load(object sender, System.EventArgs e)
        {
            Top = n_Top;
            Left = n_Left;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {

        }
    }
}
