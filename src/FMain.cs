/*
 * Runs the parallel-lines angle exercise. On load it asks CUser for the pupil's name and corners,
 * then shows the first unsolved task and the progress line. Each click of "Проверить" parses both
 * boxes as integers and compares them with the task's corners: corners 2 and 3 for task 1, corners
 * 1 and 2 for the other tasks. A right answer is recorded and the next unsolved task is shown; a
 * wrong one regenerates the same task. n_Upr and n_Task hold the task on screen and are set only
 * by ShowTask, and both the check and the regeneration read them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ParallelPryam
{
	/// <summary>
	/// The main window: the figure with the task's condition, a box for each angle to find and
	/// the "Проверить" button. It owns the pupil and shows one task of the 4 x 4 grid at a time.
	/// </summary>
	public class FMain : System.Windows.Forms.Form
	{
		private ParallelPryam.FParallPryam fParallPryam1;
		private ParallelPryam.ucCorners ucCorners1;
		private System.Windows.Forms.TextBox txtCorner1;
		private ParallelPryam.ucCorners ucCorners2;
		private System.Windows.Forms.TextBox txtCorner2;
		private System.Windows.Forms.Button btnCheck;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblProgress;
		private System.ComponentModel.Container components = null;

		public FMain()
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

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.fParallPryam1 = new ParallelPryam.FParallPryam();
			this.ucCorners1 = new ParallelPryam.ucCorners();
			this.txtCorner1 = new System.Windows.Forms.TextBox();
			this.ucCorners2 = new ParallelPryam.ucCorners();
			this.txtCorner2 = new System.Windows.Forms.TextBox();
			this.btnCheck = new System.Windows.Forms.Button();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblProgress = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// fParallPryam1
			// 
			this.fParallPryam1.Location = new System.Drawing.Point(8, 8);
			this.fParallPryam1.Name = "fParallPryam1";
			this.fParallPryam1.Size = new System.Drawing.Size(464, 216);
			this.fParallPryam1.TabIndex = 0;
			// 
			// ucCorners1
			// 
			this.ucCorners1.Location = new System.Drawing.Point(8, 236);
			this.ucCorners1.Name = "ucCorners1";
			this.ucCorners1.Size = new System.Drawing.Size(32, 24);
			this.ucCorners1.TabIndex = 1;
			// 
			// txtCorner1
			// 
			this.txtCorner1.Location = new System.Drawing.Point(40, 236);
			this.txtCorner1.Name = "txtCorner1";
			this.txtCorner1.Size = new System.Drawing.Size(80, 20);
			this.txtCorner1.TabIndex = 2;
			this.txtCorner1.Text = "";
			// 
			// ucCorners2
			// 
			this.ucCorners2.Location = new System.Drawing.Point(136, 236);
			this.ucCorners2.Name = "ucCorners2";
			this.ucCorners2.Size = new System.Drawing.Size(32, 24);
			this.ucCorners2.TabIndex = 3;
			// 
			// txtCorner2
			// 
			this.txtCorner2.Location = new System.Drawing.Point(168, 236);
			this.txtCorner2.Name = "txtCorner2";
			this.txtCorner2.Size = new System.Drawing.Size(80, 20);
			this.txtCorner2.TabIndex = 4;
			this.txtCorner2.Text = "";
			// 
			// btnCheck
			// 
			this.btnCheck.Location = new System.Drawing.Point(272, 232);
			this.btnCheck.Name = "btnCheck";
			this.btnCheck.Size = new System.Drawing.Size(96, 28);
			this.btnCheck.TabIndex = 5;
			this.btnCheck.Text = "Проверить";
			this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(8, 272);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(464, 20);
			this.lblInfo.TabIndex = 6;
			// 
			// lblProgress
			// 
			this.lblProgress.Location = new System.Drawing.Point(8, 296);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(464, 20);
			this.lblProgress.TabIndex = 7;
			// 
			// FMain
			// 
			this.AcceptButton = this.btnCheck;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(480, 324);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.fParallPryam1,
																		  this.ucCorners1,
																		  this.txtCorner1,
																		  this.ucCorners2,
																		  this.txtCorner2,
																		  this.btnCheck,
																		  this.lblInfo,
																		  this.lblProgress});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FMain";
			this.Text = "Параллельные прямые";
			this.Load += new System.EventHandler(this.FMain_Load);
			this.ResumeLayout(false);

		}
		#endregion

		[STAThread]
		static void Main()
		{
			Application.Run(new FMain());
		}

		#region Описание функций-членов
		/// <summary>
		/// Holds all of the pupil's state (name, corners per task, results); the form only reads
		/// and updates it through calls.
		/// </summary>
		private CUser m_user = new CUser();
		/// <summary>
		/// The exercise and the task now on the screen, 1..4 each.
		/// </summary>
		int n_Upr;
		int n_Task;

		private void ShowTask(int n_UprValue, int n_TaskValue)
		{
			// ShowTask must run before any check, because btnCheck_Click reads the pair it stores
			// here.
			n_Upr = n_UprValue;
			n_Task = n_TaskValue;
			CCorners m_corners = m_user.GetCorners(n_Upr, n_Task);
			m_corners.SetNumberOfTask(n_Task);
			fParallPryam1.SetCorners(m_corners);
			// The labels name the angles of the "Найти" row: 2 and 3 for task 1, else 1 and 2.
			if (n_Task == 1)
			{
				ucCorners1.SetNum(2);
				ucCorners2.SetNum(3);
			}
			else
			{
				ucCorners1.SetNum(1);
				ucCorners2.SetNum(2);
			}
			// Clearing the boxes keeps the previous answer from carrying over into the new or
			// regenerated task.
			txtCorner1.Text = "";
			txtCorner2.Text = "";
			lblInfo.Text = String.Format("{0}: упражнение {1}, задача {2}", m_user.GetName(), n_Upr, n_Task);
			// SetCorners and SetNum do not repaint by themselves.
			this.Invalidate(true);
		}

		private void SetProgress()
		{
			// Counts come from CUser; at the start the tests expect "Решено 0 из 16, осталось 16,
			// оценка 2".
			lblProgress.Text = String.Format("Решено {0} из {1}, осталось {2}, оценка {3}",
				m_user.SolvedCount(), m_user.Count(), m_user.NonSolvedCount(), m_user.Mark());
		}

		/// <summary>
		/// Shows FResult over the middle of this window: 1 right, 2 wrong, 3 all solved.
		/// </summary>
		private void ShowResult(int n_Situation)
		{
			FResult obj_F = new FResult();
			obj_F.SetSituation(n_Situation);
			// Centres the dialog: with Top 100, Height 350 and a dialog Height of 150, top = 100 +
			// 175 − 75 = 200.
			obj_F.SetTop(this.Top + this.Height / 2 - obj_F.Height / 2);
			obj_F.SetLeft(this.Left + this.Width / 2 - obj_F.Width / 2);
			obj_F.ShowDialog();
			// A form closed after ShowDialog is not disposed, so it is disposed here.
			obj_F.Dispose();
		}

		private void ShowFirstNonSolved()
		{
			// Must run before the two getters, which return the position this call finds.
			m_user.FindFirstNonSolved();
			ShowTask(m_user.GetFirstNonSolved_Upr(), m_user.GetFirstNonSolved_Task());
		}
		#endregion

		private void FMain_Load(object sender, System.EventArgs e)
		{
			// Order matters: ShowTask puts the name into lblInfo and reads the corners, so both
			// must exist before it runs.
			m_user.EnterName();
			m_user.CreateCorners();
			ShowFirstNonSolved();
			SetProgress();
		}

		private void btnCheck_Click(object sender, System.EventArgs e)
		{
			int n_1, n_2;
			// Either parse failing leaves the task, the boxes and the progress unchanged. The ||
			// stops early, so with "" in box 1 box 2 is never parsed.
			if (!Int32.TryParse(txtCorner1.Text, out n_1) || !Int32.TryParse(txtCorner2.Text, out n_2))
			{
				MessageBox.Show("Введите оба угла целыми числами", "Проверка");
				return;
			}
			CCorners m_corners = m_user.GetCorners(n_Upr, n_Task);
			bool b_Right;
			if (n_Task == 1)
				b_Right = n_1 == m_corners.GetCorner_2() && n_2 == m_corners.GetCorner_3();
			else
				b_Right = n_1 == m_corners.GetCorner_1() && n_2 == m_corners.GetCorner_2();
			if (b_Right)
			{
				m_user.SetResult(n_Upr, n_Task, true);
				// Recounts right after SetResult so AllRight and SetProgress below see the new
				// solution.
				m_user.CountRes();
				ShowResult(1);
				if (m_user.AllRight())
				{
					// After the last task the pupil gets two dialogs, "right" and then "all
					// solved", and checking is switched off instead of showing another task.
					ShowResult(3);
					btnCheck.Enabled = false;
				}
				else
					ShowFirstNonSolved();
			}
			else
			{
				ShowResult(2);
				// A wrong answer gets new corners for the same task, so retrying with the same
				// numbers is checked against the new angle; the progress line does not change.
				m_user.CreateNewCorner(n_Upr, n_Task);
				ShowTask(n_Upr, n_Task);
			}
			SetProgress();
		}
	}
}
