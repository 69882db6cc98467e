/*
 * Takes a snapshot of a SudokuTable's cells and renders it as RTF text. The constructor copies
 * each cell's value or its candidates into per-cell lists. One getter formats those lists as an
 * aligned candidate grid with row and column labels; the other writes one run per row from each
 * cell's first entry.
 */
using System;
using System.Collections.Generic;

namespace Sudoku
{
    public class CandidatesTable
    {
        /// <summary>
        /// A filled cell's list holds just its value; any other cell's list holds its candidates in
        /// ascending order, because the constructor tests 1..M in turn.
        /// </summary>
        private List<int>[,] data;
        private bool[,] isData;
        private int[,] foundBy;
        private int dataInTable;
        private int m;

        #region Konstruktor

        public CandidatesTable(SudokuTable t)
        {
            this.m = t.M;
            this.dataInTable = 0;

            this.data = new List<int>[t.M, t.M];
            this.isData = new bool[t.M, t.M];
            this.foundBy = new int[t.M, t.M];

            for (int i = 0; i < t.M; i++)
                for (int j = 0; j < t.M; j++)
                {
                    this.data[i, j] = new List<int>();
                    if (t.Cells[i, j].IsData())
                    {
                        this.data[i, j].Add(t.Cells[i, j].Data);
                        this.isData[i, j] = true;
                        this.foundBy[i, j] = t.Cells[i, j].Foundby;
                        this.dataInTable++;
                    }
                    else
                    {
                        for (int k = 1; k <= t.M; k++)
                            if (t.Cells[i, j].IsCandidate(k))
                                this.data[i, j].Add(k);

                        this.isData[i, j] = false;
                    }
                }
        }

        #endregion

        #region Fájlba írás

        public string getCandidateTable()
        {
            string str = Environment.NewLine + @"\par\par\f2";
            str += "    | ";
            for (int i = 1; i <= m; i++)
            {
                str += "c" + i.ToString();
                // Pads each column header to m+1 characters. For m=9, "c1" gets 8 spaces and "c10"
                // would get 7, matching the cell width below and the m*m+m dashes of the rule line
                // (90 for m=9).
                for (int j = 1; j < m - i / 10; j++)
                    str += " ";
            }

            str += Environment.NewLine + @"\par ---|-";

            for (int i = 0; i < m * m + m; i++)
                str += "-";

            for (int i = 1; i <= m; i++)
            {
                str += Environment.NewLine + @"\par r" + i.ToString() + (i / 10 == 0 ? " " : "") + "| ";
                for (int j = 0; j < m; j++)
                {
                    for (int u = 0; u < data[i - 1, j].Count; u++)
                        str += SudokuCell.ConvertCellDataToString(data[i - 1, j][u], m);
                    // Pads each cell to m+1 entries. The count is of list entries, not characters,
                    // so columns line up only when each converted value is one character wide.
                    for (int u = data[i - 1, j].Count; u < m + 1; u++)
                        str += " ";
                }
            }
            
            str += @"\f0";
            return str;
        }

        public string getSimpleTable()
        {
            string str = Environment.NewLine + @"\par\f2 ";

            for (int i = 1; i <= m; i++)
            {
                str += @"\par ";
                // Each cell contributes its first entry. That is the value of a filled cell but
                // the smallest candidate of an empty one, and an empty list makes the [0] index
                // throw.
                for (int j = 0; j < m; j++)
                    str += SudokuCell.ConvertCellDataToString(data[i - 1, j][0], m);
            }

            str += @"\f0";
            return str;
        }

        #endregion
    }
}
