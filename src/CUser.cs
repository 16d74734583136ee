using System;
using System.Windows.Forms;

namespace ParallelPryam
{
    /// <summary>
    /// One pupil: a 4 x 4 grid of tasks and results, indexed [exercise - 1, task - 1].
    /// </summary>
    public class CUser
    {
        private CCorners[,] arrCorners = new CCorners[4, 4]; //массив углов
        private bool[,] arrResult = new bool[4, 4]; //массив результатов
        //0 - нужно еще делать, 1 - задача сделана
        private string str_name; //имя пользователя
        private double
            n_AllNumbers, //количество задач в работе(всегда = 16)
            n_SolvedNumbers; //количество выполненных задач --> можно подсчитать оценку
        private int
            FirstNonSolved_Upr, //Первая нерешенная задача --> можно сразу продолжить работу
            FirstNonSolved_Task;

        //конструктор
        public CUser()
        {
            //по умолчанию делаем все задачи --> 16 задач + все нули
            ClearResult();
        }

        //получение номера первого нерешенного упражнения
        public int GetFirstNonSolved_Upr() { return FirstNonSolved_Upr; }
        //получение номера первой нерешенной задачи
        public int GetFirstNonSolved_Task() { return FirstNonSolved_Task; }

        //поиск первой нерешенной задачи
        public void FindFirstNonSolved()
        {
            // Scans exercise by exercise, then task within each exercise. If every task is solved,
            // both fields keep their previous values.
            int i, j;
            for (i = 0; i < 4; i++)
            {
                for (j = 0; j < 4; j++)
                {
                    if (arrResult[i, j] == false)
                    {
                        FirstNonSolved_Upr = i + 1;
                        FirstNonSolved_Task = j + 1;
                        return;
                    }
                }
            }
        }

        //получение количества задач
        public int Count() { return (int)n_AllNumbers; }
        //получение количества решенных задач
        public int SolvedCount() { return (int)n_SolvedNumbers; }
        //получение количества нерешенных задач
        public int NonSolvedCount() { return (int)(n_AllNumbers - n_SolvedNumbers); }

        //вычислить количество выполненных(решенных) задач
        public void CountRes()
        {
            int i, j;
            double n_temp = 0;

            for (i = 0; i < 4; i++)
            {
                for (j = 0; j < 4; j++)
                {
                    if (arrResult[i, j] == true)
                        n_temp += 1;
                }
            }
            n_SolvedNumbers = n_temp;
        }

        //вычислить оценку по следующим критериям:
        //	•> 90%  верных ответов - "5",
        //	•>75-89 % верных ответов - "4",
        //	•>50-74% – "3",
        //	•менее 50% верных ответов - "плохо".
        public int Mark()
        {
            // With 16 tasks: 15 solved is 0.9375 and gives 5, 14 and 12 (exactly 0.75) give 4,
            // 11 and 8 (exactly 0.5) give 3, 7 gives 2.
            double n_percent = n_SolvedNumbers / n_AllNumbers;
            if (n_percent > 0.90)
                return 5;
            if (n_percent >= 0.75)
                return 4;
            if (n_percent >= 0.50)
                return 3;
            return 2;
        }

        //получение результата для текущего упражнения и задачи
        public bool GetResult(int n_Upr, int n_Task)
        {
            // An index outside 1..4 counts as unsolved rather than throwing.
            if (n_Upr >= 1 && n_Upr <= 4 && n_Task >= 1 && n_Task <= 4)
                return arrResult[n_Upr - 1, n_Task - 1];
            else
                return false;
        }

        //установить результат для текущего упражнения и задачи
        public void SetResult(int n_Upr, int n_Task, bool b_Result)
        {
            if (n_Upr >= 1 && n_Upr <= 4 && n_Task >= 1 && n_Task <= 4)
                arrResult[n_Upr - 1, n_Task - 1] = b_Result;
        }

        //получение объекта "Углы" для текущего упражнения и задачи
        public CCorners GetCorners(int n_Upr, int n_Task)
        {
            // An index outside 1..4 returns null.
            if (n_Upr >= 1 && n_Upr <= 4 && n_Task >= 1 && n_Task <= 4)
                return arrCorners[n_Upr - 1, n_Task - 1];
            else
                return null;
        }

        //установка объекта "Углы" для текущего упражнения и задачи
        public void SetCorners(int n_Upr, int n_Task, CCorners m_Corners)
        {
            if (n_Upr >= 1 && n_Upr <= 4 && n_Task >= 1 && n_Task <= 4)
                arrCorners[n_Upr - 1, n_Task - 1] = m_Corners;
        }

