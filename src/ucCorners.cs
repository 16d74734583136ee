using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace ParallelPryam
{
	/// <summary>
	/// Summary description for ucCorners.
	/// </summary>
	public class ucCorners : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// ucCorners draws an angle sign followed by the number n_Num, each one digit-width wide.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucCorners()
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
			this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Name = "ucCorners";
			this.Size = new System.Drawing.Size(216, 32);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucCorners_Paint);
		}
		#endregion
		int n_Num;

		#region Описание функции-члена
		public int GetNum()
		{
			return(n_Num);
		}
		/// <summary>
		/// Does not repaint; the new number shows on the next Paint.
		/// </summary>
		public void SetNum(int n_value)
		{
			n_Num = n_value;
		}
		#endregion

		private void ucCorners_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g = this.CreateGraphics();

			SizeF t_size = g.MeasureString("2", this.Font);
			

			float rx =1, ry=1;
			float x1 = rx + t_size.Width;
			float y1 = ry + t_size.Height;
			Pen t_pen = new Pen(Color.Black, 2);
			// Both sides of the sign sit 3 pixels above the measured text height, so they line up
			// with the digit.
			g.DrawLine(t_pen, rx, y1-3, x1-1, y1-3);
			g.DrawLine(t_pen, rx, y1-3, x1-1, ry+y1/3);


			// The number goes in the cell right after the sign.
			rx = x1;
			x1 = rx + t_size.Width;
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Near;
			Brush m_brush = new SolidBrush(Color.Black);
			RectangleF t_rect = new RectangleF(rx, ry, x1 - rx, y1 - ry);
			string t_string = n_Num.ToString();
			g.DrawString(t_string, this.Font, m_brush, t_rect, sf);

			//Освобождение графических средств
		
			m_brush.Dispose();
			t_pen.Dispose();
			sf.Dispose();
			// Created by CreateGraphics above, so disposed here.
			g.Dispose();
		}
	}
}
