/*
 * Holds one generated angle task: an angle, its supplement to 180, the ratio of the two as a
 * double and as a reduced fraction, and their difference. GenerateTask derives all of these from
 * one angle. The four GenerateTask_N methods draw random angles from 90 to 179 and differ only in
 * which results they accept. The setters write single fields, so they can leave the values out of
 * step with each other.
 */
using System;

namespace ParallelPryam
{

    public class CCorners    //класс "Углы"
    {
        private int n_Corner_1,
            n_Corner_2,
            n_Corner_3,
            n_Chislit, //числитель
            n_Znamenat, //знаменатель
            n_NumberOfTask;
        /// <summary>
        /// Ratio of the first corner to the second, which is a whole number only when the first is
        /// a multiple of the second.
        /// </summary>
        private double n_K;
        private int n_alpha;

        public CCorners()
        {
        }

        public int GetNumberOfTask()
        {
            return n_NumberOfTask;
        }

        public void SetNumberOfTask(int n_value)
        {
            n_NumberOfTask = n_value;
        }

        public int GetCorner_1()
        {
            return n_Corner_1;
        }

        public void SetCorner_1(int n_value)
        {
            n_Corner_1 = n_value;
        }

        public int GetCorner_2()
        {
            return n_Corner_2;
        }

        public void SetCorner_2(int n_value)
        {
            n_Corner_2 = n_value;
        }

        public int GetCorner_3()
        {
            return n_Corner_3;
        }

        public void SetCorner_3(int n_value)
        {
            n_Corner_3 = n_value;
        }

        public double GetKoefficient()
        {
            return n_K;
        }

        /// <summary>
        /// The parameter is an int, so this setter can only give the ratio whole values.
        /// </summary>
        public void SetKoefficient(int n_value)
        {
            n_K = n_value;
        }

        public int GetAlpha()
        {
            return n_alpha;
        }

        public void SetAlpha(int n_value)
        {
            n_alpha = n_value;
        }

        public int GetChislit()
        {
            return n_Chislit;
        }

        public void SetChislit(int n_value)
        {
            n_Chislit = n_value;
        }

        public int GetZnamenat()
        {
            return n_Znamenat;
        }

        public void SetZnamenat(int n_value)
        {
            n_Znamenat = n_value;
        }

        /// <summary>
        /// Values outside 1 to 179 leave every field unchanged. For 120 the result is corners 120,
        /// 60 and 120, ratio 2.0, alpha 60 and fraction 2/1.
        /// </summary>
        public void GenerateTask(int n_value)
        {
            int i, j, k;
            if (n_value > 0 && n_value < 180) //если задан корректный угол
            {
                n_Corner_1 = n_value;
                n_Corner_2 = 180 - n_Corner_1;
                n_K = (double)n_Corner_1 / n_Corner_2;
                n_Corner_3 = n_Corner_1;
                n_alpha = n_Corner_1 - n_Corner_2;
                i = n_Corner_1;
                j = n_Corner_2;
                if ((i + j) != 0)
                {
                    // Each k divides both parts for as long as it can, so the fraction ends in
                    // lowest terms: 120/60 becomes 2/1, 156/24 becomes 13/2. The sum starts at 180
                    // and each step divides both parts by a common k, so it stays a divisor of 180
                    // and the loop ends after one pass.
                    do
                    {
                        for (k = 2; k < 90; k++)
                        {
                            while (i % k == 0 && j % k == 0)
                                //если числитель и знаменатель дробей имеют общие делители - сокращаем
                            {
                                i /= k;
                                j /= k;
                            }
                        }
                    } while ((180 % (i + j)) != 0);
                }
                n_Chislit = i;
                n_Znamenat = j;
            }
        }

        public void GenerateTask_1()
        {
            var obj_rnd = new System.Random();
            // Next(90) returns 0 to 89, so the angle falls in 90 to 179 and the second corner in 1
            // to 90.
            int n_r = obj_rnd.Next(90) + 90; //выбираем внутренний угол пирамиды
            GenerateTask(n_r);
        }

        public void GenerateTask_2()
        {
            var obj_rnd = new System.Random();
            // Starting at 0.1 forces at least one pass. Draws repeat until the ratio is whole: 150
            // gives 150/30 = 5 and is kept, while 100 gives 1.25 and is drawn again.
            n_K = 0.1;
            while ((n_K % 1) != 0)
            {
                int n_r = obj_rnd.Next(90) + 90; //выбираем внутренний угол пирамиды
                GenerateTask(n_r);
            }
        }

        public void GenerateTask_3()
        {
            var obj_rnd = new System.Random();
            int n_r = obj_rnd.Next(90) + 90;
            GenerateTask(n_r); //выбираем внутренний угол пирамиды
        }

        public void GenerateTask_4()
        {
            var obj_rnd = new System.Random();
            int n_r = obj_rnd.Next(90) + 90; //выбираем внутренний угол пирамиды
            GenerateTask(n_r);
            // Redraws until the fraction has actually been reduced: 97 gives 97/83 with no common
            // factor and is drawn again, while 100 reduces to 5/4 and is kept.
            while (n_Chislit == n_Corner_1 || n_Znamenat == n_Corner_2 || n_Chislit == 0 || n_Znamenat == 0)
            {
                n_r = obj_rnd.Next(90) + 90;
                GenerateTask(n_r);
            }
        }
    }
}
