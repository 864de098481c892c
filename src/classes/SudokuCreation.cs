/*
 * Builds a solved 9×9 sudoku in a dictionary keyed by cell name and shuffles it with moves that
 * keep rows, columns and 3×3 blocks complete. It then paints the grid into TextBoxes of a Panel
 * and blanks a random subset for the player. Each key is "txtA", block row, block column, "a", row
 * inside the block, column inside the block, with each digit 1–3; the same strings name the
 * TextBoxes that Controls.Find looks up. initialize_sudoku adds all 81 keys, an
 * inicializar_sudoku_principal method fills a solved grid, and barajar shuffles, paints and hides.
 * mostrar_cuadros reveals the hidden cells and the check methods test a filled grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SudokuGenerator.classes
{
    public class SudokuCreation
    {
        /// <summary>
        /// These are the prefix and separator of every cell key. Changing either one breaks the
        /// match with the TextBox names that Controls.Find relies on.
        /// </summary>
        protected static string TXT1 = "txtA";
        protected static string TXT2 = "a";
        /// <summary>
        /// Sets the number of loop passes in barajar; each pass applies at most one move.
        /// </summary>
        protected static int NumeroBarajamientos = 10000;
        protected static string UNO = "1";
        protected static string DOS = "2";
        protected static string TRE = "3";
        protected static string CUA = "4";
        protected static string CIN = "5";
        protected static string SEI = "6";
        protected static string SIE = "7";
        protected static string OCH = "8";
        protected static string NUE = "9";
        public static string[] NumerosArray = new string[]{UNO, DOS, TRE, CUA, CIN, SEI, SIE, OCH, NUE };

        /// <summary>
        /// Holds the full solution as key to digit string. The grid moves edit it in place, except
        /// intercambiar_numeros, which swaps in a new dictionary.
        /// </summary>
        public Dictionary<string, string> memsudoku;
        /// <summary>
        /// Holds the solution values of the cells blanked by esconder_cuadros, keyed like
        /// memsudoku, so mostrar_cuadros can write them back.
        /// </summary>
        public Dictionary<string, string> hidesudoku;
        /// <summary>
        /// esconder_cuadros reads this flag through StaticData.sudoku. It decides between hiding a
        /// fresh random set and re-blanking the recorded cells.
        /// </summary>
        public bool activesudoku;
        public int segundos;

        public SudokuCreation()
        {
            memsudoku = new Dictionary<string, string>();
            hidesudoku = new Dictionary<string, string>();
        }

        /// <summary>
        /// Turns a 1-based index into a band and an offset: Cuadro = (i−1)/3+1 and Minicuadro =
        /// (i−1)%3+1, so 5 gives (2,2) and 7 gives (3,1). Rows, columns and blocks all use it. A
        /// value outside 1–9 leaves both at 0, which matches no key and makes the dictionary
        /// lookups throw.
        /// </summary>
        protected CuadroClass get_fila(int i)
        {
            CuadroClass cc = new CuadroClass();
            switch (i)
            {
                case 1:
                    cc.Cuadro = 1;
                    cc.Minicuadro = 1;
                    break;
                case 2:
                    cc.Cuadro = 1;
                    cc.Minicuadro = 2;
                    break;
                case 3:
                    cc.Cuadro = 1;
                    cc.Minicuadro = 3;
                    break;
                case 4:
                    cc.Cuadro = 2;
                    cc.Minicuadro = 1;
                    break;
                case 5:
                    cc.Cuadro = 2;
                    cc.Minicuadro = 2;
                    break;
                case 6:
                    cc.Cuadro = 2;
                    cc.Minicuadro = 3;
                    break;
                case 7:
                    cc.Cuadro = 3;
                    cc.Minicuadro = 1;
                    break;
                case 8:
                    cc.Cuadro = 3;
                    cc.Minicuadro = 2;
                    break;
                case 9:
                    cc.Cuadro = 3;
                    cc.Minicuadro = 3;
                    break;
            }
            return cc;
        }

        /// <summary>
        /// Adds all 81 keys with empty values. For example, i=2, j=3, k=1, l=2 gives "txtA23a12",
        /// the cell in grid row 4, column 8. Add throws on an existing key, so the dictionary must
        /// not hold these keys yet.
        /// </summary>
        public void initialize_sudoku(ref Dictionary<string, string> MemSudoku)
        {
            for (int i = 1; i <= 3; i++)
                for (int j = 1; j <= 3; j++)
                    for (int k = 1; k <= 3; k++)
                        for (int l = 1; l <= 3; l++)
                        {
                            MemSudoku.Add(TXT1 + i.ToString() + j.ToString() + TXT2 + k.ToString() + l.ToString(), string.Empty);
                        }
        }

        /// <summary>
        /// Fills every column with its own number so each row reads 1 to 9, then rotates rows 2–9
        /// left by 3, 6, 4, 7, 1, 5, 8, 2. For example, row 4 becomes 5,6,7,8,9,1,2,3,4. All nine
        /// offsets differ, which keeps each column complete, and within a band they differ by 3,
        /// which keeps each block complete, so the result is a valid solved grid.
        /// </summary>
        public void inicializar_sudoku_principal_1(ref Dictionary<string, string> MemSudoku)
        {
            inicializar_columnas(ref MemSudoku);

            rotar_fila(ref MemSudoku, 2, 3);
            rotar_fila(ref MemSudoku, 3, 6);

            rotar_fila(ref MemSudoku, 4, 4);
            rotar_fila(ref MemSudoku, 5, 7);
            rotar_fila(ref MemSudoku, 6, 1);

            rotar_fila(ref MemSudoku, 7, 5);
            rotar_fila(ref MemSudoku, 8, 8);
            rotar_fila(ref MemSudoku, 9, 2);
        }

        /// <summary>
        /// Transposed form of inicializar_sudoku_principal_1. Each row is filled with its row
        /// number so every column reads 1 to 9 downward, then columns 2–9 are rotated upward by the
        /// same offsets.
        /// </summary>
        public void inicializar_sudoku_principal_2(ref Dictionary<string, string> MemSudoku)
        {
            inicializar_filas(ref MemSudoku);

            rotar_columna(ref MemSudoku, 2, 3);
            rotar_columna(ref MemSudoku, 3, 6);

            rotar_columna(ref MemSudoku, 4, 4);
            rotar_columna(ref MemSudoku, 5, 7);
            rotar_columna(ref MemSudoku, 6, 1);

            rotar_columna(ref MemSudoku, 7, 5);
            rotar_columna(ref MemSudoku, 8, 8);
            rotar_columna(ref MemSudoku, 9, 2);
        }

        /// <summary>
        /// Writes the row number into every cell of that row. The first digit of each key pair
        /// fixes block row and inner row while the loops vary block column and inner column, so
        /// txtA1{i}a1{j} (row 1) gets "1" and txtA2{i}a1{j} (row 4) gets "4".
        /// </summary>
        protected void inicializar_filas(ref Dictionary<string, string> MemSudoku)
        {
            for (int i = 1; i <= 3; i++)
                for (int j = 1; j <= 3; j++)
                {
                    MemSudoku[TXT1 + "1" + i.ToString() + TXT2 + "1" + j.ToString()] = UNO;
                    MemSudoku[TXT1 + "1" + i.ToString() + TXT2 + "2" + j.ToString()] = DOS;
                    MemSudoku[TXT1 + "1" + i.ToString() + TXT2 + "3" + j.ToString()] = TRE;

                    MemSudoku[TXT1 + "2" + i.ToString() + TXT2 + "1" + j.ToString()] = CUA;
                    MemSudoku[TXT1 + "2" + i.ToString() + TXT2 + "2" + j.ToString()] = CIN;
                    MemSudoku[TXT1 + "2" + i.ToString() + TXT2 + "3" + j.ToString()] = SEI;

                    MemSudoku[TXT1 + "3" + i.ToString() + TXT2 + "1" + j.ToString()] = SIE;
                    MemSudoku[TXT1 + "3" + i.ToString() + TXT2 + "2" + j.ToString()] = OCH;
                    MemSudoku[TXT1 + "3" + i.ToString() + TXT2 + "3" + j.ToString()] = NUE;
                }
        }

        /// <summary>
        /// Column counterpart: block column and inner column are fixed, so column n gets n in all
        /// nine cells. For example, txtA{i}2a{j}1 (column 4) gets "4".
        /// </summary>
        protected void inicializar_columnas(ref Dictionary<string, string> MemSudoku)
        {
            for (int i = 1; i <= 3; i++)
                for (int j = 1; j <= 3; j++)
                {
                    MemSudoku[TXT1 + i.ToString() + "1" + TXT2 + j.ToString() + "1"] = UNO;
                    MemSudoku[TXT1 + i.ToString() + "1" + TXT2 + j.ToString() + "2"] = DOS;
                    MemSudoku[TXT1 + i.ToString() + "1" + TXT2 + j.ToString() + "3"] = TRE;

                    MemSudoku[TXT1 + i.ToString() + "2" + TXT2 + j.ToString() + "1"] = CUA;
                    MemSudoku[TXT1 + i.ToString() + "2" + TXT2 + j.ToString() + "2"] = CIN;
                    MemSudoku[TXT1 + i.ToString() + "2" + TXT2 + j.ToString() + "3"] = SEI;

                    MemSudoku[TXT1 + i.ToString() + "3" + TXT2 + j.ToString() + "1"] = SIE;
                    MemSudoku[TXT1 + i.ToString() + "3" + TXT2 + j.ToString() + "2"] = OCH;
                    MemSudoku[TXT1 + i.ToString() + "3" + TXT2 + j.ToString() + "3"] = NUE;
                }
        }

        /// <summary>
        /// Fills each 3×3 block with its row-major block number; for example, every txtA22a{i}{j}
        /// gets "5".
        /// </summary>
        protected void inicializar_cuadros(ref Dictionary<string, string> MemSudoku)
        {
            for (int i = 1; i <= 3; i++)
                for (int j = 1; j <= 3; j++)
                {
                    MemSudoku[TXT1 + "11" + TXT2 + i.ToString() + j.ToString()] = UNO;
                    MemSudoku[TXT1 + "12" + TXT2 + i.ToString() + j.ToString()] = DOS;
                    MemSudoku[TXT1 + "13" + TXT2 + i.ToString() + j.ToString()] = TRE;

                    MemSudoku[TXT1 + "21" + TXT2 + i.ToString() + j.ToString()] = CUA;
                    MemSudoku[TXT1 + "22" + TXT2 + i.ToString() + j.ToString()] = CIN;
                    MemSudoku[TXT1 + "23" + TXT2 + i.ToString() + j.ToString()] = SEI;

                    MemSudoku[TXT1 + "31" + TXT2 + i.ToString() + j.ToString()] = SIE;
                    MemSudoku[TXT1 + "32" + TXT2 + i.ToString() + j.ToString()] = OCH;
                    MemSudoku[TXT1 + "33" + TXT2 + i.ToString() + j.ToString()] = NUE;
                }
        }

        /// <summary>
        /// Reads row fila left to right (j is block column, k inner column) and rotates the nine
        /// values left by offset with Skip/Concat/Take. It writes them back in the same order.
        /// Example: 1…9 with offset 3 becomes 4,5,6,7,8,9,1,2,3, while an offset of 0 or 9 leaves
        /// the row unchanged.
        /// </summary>
        protected void rotar_fila(ref Dictionary<string, string> MemSudoku, int fila, int offset)
        {
            List<string> myList = new List<string>();
            for (int j = 1; j <= 3; j++)
                for (int k = 1; k <= 3; k++)
                {
                    myList.Add(MemSudoku[TXT1 + get_fila(fila).Cuadro + j.ToString() + TXT2 + get_fila(fila).Minicuadro + k.ToString()]);
                }
            myList = myList.Skip(offset).Concat(myList.Take(offset)).ToList();
            for (int j = 1; j <= 3; j++)
                for (int k = 1; k <= 3; k++)
                {
                    MemSudoku[TXT1 + get_fila(fila).Cuadro + j.ToString() + TXT2 + get_fila(fila).Minicuadro + k.ToString()] = myList.ElementAt(0);
                    myList.RemoveAt(0);
                }
        }

        /// <summary>
        /// Applies the same rotation down column fila. The key fixes block column and inner column
        /// from get_fila and walks block rows, then inner rows, so values move upward by offset.
        /// </summary>
        protected void rotar_columna(ref Dictionary<string, string> MemSudoku, int fila, int offset)
        {
            List<string> myList = new List<string>();
            for (int j = 1; j <= 3; j++)
                for (int k = 1; k <= 3; k++)
                {
                    myList.Add(MemSudoku[TXT1 + j.ToString() + get_fila(fila).Cuadro + TXT2 + k.ToString() + get_fila(fila).Minicuadro]);
                }
            myList = myList.Skip(offset).Concat(myList.Take(offset)).ToList();
            for (int j = 1; j <= 3; j++)
                for (int k = 1; k <= 3; k++)
                {
                    MemSudoku[TXT1 + j.ToString() + get_fila(fila).Cuadro + TXT2 + k.ToString() + get_fila(fila).Minicuadro] = myList.ElementAt(0);
                    myList.RemoveAt(0);
                }
        }

        /// <summary>
        /// Swaps all nine cells of two blocks numbered 1–9 in row-major order, with get_fila giving
        /// block row and block column. Both lists are read and written in the same k/j order, so
        /// each cell lands at the same position inside the other block.
        /// </summary>
        protected void intercambiar_cuadro(ref Dictionary<string, string> MemSudoku, int Cuadro1, int Cuadro2)
        {
            List<string> myList = new List<string>();
            List<string> myList2 = new List<string>();
            for (int j = 1; j <= 3; j++)
                for (int k = 1; k <= 3; k++)
                {
                    myList.Add(MemSudoku[TXT1 + get_fila(Cuadro1).Cuadro + get_fila(Cuadro1).Minicuadro + TXT2 + k.ToString() + j.ToString()]);
                    myList2.Add(MemSudoku[TXT1 + get_fila(Cuadro2).Cuadro + get_fila(Cuadro2).Minicuadro + TXT2 + k.ToString() + j.ToString()]);
                }
            for (int j = 1; j <= 3; j++)
                for (int k = 1; k <= 3; k++)
                {
                    MemSudoku[TXT1 + get_fila(Cuadro1).Cuadro + get_fila(Cuadro1).Minicuadro + TXT2 + k.ToString() + j.ToString()] = myList2.ElementAt(0);
                    MemSudoku[TXT1 + get_fila(Cuadro2).Cuadro + get_fila(Cuadro2).Minicuadro + TXT2 + k.ToString() + j.ToString()] = myList.ElementAt(0);
                    myList.RemoveAt(0);
                    myList2.RemoveAt(0);
                }
        }

        /// <summary>
        /// Swaps band FilaCuadro1 with band FilaCuadro2 (bands 1–3, each three blocks high) by
        /// swapping blocks 3b, 3b−1 and 3b−2 pairwise. For bands 1 and 2 that is 3↔6, 2↔5, 1↔4.
        /// Whole bands move, so every row, column and block keeps its set of digits.
        /// </summary>
        protected void intercambiar_cuadros_fila(ref Dictionary<string, string> MemSudoku, int FilaCuadro1, int FilaCuadro2)
        {
            for (int i = 0; i < 3; i++)
            {
                intercambiar_cuadro(ref MemSudoku, FilaCuadro1 * 3 - i, FilaCuadro2 * 3 - i);
            }
        }

        /// <summary>
        /// Swaps block column ColumnaCuadro1 with ColumnaCuadro2 by swapping the blocks at n, n+3
        /// and n+6. For block columns 1 and 3 that is 1↔3, 4↔6, 7↔9.
        /// </summary>
        protected void intercambiar_cuadros_columna(ref Dictionary<string, string> MemSudoku, int ColumnaCuadro1, int ColumnaCuadro2)
        {
            intercambiar_cuadro(ref MemSudoku, ColumnaCuadro1, ColumnaCuadro2);
            intercambiar_cuadro(ref MemSudoku, ColumnaCuadro1 + 3, ColumnaCuadro2 + 3);
            intercambiar_cuadro(ref MemSudoku, ColumnaCuadro1 + 6, ColumnaCuadro2 + 6);
        }

        /// <summary>
        /// Swaps two whole grid rows only when get_fila puts both in the same band. Rows from
        /// different bands are left as they are, because moving a row across bands would break its
        /// blocks. For example, rows 4 and 6 swap, but rows 3 and 4 change nothing.
        /// </summary>
        protected void intercambiar_filas(ref Dictionary<string, string> MemSudoku, int Linea1, int Linea2)
        {
            List<string> myList = new List<string>();
            List<string> myList2 = new List<string>();
            if (get_fila(Linea1).Cuadro.Equals(get_fila(Linea2).Cuadro))
            {
                for (int j = 1; j <= 3; j++)
                    for (int k = 1; k <= 3; k++)
                    {
                        myList.Add(MemSudoku[TXT1 + get_fila(Linea1).Cuadro + j.ToString() + TXT2 + get_fila(Linea1).Minicuadro + k.ToString()]);
                        myList2.Add(MemSudoku[TXT1 + get_fila(Linea2).Cuadro + j.ToString() + TXT2 + get_fila(Linea2).Minicuadro + k.ToString()]);
                    }
                for (int j = 1; j <= 3; j++)
                    for (int k = 1; k <= 3; k++)
                    {
                        MemSudoku[TXT1 + get_fila(Linea1).Cuadro + j.ToString() + TXT2 + get_fila(Linea1).Minicuadro + k.ToString()] = myList2.ElementAt(0);
                        MemSudoku[TXT1 + get_fila(Linea2).Cuadro + j.ToString() + TXT2 + get_fila(Linea2).Minicuadro + k.ToString()] = myList.ElementAt(0);
                        myList.RemoveAt(0);
                        myList2.RemoveAt(0);
                    }
            }
        }

        /// <summary>
        /// Column counterpart: columns 7 and 9 swap, while columns 3 and 4 leave the grid
        /// unchanged.
        /// </summary>
        protected void intercambiar_columnas(ref Dictionary<string, string> MemSudoku, int Columna1, int Columna2)
        {
            List<string> myList = new List<string>();
            List<string> myList2 = new List<string>();
            if (get_fila(Columna1).Cuadro.Equals(get_fila(Columna2).Cuadro))
            {
                for (int j = 1; j <= 3; j++)
                    for (int k = 1; k <= 3; k++)
                    {
                        myList.Add(MemSudoku[TXT1 + j.ToString() + get_fila(Columna1).Cuadro + TXT2 + k.ToString() + get_fila(Columna1).Minicuadro]);
                        myList2.Add(MemSudoku[TXT1 + j.ToString() + get_fila(Columna2).Cuadro + TXT2 + k.ToString() + get_fila(Columna2).Minicuadro]);
                    }
                for (int j = 1; j <= 3; j++)
                    for (int k = 1; k <= 3; k++)
                    {
                        MemSudoku[TXT1 + j.ToString() + get_fila(Columna1).Cuadro + TXT2 + k.ToString() + get_fila(Columna1).Minicuadro] = myList2.ElementAt(0);
                        MemSudoku[TXT1 + j.ToString() + get_fila(Columna2).Cuadro + TXT2 + k.ToString() + get_fila(Columna2).Minicuadro] = myList.ElementAt(0);
                        myList.RemoveAt(0);
                        myList2.RemoveAt(0);
                    }
            }
        }

        /// <summary>
        /// Relabels digits: every cell holding Numero1 gets Numero2 and the reverse, while other
        /// cells keep their values, so the grid stays valid. The result is a new dictionary
        /// assigned through ref, so only the variable passed in sees it; other references to the
        /// old dictionary keep the old values.
        /// </summary>
        protected void intercambiar_numeros(ref Dictionary<string, string> MemSudoku, int Numero1, int Numero2)
        {
            Dictionary<string, string> TempSudoku = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> Item in MemSudoku)
            {
                if (Item.Value.Equals(Numero1.ToString()))
                    TempSudoku.Add(Item.Key, Numero2.ToString());
                else if (Item.Value.Equals(Numero2.ToString()))
                    TempSudoku.Add(Item.Key, Numero1.ToString());
                else
                    TempSudoku.Add(Item.Key, Item.Value);
            }
            MemSudoku = TempSudoku;
        }

        /// <summary>
        /// With activesudoku set, it walks all 81 cells in key order, using and discarding one flag
        /// per cell. A true flag stores the solution value in HideSudoku and clears that TextBox.
        /// Otherwise it only clears the TextBoxes already listed in HideSudoku. HideSudoku.Add
        /// throws on a key it already holds, and every key needs a TextBox of that name inside
        /// panel.
        /// </summary>
        protected void esconder_cuadros(ref Panel panel, ref Dictionary<string, string> HideSudoku, ref Dictionary<string, string> MemSudoku, int N)
        {
            if (StaticData.sudoku.activesudoku)
            {
                // ElementAt(0) is read once per cell, so this list must hold at least 81 flags.
                List<bool> MyList = RandomNumbers.random81(N);

                for (int i = 1; i <= 3; i++)
                    for (int j = 1; j <= 3; j++)
                        for (int k = 1; k <= 3; k++)
                            for (int l = 1; l <= 3; l++)
                            {
                                if (MyList.ElementAt(0))
                                {
                                    HideSudoku.Add(TXT1 + i.ToString() + j.ToString() + TXT2 + k.ToString() + l.ToString(), MemSudoku[TXT1 + i.ToString() + j.ToString() + TXT2 + k.ToString() + l.ToString()]);
                                    (panel.Controls.Find(TXT1 + i.ToString() + j.ToString() + TXT2 + k.ToString() + l.ToString(), true).FirstOrDefault() as TextBox).Text = string.Empty;
                                }
                                MyList.RemoveAt(0);
                            }
            }
            else
            {
                foreach (KeyValuePair<string, string> Item in HideSudoku)
                {
                    (panel.Controls.Find(Item.Key, true).FirstOrDefault() as TextBox).Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Writes each stored solution value back into its TextBox; a null HideSudoku does nothing.
        /// </summary>
        public void mostrar_cuadros(ref Panel panel, ref Dictionary<string, string> HideSudoku, ref Dictionary<string, string> MemSudoku, int N)
        {
            if (HideSudoku != null)
            {
                foreach (KeyValuePair<string, string> Item in HideSudoku)
                {
                    (panel.Controls.Find(Item.Key, true).FirstOrDefault() as TextBox).Text = Item.Value;
                }
            }
        }


        /// <summary>
        /// Runs NumeroBarajamientos random swaps, then paints the grid and hides cells according to
        /// difficulty. Every swap keeps rows, columns and blocks valid, so the result is still
        /// a full solution.
        /// </summary>
        public void barajar(ref Panel panel, ref Dictionary<string, string> HideSudoku, ref Dictionary<string, string> MemSudoku)
        {
            // These set the first pass's move type and line or band pair. The last three lines of
            // the loop draw new values for the next pass.
            int selector = RandomNumbers.random(5,0);
            int r1 = RandomNumbers.random(3,0);
            int r2 = RandomNumbers.random(3, r1);

            for (int i = 1; i <= NumeroBarajamientos; i++)
            {
                // Selector values 1–5 pick a move; any other value makes the pass do nothing.
                switch (selector)
                {
                    case 1:
                        intercambiar_filas(ref MemSudoku, r1, r2);
                        break;
                    case 2:
                        intercambiar_cuadros_fila(ref MemSudoku, r1, r2);
                        break;
                    case 3:
                        intercambiar_columnas(ref MemSudoku, r1, r2);
                        break;
                    case 4:
                        intercambiar_cuadros_columna(ref MemSudoku, r1, r2);
                        break;
                    case 5:
                        // Case 5 draws fresh digits to swap each time it runs.
                        int numero1 = RandomNumbers.random(9, 0);
                        int numero2 = RandomNumbers.random(9, numero1);
                        StaticData.sudoku.intercambiar_numeros(ref MemSudoku, numero1, numero2);
                        break;
                }
                selector = RandomNumbers.random(5, selector);
                r1 = RandomNumbers.random(3, r1, r2);
                r2 = RandomNumbers.random(3, r1, r2);
            }

            // Paints StaticData.sudoku.memsudoku, not the MemSudoku argument. Because
            // intercambiar_numeros replaces the dictionary the argument refers to, the shown grid
            // matches the shuffle only when the caller passed that field itself.
            pintar_mem(ref panel);
            // Cells are hidden after painting, so the painted solution does not refill them.
            esconder_cuadros(ref panel, ref HideSudoku, ref MemSudoku, int.Parse(StaticData.getDifficulty()));
        }

        public void pintar_mem(ref Panel panel)
        {
            foreach (KeyValuePair<string, string> Item in StaticData.sudoku.memsudoku)
            {
                (panel.Controls.Find(Item.Key, true).FirstOrDefault() as TextBox).Text = Item.Value;
            }
        }

        /// <summary>
        /// Returns true only when each of the nine rows, read like rotar_fila, holds all digits 1–9
        /// after Trim. Nine cells holding nine required digits means each digit appears once. It
        /// stops at the first failing row, and any empty cell fails.
        /// </summary>
        public bool check_lineas(ref Dictionary<string, string> MemSudoku)
        {
            bool samevalues = false;
            for (int cuadro = 1; cuadro <= 9; cuadro++)
            {
                List<string> myList = new List<string>();
                for (int j = 1; j <= 3; j++)
                    for (int k = 1; k <= 3; k++)
                    {
                        myList.Add(MemSudoku[TXT1 + get_fila(cuadro).Cuadro + j.ToString() + TXT2 + get_fila(cuadro).Minicuadro + k.ToString()].Trim());
                    }
                if (myList.Contains(UNO) && myList.Contains(DOS) && myList.Contains(TRE) && myList.Contains(CUA) && myList.Contains(CIN) && myList.Contains(SEI) && myList.Contains(SIE) && myList.Contains(OCH) && myList.Contains(NUE))
                    samevalues = true;
                else
                {
                    samevalues = false;
                    break;
                }
            }
            return samevalues;
        }

        /// <summary>
        /// Runs the same test on each column, keyed like rotar_columna.
        /// </summary>
        public bool check_columnas(ref Dictionary<string, string> MemSudoku)
        {
            bool samevalues = false;
            for (int cuadro = 1; cuadro <= 9; cuadro++)
            {
                List<string> myList = new List<string>();
                for (int j = 1; j <= 3; j++)
                    for (int k = 1; k <= 3; k++)
                    {
                        myList.Add(MemSudoku[TXT1 + j.ToString() + get_fila(cuadro).Cuadro + TXT2 + k.ToString() + get_fila(cuadro).Minicuadro].Trim());
                    }
                if (myList.Contains(UNO) && myList.Contains(DOS) && myList.Contains(TRE) && myList.Contains(CUA) && myList.Contains(CIN) && myList.Contains(SEI) && myList.Contains(SIE) && myList.Contains(OCH) && myList.Contains(NUE))
                    samevalues = true;
                else
                {
                    samevalues = false;
                    break;
                }
            }
            return samevalues;
        }

        /// <summary>
        /// Runs the same test on each 3×3 block, keyed like intercambiar_cuadro.
        /// </summary>
        public bool check_cuadros(ref Dictionary<string, string> MemSudoku)
        {
            bool samevalues = false;
            for (int cuadro = 1; cuadro <= 9; cuadro++)
            {
                List<string> myList = new List<string>();
                for (int j = 1; j <= 3; j++)
                    for (int k = 1; k <= 3; k++)
                    {
                        myList.Add(MemSudoku[TXT1 + get_fila(cuadro).Cuadro + get_fila(cuadro).Minicuadro + TXT2 + j.ToString() + k.ToString()].Trim());
                    }
                if (myList.Contains(UNO) && myList.Contains(DOS) && myList.Contains(TRE) && myList.Contains(CUA) && myList.Contains(CIN) && myList.Contains(SEI) && myList.Contains(SIE) && myList.Contains(OCH) && myList.Contains(NUE))
                    samevalues = true;
                else
                {
                    samevalues = false;
                    break;
                }
            }
            return samevalues;
        }
    }
}