        //очистить результаты
        public void ClearResult()
        {
            int i, j;
            // The total is fixed at 16, so Mark never divides by zero.
            n_AllNumbers = 16;
            n_SolvedNumbers = 0;
            for (i = 0; i < 4; i++)
            {
                for (j = 0; j < 4; j++)
                {
                    arrResult[i, j] = false; //все пусты
                }
            }
        }

        //проверка: встречается ли уже такой угол ?
        private bool InArray(int n_i, int n_j)
        {
            // Compares only the first angle against the rows above in the same column. It depends
            // on those rows already being filled, which the row-by-row order of CreateCorners
            // ensures.
            int h;
            for (h = 0; h < n_i; h++)
            {
                if (arrCorners[h, n_j].GetCorner_1() == arrCorners[n_i, n_j].GetCorner_1())
                    return true;
            }
            return false;
        }

        //проверка: встречается ли уже такой угол ?
        private bool InArray(CCorners m_Corner, int n_j)
        {
            // Checks all four rows of the column, including the cell about to be replaced, so
            // every cell in the column must already hold an object. Because of this, a new angle
            // also differs from the one it replaces.
            int h;
            for (h = 0; h < 4; h++)
            {
                if (arrCorners[h, n_j].GetCorner_1() == m_Corner.GetCorner_1())
                    return true;
            }
            return false;
        }

        //создать новый угол для текущего упражнения и задачи
        public void CreateNewCorner(int n_Upr, int n_Task)
        {
            var obj_C = new CCorners();
            // The task number picks the generator, so each column holds one kind of task.
            switch (n_Task)
            {
                case 1:
                    do
                    {
                        obj_C.GenerateTask_1();
                    } while (InArray(obj_C, n_Task - 1));
                    arrCorners[n_Upr - 1, n_Task - 1] = obj_C;
                    break;
                case 2:
                    do
                    {
                        obj_C.GenerateTask_2();
                    } while (InArray(obj_C, n_Task - 1));
                    arrCorners[n_Upr - 1, n_Task - 1] = obj_C;
                    break;
                case 3:
                    do
                    {
                        obj_C.GenerateTask_3();
                    } while (InArray(obj_C, n_Task - 1));
                    arrCorners[n_Upr - 1, n_Task - 1] = obj_C;
                    break;
                case 4:
                    do
                    {
                        obj_C.GenerateTask_4();
                    } while (InArray(obj_C, n_Task - 1));
                    arrCorners[n_Upr - 1, n_Task - 1] = obj_C;
                    break;
            }
        }

        //создать матрицу углов
        public void CreateCorners()
        {
            int i, j;

            // Rows must be filled top to bottom because InArray(i, j) reads rows 0..i-1.
            for (i = 0; i < 4; i++)
            {
                for (j = 0; j < 4; j++)
                {
                    arrCorners[i, j] = new CCorners();

                    switch (j + 1)
                    {
                        case 1:
                            do
                            {
                                arrCorners[i, j].GenerateTask_1();
                            } while (InArray(i, j));
                            break;
                        case 2:
                            do
                            {
                                arrCorners[i, j].GenerateTask_2();
                            } while (InArray(i, j));
                            break;
                        case 3:
                            do
                            {
                                arrCorners[i, j].GenerateTask_3();
                            } while (InArray(i, j));
                            break;
                        case 4:
                            do
                            {
                                arrCorners[i, j].GenerateTask_4();
                            } while (InArray(i, j));
                            break;
                    }
                }
            }
        }

        public void SetName(string str_value)
        {
            str_name = str_value;
        }

        public string GetName()
        {
            return str_name;
        }

        public void EnterName()
        {
            FName obj_F = new FName();

            // Centres the dialog on the primary screen's working area. The form applies this
            // position in its Load handler.
            int n_w = Screen.PrimaryScreen.WorkingArea.Width;
            int n_h = Screen.PrimaryScreen.WorkingArea.Height;
            obj_F.SetTop(n_h / 2 - (obj_F.ClientSize.Height / 2));
            obj_F.SetLeft(n_w / 2 - (obj_F.ClientSize.Width / 2));
            // Cancel or an empty or blank name both fall back to the default name.
            if (obj_F.ShowDialog() == DialogResult.OK) //выполняем динамически вызываемую форму для ввода имени
            {
                if (obj_F.GetText().Trim() == "")
                    str_name = "Безымянный";
                else
                    str_name = obj_F.GetText().Trim();
            }
            else
                str_name = "Безымянный";
            obj_F.Dispose();
        }

        //вернуть true, если все задачи решены верно
        public bool AllRight()
        {
            int i, j;
            bool b_Temp = true;

            for (i = 0; i < 4; i++)
            {
                for (j = 0; j < 4; j++)
                {
                    if (arrResult[i, j] == false)
                        b_Temp = false;
                }
            }
            return b_Temp;
        }
    }
}
