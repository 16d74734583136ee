/*
 * A user control that repaints a geometry task card on each Paint event. The left part holds a
 * figure: two horizontal segments labelled a and b, a slanted segment labelled c, and the digit
 * labels 1, 2 and 3. The right part holds the task text: an "a // b" header, a given-line chosen
 * by the task number of the CCorners object, a separator and a "Найти:" line with two angle marks.
 * SetCorners swaps that object, and the new values appear on the next paint. Every size is
 * recomputed from the control's current Width and Height.
 */
using System;
using System.Drawing;
using System.Windows.Forms; 

namespace ParallelPryam
{
	/// <summary>
	/// Summary description for FParallPryam.
	/// </summary>
	public class FParallPryam : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;

		public FParallPryam()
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
			this.Name = "FParallPryam";
			this.Size = new System.Drawing.Size(296, 216);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FParallPryam_Paint);

		}
		#endregion
		 /// <summary>
		 /// Starts as a fresh CCorners, so a paint before SetCorners shows whatever a default
		 /// instance returns.
		 /// </summary>
		 private CCorners m_corners = new CCorners();
		 /// <summary>
		 /// The graphics field and the cached size are overwritten on every DrawPicture call, and
		 /// the graphics is disposed at its end, so they hold nothing usable between paints.
		 /// </summary>
		 private Graphics g;
		 private int w;
		 private int h;

		#region Вспомогательные подпрограммы
		public CCorners GetCorners()
		{
			return(m_corners);
		}

		/// <summary>
		/// Only stores the reference and does not redraw; the control reads it again at its next
		/// Paint.
		/// </summary>
		public void SetCorners(CCorners m_value)
		{
			m_corners = m_value;
		}


		/// <summary>
		/// Draws an angle mark inside the box (x, y, w, h): a base along the bottom edge and an arm
		/// from the bottom-left corner to the top-right corner. For x=0, y=0, w=10, h=20 that is
		/// the base (0,20)-(10,20) and the arm (0,20)-(10,0).
		/// </summary>
		private void DrawCorner(Graphics m_g, Pen m_p, float m_x, float m_y, float m_w, float m_h)
		{
			m_g.DrawLine(m_p, m_x, m_y + m_h, m_x + m_w, m_y + m_h);

			m_g.DrawLine(m_p, m_x, m_y + m_h, m_x + m_w, m_y);
		}


		private void DrawPicture()
		{
			// A new Graphics is made on each call and disposed at the end of the method; the one
			// passed with the Paint event is not used.
			g = this.CreateGraphics();
			g.Clear(Color.White);
			w = this.Width;
			h = this.Height;

			Brush m_brush = new SolidBrush(Color.Black);
			Pen m_pen = new Pen(m_brush, 2);

			//Рисование куба
			//Первая сторона
			g.DrawLine(m_pen, w/10, h/6, w/2-w/10, h/6);

			g.DrawLine(m_pen, w/10, 5*(h/6), w/2-w/10, 5*(h/6));
			SizeF t_size = g.MeasureString("a", this.Font);

			// Puts the "a" label one text line above the top segment, clamped to 0 when the font
			// is taller than h/6.
			float ry = h/6 - t_size.Height;
			if ( ry < 0) ry = 0;
			RectangleF t_rect = new RectangleF(w/10, ry, w/10 + t_size.Width*2, ry + t_size.Height);
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Near;
			g.DrawString("a", this.Font, m_brush, t_rect, sf);
		
			ry = 5*(h/6) - t_size.Height;
			t_rect = new RectangleF(w/10, ry, w/10 + t_size.Width*2, ry + t_size.Height);

			// The rectangle for "b" is already built from the size of "a"; the new measure is only
			// read by later steps.
			t_size = g.MeasureString("b", this.Font);
			g.DrawString("b", this.Font, m_brush, t_rect, sf);

		
			int mid = w/4;
			// The slanted segment c runs from near the bottom, left of mid, to near the top, right
			// of mid. For 296x216: mid=74, w/15=19, giving (55,205) to (93,10).
			g.DrawLine(m_pen, mid-w/15, 19*h/20, mid+w/15, h/20);

			t_size = g.MeasureString("c", this.Font);
			
			ry = 5*h/6;
			if ( ry > h) ry = h;
			RectangleF c_rect = new RectangleF(mid - t_size.Width*2 - w/15, ry, mid + t_size.Width + w/15, ry + t_size.Height);
			g.DrawString("c", this.Font, m_brush, c_rect, sf);

			// All three digit labels are placed using the measured size of "1".
			t_size = g.MeasureString("1", this.Font);

			ry = h/6 - t_size.Height*1.5F;
			if (ry<0) ry = 0;
			t_rect = new RectangleF(mid - t_size.Width*2 + w/15, ry, mid - t_size.Width + w/15, ry + t_size.Height);
			g.DrawString("3", this.Font, m_brush, t_rect, sf);

			ry = h/6 + t_size.Height*0.5F;
			t_rect = new RectangleF(mid - t_size.Width*4 + w/15, ry, mid - t_size.Width*3 + w/15, ry + t_size.Height);
			g.DrawString("2", this.Font, m_brush, t_rect, sf);
			
			ry = 5*h/6 - t_size.Height*1.5F;
			t_rect = new RectangleF(mid - w/15, ry, mid + t_size.Width - w/15, ry + t_size.Height);
			g.DrawString("1", this.Font, m_brush, t_rect, sf);

			// The task text uses a font three units larger than the control font; it is disposed
			// with the other drawing objects at the end.
			Font t_font = new Font(this.Font.FontFamily, this.Font.Size+3);
			
			t_size = g.MeasureString("1", t_font);

			//Рисуем под+
			float rx = 6 * w/10;
			float ry1=0;

			float xx1 = 3 * w/10;
			float rry = ry1;
			t_rect = new RectangleF(rx, ry1, xx1, ry1);

			g.DrawString("a // b", t_font, m_brush, t_rect, sf);

			// rry is the running baseline of the task text and moves down one line of the larger
			// font for each row.
			rry += t_size.Height;
			
			Pen t_pen = new Pen(m_brush, 1);
			string t_string;
				
				// Only task numbers 1 to 4 draw a given-line. For any other value the separator
				// follows the header directly. In each case ry1 serves as a horizontal cursor,
				// moved right by the measured width of each drawn string.
				switch (m_corners.GetNumberOfTask())
				{
					case 1:
						DrawCorner(g, m_pen, rx, rry+ t_size.Width/3, t_size.Width, t_size.Height-2*t_size.Width/3);
						ry1 = rx + t_size.Width;
						t_rect = new RectangleF(ry1, rry, xx1, rry);
						t_string = String.Format("1 = {0}", m_corners.GetCorner_1());
						g.DrawString(t_string, t_font, m_brush, t_rect, sf);
						ry1 += g.MeasureString(t_string, t_font).Width;
						// A small circle is drawn just after the formatted value.
						g.DrawEllipse(t_pen, ry1, rry, t_size.Width/3, t_size.Width/3);
						rry += t_size.Height;
						break;
					case 2:
						// The row reads: angle mark, "1 = value", a second angle mark, then " 2".
						DrawCorner(g, m_pen, rx, rry+ t_size.Width/3, t_size.Width, t_size.Height-2*t_size.Width/3);
						ry1 = rx + t_size.Width;
						t_rect = new RectangleF(ry1, rry, xx1, rry);
						t_string = String.Format("1 = {0}", m_corners.GetKoefficient());
						g.DrawString(t_string, t_font, m_brush, t_rect, sf);
						
						ry1 += g.MeasureString(t_string, t_font).Width;
						float angle_x = ry1;
						ry1 = angle_x + t_size.Width;
						DrawCorner(g, m_pen, angle_x, rry+ t_size.Width/3, t_size.Width, t_size.Height-2*t_size.Width/3);
						t_rect = new RectangleF(ry1, rry, xx1, rry);
						g.DrawString(" 2", t_font, m_brush, t_rect, sf);

						rry += t_size.Height;
						break;
					case 3:
						// The row reads: angle mark, "1 - ", angle mark, " 2 = value", then the
						// small circle.
						DrawCorner(g, m_pen, rx, rry+ t_size.Width/3, t_size.Width, t_size.Height-2*t_size.Width/3);
						ry1 = rx + t_size.Width;
						t_rect = new RectangleF(ry1, rry, xx1, rry);
						t_string = String.Format("1 - ");
						g.DrawString(t_string, t_font, m_brush, t_rect, sf);

						ry1 += g.MeasureString(t_string, t_font).Width;
						angle_x = ry1;
						ry1 = angle_x + t_size.Width;
						DrawCorner(g, m_pen, angle_x, rry+ t_size.Width/3, t_size.Width, t_size.Height-2*t_size.Width/3);
						t_rect = new RectangleF(ry1, rry, xx1, rry);
						t_string = String.Format(" 2 = {0}", m_corners.GetAlpha());
						g.DrawString(t_string, t_font, m_brush, t_rect, sf);
						ry1 += g.MeasureString(t_string, t_font).Width;
						g.DrawEllipse(t_pen, ry1, rry, t_size.Width/3, t_size.Width/3);
						rry += t_size.Height;
				
						break;
					case 4:
						// The row reads: angle mark, "1 : ", angle mark, " 2 = value : value".
						DrawCorner(g, m_pen, rx, rry+ t_size.Width/3, t_size.Width, t_size.Height-2*t_size.Width/3);
						ry1 = rx + t_size.Width;
						t_rect = new RectangleF(ry1, rry, xx1, rry);
						t_string = String.Format("1 : ");
						g.DrawString(t_string, t_font, m_brush, t_rect, sf);
						ry1 += g.MeasureString(t_string, t_font).Width;
						angle_x = ry1;
						ry1 = angle_x + t_size.Width;
						DrawCorner(g, m_pen, angle_x, rry+ t_size.Width/3, t_size.Width, t_size.Height-2*t_size.Width/3);
						t_rect = new RectangleF(ry1, rry, xx1, rry);
						t_string = String.Format(" 2 = {0} : {1}", m_corners.GetChislit(), m_corners.GetZnamenat());
						g.DrawString(t_string, t_font, m_brush, t_rect, sf);
						rry += t_size.Height;

						break;
				}
				
				// The separator spans the full task column width, under the last row.
				g.DrawLine(m_pen, rx, rry, rx + xx1, rry);
				rry+= t_size.Height/2;
				ry1 = rx;
				t_string = "Найти:\t";
				t_rect = new RectangleF(ry1, rry, xx1, rry);
				g.DrawString(t_string, t_font, m_brush, t_rect, sf);
				ry1 += g.MeasureString(t_string, t_font).Width;
				
				DrawCorner(g, m_pen, ry1, rry + t_size.Width/3, t_size.Width, t_size.Height-2*t_size.Width/3);
				ry1 += t_size.Height;
				t_rect = new RectangleF(ry1, rry, xx1, rry);
				// Task 1 asks for angles 2 and 3; every other task number asks for angles 1 and 2.
				if (m_corners.GetNumberOfTask()==1)
					t_string = String.Format("2,");
				else t_string = String.Format("1,");
				g.DrawString(t_string, t_font, m_brush, t_rect, sf);
				ry1 += g.MeasureString(t_string, t_font).Width;
				DrawCorner(g, m_pen, ry1, rry + t_size.Width/3, t_size.Width, t_size.Height-2*t_size.Width/3);
				ry1 += t_size.Height;
				t_rect = new RectangleF(ry1 , rry, xx1, rry);
				if (m_corners.GetNumberOfTask()==1)
					g.DrawString(String.Format("3"), t_font, m_brush, t_rect, sf);
				else g.DrawString("2", t_font, m_brush, t_rect, sf);

				//Освобождение графических средств
				t_font.Dispose();
				// Releases every pen, brush, font, format and graphics object this method created.
				m_pen.Dispose();
				t_pen.Dispose();
				m_brush.Dispose();
				sf.Dispose();
				g.Dispose();

		}

		#endregion

		/// <summary>
		/// Redraws the whole card on each paint.
		/// </summary>
		private void FParallPryam_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			DrawPicture();
		}
	}
}
