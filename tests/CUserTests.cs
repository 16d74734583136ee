/*
 * Checks CUser in three areas: the 4 x 4 grid of corners that CreateCorners builds, the mark for a
 * given number of solved tasks, and the search for the first unsolved task. Solved marks the first
 * n_Count tasks exercise by exercise, then calls CountRes before any assertion reads the counts.
 */
using Xunit;

namespace ParallelPryam.Tests
{
	public class CUserTests
	{
		private static CUser Solved(int n_Count)
		{
			var obj_U = new CUser();
			for (int i = 0; i < n_Count; i++)
				obj_U.SetResult(i / 4 + 1, i % 4 + 1, true);
			obj_U.CountRes();
			return obj_U;
		}

		[Fact]
		public void CreateCorners_FillsEachColumnWithItsKindOfTask()
		{
			var obj_U = new CUser();
			obj_U.CreateCorners();
			for (int n_Task = 1; n_Task <= 4; n_Task++)
			{
				var obj_Seen = new System.Collections.Generic.HashSet<int>();
				for (int n_Upr = 1; n_Upr <= 4; n_Upr++)
				{
					CCorners obj_C = obj_U.GetCorners(n_Upr, n_Task);
					Assert.InRange(obj_C.GetCorner_1(), 90, 179);
					// Add returns false on a repeat, so within each task column the four exercises
					// must have different first angles.
					Assert.True(obj_Seen.Add(obj_C.GetCorner_1()));
					if (n_Task == 2)
						Assert.Equal(0, obj_C.GetKoefficient() % 1);
					if (n_Task == 4)
					{
						// Equal cross products mean chislit / znamenat equals corner 1 / corner 2.
						// Since both terms are strictly smaller, the fraction was reduced.
						Assert.Equal(obj_C.GetCorner_1() * obj_C.GetZnamenat(), obj_C.GetCorner_2() * obj_C.GetChislit());
						Assert.True(obj_C.GetChislit() < obj_C.GetCorner_1() && obj_C.GetZnamenat() < obj_C.GetCorner_2());
					}
				}
			}
		}

		[Fact]
		public void Mark_AtItsLimits()
		{
			// Each pair is a solved count and its mark, taken at the band edges: 15 gives 5, 14
			// and 12 give 4, 11 and 8 give 3, and 7 gives 2.
			int[,] arr_Marks = { { 15, 5 }, { 14, 4 }, { 12, 4 }, { 11, 3 }, { 8, 3 }, { 7, 2 } };
			for (int i = 0; i < arr_Marks.GetLength(0); i++)
				Assert.Equal(arr_Marks[i, 1], Solved(arr_Marks[i, 0]).Mark());
		}

		/// <summary>
		/// One solved task leaves task 2 of exercise 1 first; four solved fill exercise 1, so the
		/// search moves to exercise 2, task 1.
		/// </summary>
		[Theory]
		[InlineData(1, 1, 2)]
		[InlineData(4, 2, 1)]
		public void FindFirstNonSolved_ScansExerciseByExercise(int n_Solved, int n_Upr, int n_Task)
		{
			CUser obj_U = Solved(n_Solved);
			obj_U.FindFirstNonSolved();
			Assert.Equal(n_Upr, obj_U.GetFirstNonSolved_Upr());
			Assert.Equal(n_Task, obj_U.GetFirstNonSolved_Task());
		}
	}
}
