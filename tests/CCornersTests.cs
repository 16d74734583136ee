/*
 * Checks CCorners.GenerateTask: the first angle fixes every other field, a value outside 1..179
 * changes nothing, and the ratio of the two angles is reduced to lowest terms.
 */
using Xunit;

namespace ParallelPryam.Tests
{
	public class CCornersTests
	{
		[Fact]
		public void GenerateTask_FillsEveryFieldFromTheFirstAngle()
		{
			var obj_C = new CCorners();
			// From 120: corner 2 is 180 − 120 = 60, the ratio is 120 / 60 = 2, corner 3 equals
			// corner 1 and alpha equals corner 2.
			obj_C.GenerateTask(120);
			Assert.Equal(120, obj_C.GetCorner_1());
			Assert.Equal(60, obj_C.GetCorner_2());
			Assert.Equal(2.0, obj_C.GetKoefficient());
			Assert.Equal(120, obj_C.GetCorner_3());
			Assert.Equal(60, obj_C.GetAlpha());
		}

		/// <summary>
		/// Snapshots all seven getters, so one Equal compares the whole state.
		/// </summary>
		private static double[] Fields(CCorners obj_C)
		{
			return new double[] { obj_C.GetCorner_1(), obj_C.GetCorner_2(), obj_C.GetKoefficient(),
				obj_C.GetCorner_3(), obj_C.GetAlpha(), obj_C.GetChislit(), obj_C.GetZnamenat() };
		}

		[Fact]
		public void GenerateTask_OutsideOneTo179_LeavesEveryField()
		{
			var obj_C = new CCorners();
			obj_C.GenerateTask(135);
			double[] arr_Before = Fields(obj_C);
			obj_C.GenerateTask(0);
			Assert.Equal(arr_Before, Fields(obj_C));
			obj_C.GenerateTask(180);
			Assert.Equal(arr_Before, Fields(obj_C));
		}

		/// <summary>
		/// 156 gives 180 − 156 = 24, and 156 / 24 reduced by 12 is 13 / 2.
		/// </summary>
		[Theory]
		[InlineData(120, 2, 1)]
		[InlineData(156, 13, 2)]
		public void GenerateTask_RatioInLowestTerms(int n_value, int n_Chislit, int n_Znamenat)
		{
			var obj_C = new CCorners();
			obj_C.GenerateTask(n_value);
			Assert.Equal(n_Chislit, obj_C.GetChislit());
			Assert.Equal(n_Znamenat, obj_C.GetZnamenat());
		}
	}
}
