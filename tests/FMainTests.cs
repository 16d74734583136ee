/*
 * Drives FMain through its real handlers while a timer answers each modal dialog. Start shows the
 * form so Load asks for the name. Check fills both boxes and clicks the button inside Answering,
 * which returns the text of every dialog in the order the timer closed them. Shown reads the
 * corners from the figure control. CheckRight picks corners 2 and 3 for task 1 and corners 1 and 2
 * otherwise, matching the form's comparison, so it always answers correctly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ParallelPryam.Tests
{
	/// <summary>
	/// Drives the main window as the pupil does; a timer answers every modal dialog.
	/// </summary>
	public class FMainTests
	{
		/// <summary>
		/// Runs act while a timer gives FName the name and OK and closes FResult and the
		/// MessageBox; returns FResult's texts and the MessageBox's caption in order.
		/// </summary>
		private static List<string> Answering(string str_Name, Action act)
		{
			var obj_Texts = new List<string>();
			// This Windows Forms timer ticks through the message loop that a modal dialog runs, so
			// it can act while act is blocked in ShowDialog.
			var obj_Timer = new Timer();
			obj_Timer.Interval = 20;
			obj_Timer.Tick += (s, e) =>
			{
				// ToList copies the list first, because closing a form changes
				// Application.OpenForms during the loop.
				foreach (Form obj_F in Application.OpenForms.Cast<Form>().ToList())
				{
					if (obj_F is FName)
					{
						obj_F.Controls["txtName"].Text = str_Name;
						((Button)obj_F.Controls["btnOK"]).PerformClick();
					}
					else if (!(obj_F is FMain))
					{
						// FResult adds its result label; any other window besides the main form
						// adds its caption.
						obj_Texts.Add(obj_F is FResult ? obj_F.Controls["lblRes"].Text : obj_F.Text);
						obj_F.Close();
					}
				}
			};
			obj_Timer.Start();
			try { act(); }
			finally { obj_Timer.Dispose(); }
			return obj_Texts;
		}

		private static FMain Start(string str_Name)
		{
			var obj_F = new FMain();
			// Show raises Load, whose name dialog the timer answers; DoEvents then handles the
			// messages still pending.
			Answering(str_Name, () => { obj_F.Show(); Application.DoEvents(); });
			return obj_F;
		}

		private static CCorners Shown(FMain obj_F)
		{
			return ((FParallPryam)obj_F.Controls["fParallPryam1"]).GetCorners();
		}

		private static List<string> Check(FMain obj_F, string str_1, string str_2)
		{
			obj_F.Controls["txtCorner1"].Text = str_1;
			obj_F.Controls["txtCorner2"].Text = str_2;
			// No name dialog appears during a check, so the name passed here is never used.
			return Answering("", () => ((Button)obj_F.Controls["btnCheck"]).PerformClick());
		}

		private static List<string> CheckRight(FMain obj_F)
		{
			CCorners obj_C = Shown(obj_F);
			if (obj_C.GetNumberOfTask() == 1)
				return Check(obj_F, obj_C.GetCorner_2().ToString(), obj_C.GetCorner_3().ToString());
			return Check(obj_F, obj_C.GetCorner_1().ToString(), obj_C.GetCorner_2().ToString());
		}

		[Theory]
		[InlineData("Иван", "Иван")]
		[InlineData("  ", "Безымянный")]
		public void Start_AsksTheNameAndShowsTheFirstTask(string str_Typed, string str_Name)
		{
			using (FMain obj_F = Start(str_Typed))
			{
				Assert.Equal(str_Name + ": упражнение 1, задача 1", obj_F.Controls["lblInfo"].Text);
				Assert.Equal(1, Shown(obj_F).GetNumberOfTask());
				Assert.Equal(2, ((ucCorners)obj_F.Controls["ucCorners1"]).GetNum());
				Assert.Equal(3, ((ucCorners)obj_F.Controls["ucCorners2"]).GetNum());
				Assert.Equal("Решено 0 из 16, осталось 16, оценка 2", obj_F.Controls["lblProgress"].Text);
			}
		}

		[Fact]
		public void RightAnswer_IsRecordedAndTheNextTaskShown()
		{
			using (FMain obj_F = Start("Иван"))
			{
				Assert.Equal(new[] { "Правильно" }, CheckRight(obj_F));
				Assert.Equal("Иван: упражнение 1, задача 2", obj_F.Controls["lblInfo"].Text);
				Assert.Equal(2, Shown(obj_F).GetNumberOfTask());
				Assert.Equal("", obj_F.Controls["txtCorner1"].Text);
				Assert.Equal("Решено 1 из 16, осталось 15, оценка 2", obj_F.Controls["lblProgress"].Text);
			}
		}

		[Fact]
		public void WrongAnswer_KeepsTheTaskWithANewAngle()
		{
			using (FMain obj_F = Start("Иван"))
			{
				int n_Old = Shown(obj_F).GetCorner_1();
				Assert.Equal(new[] { "Ошибка" }, Check(obj_F, "1", "1"));
				Assert.Equal("Иван: упражнение 1, задача 1", obj_F.Controls["lblInfo"].Text);
				Assert.Equal(1, Shown(obj_F).GetNumberOfTask());
				// The same task stays on screen, but with a new first angle.
				Assert.NotEqual(n_Old, Shown(obj_F).GetCorner_1());
				Assert.Equal("Решено 0 из 16, осталось 16, оценка 2", obj_F.Controls["lblProgress"].Text);
			}
		}

		[Fact]
		public void EmptyBox_OnlyShowsAMessage()
		{
			using (FMain obj_F = Start("Иван"))
			{
				CCorners obj_C = Shown(obj_F);
				Assert.Equal(new[] { "Проверка" }, Check(obj_F, "", obj_C.GetCorner_3().ToString()));
				// Same reference and unchanged box text show that bad input regenerated nothing.
				Assert.Same(obj_C, Shown(obj_F));
				Assert.Equal(obj_C.GetCorner_3().ToString(), obj_F.Controls["txtCorner2"].Text);
				Assert.Equal("Решено 0 из 16, осталось 16, оценка 2", obj_F.Controls["lblProgress"].Text);
			}
		}

		[Fact]
		public void LastRightAnswer_ShowsAllSolved()
		{
			using (FMain obj_F = Start("Иван"))
			{
				// Fifteen right answers each move on to the next unsolved task; the sixteenth
				// brings both final dialogs.
				for (int i = 1; i < 16; i++)
					CheckRight(obj_F);
				Assert.Equal(new[] { "Правильно", "Все решено" }, CheckRight(obj_F));
				Assert.False(obj_F.Controls["btnCheck"].Enabled);
				Assert.Equal("Решено 16 из 16, осталось 0, оценка 5", obj_F.Controls["lblProgress"].Text);
			}
		}
	}
}
