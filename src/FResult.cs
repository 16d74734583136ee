/*
 * A result dialog. The caller sets a situation code and a screen position, then shows it. On Load
 * the form moves to that position and picks colors and a message by code: 1 "correct" in lime, 2
 * "error" in black, 3 "all solved" in purple. Any other code keeps the designer's lime background
 * and an empty label. The OK button closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ParallelPryam
{
	/// <summary>
	/// Summary description for FResult.
	/// </summary>
	public class FResult : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblRes;
		private System.ComponentModel.Container components = null;

		public FResult()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.lblRes = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(224, 80);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(56, 32);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblRes
			// 
			this.lblRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblRes.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblRes.Location = new System.Drawing.Point(16, 24);
			this.lblRes.Name = "lblRes";
			this.lblRes.Size = new System.Drawing.Size(264, 48);
			this.lblRes.TabIndex = 1;
			this.lblRes.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// FResult
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Lime;
			this.ClientSize = new System.Drawing.Size(288, 134);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblRes,
																		  this.btnOK});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FResult";
			this.Text = "Результаты";
			this.Load += new System.EventHandler(this.FResult_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region Описание функций-членов
		/// <summary>
		/// These values are read only in the Load handler. The setters must run before the form is
		/// shown, and codes left at 0 match no case.
		/// </summary>
		int nSituation;
		int n_Top;
		int n_Left;

		public void SetSituation(int n)
		{
			nSituation = n;
		}
		public void SetTop(int n_value)
		{
			n_Top = n_value;
		}
		public void SetLeft(int n_value)
		{
			n_Left = n_value;
		}

		#endregion

		private void FResult_Load(object sender, System.EventArgs e)
		{
			// Position is applied on Load, so it overrides where the form would otherwise open.
			this.Top = n_Top;
			this.Left = n_Left;

			// The back colors of the form, the label and the button are set together so the dialog
			// shows one flat color.
			switch(nSituation)
			{
				case 1://Правильно
					this.BackColor = Color.Lime;
					this.lblRes.BackColor = Color.Lime;
					this.btnOK.BackColor = Color.Lime;
					this.lblRes.ForeColor = Color.Black;
					this.lblRes.Text = "Правильно";
					this.btnOK.ForeColor = Color.Black;
					break;
				case 2: //Ошибка
					this.BackColor = Color.Black;
					this.lblRes.BackColor = Color.Black;
					this.btnOK.BackColor = Color.Black;
					this.lblRes.ForeColor = Color.White;
					this.lblRes.Text = "Ошибка";
					this.btnOK.ForeColor = Color.White;
					break;
				case 3: //Все решено
					this.BackColor = Color.Purple;
					this.lblRes.BackColor = Color.Purple;
					this.btnOK.BackColor = Color.Purple;
					this.lblRes.ForeColor = Color.Yellow;
					this.lblRes.Text = "Все решено";
					this.btnOK.ForeColor = Color.Yellow;
					break;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

	}
}
