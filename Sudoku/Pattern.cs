using System;
using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
    /// <summary>
    /// Abstract base class for all Algorithm Patterns.
    /// </summary>
    public abstract class Pattern
    {
        /// <summary>
        /// Red lists and green lists are parallel: index i in a cell list pairs with index i in its
        /// value list.
        /// </summary>
        protected string text;
        protected int algorithmIndex;
        protected int candidateValue;
        protected List<IntPair> greenCandidateCells;
        protected List<int> greenCandidates;
        protected List<IntPair> redCandidateCells;
        protected List<int> redCandidates;

        #region Properties

        public int AlgorithmIndex
        {
            get { return algorithmIndex; }
        }
        public int CandidateValue
        {
            get { return candidateValue; }
        }
        public IntPair CandidatePosition
        {
            get { return greenCandidateCells[0]; }
        }
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        #endregion // Properties

        #region Public Methods

        /// <summary>
        /// Applies the pattern to the given table.
        /// </summary>
        /// <param name="t">The table to which to apply pattern.</param>
        public bool ApplyPattern(SudokuTable t, out HistoryEntry historyEntry)
        {
            #region Create history log entry
            // Create new entry for the history log
            historyEntry = new HistoryEntry(greenCandidateCells, greenCandidates, redCandidateCells, redCandidates);

            // Get the explanatory text of the pattern
            historyEntry.Text = getReportEntry(t);

            // Set the algorithm used in pattern's application
            historyEntry.AlgorithmNumber = algorithmIndex;

            #endregion

            #region Set candidate as true/false at red positions
            // Candidates to be removed from table
            for (int i = 0; i < redCandidateCells.Count; i++)
            {
                IntPair cell = redCandidateCells[i];
                int x = redCandidates[i];

                // Setting the candidate as the only correct value in the cell
                int givenValue = -1;
                // A positive candidateValue is passed as the value the follow-up check expects to
                // remain.
                if (candidateValue > 0)
                    givenValue = candidateValue;

                if (t.Cells[cell.i, cell.j].IsCandidate(x) && !t.Cells[cell.i, cell.j].IsData())
                {
                    // The candidate is only removed from unfilled cells that still hold it. Stale
                    // red entries are skipped without any message.
                    if (t.RemoveCandidate(cell.i, cell.j, x) == false)
                    {
                        historyEntry.Text += @"\par\tabs\tab\highlight1 -> Hiba: r" 
                            + (redCandidateCells[i].i + 1) 
                            + "c" + (redCandidateCells[i].j + 1) 
                            + " <-- " + SudokuCell.ConvertCellDataToString(x, t.M)
                            + " kihúzásakor\\highlight0";
                        historyEntry.AlgorithmNumber = 9;
                    }
                    else
                    {
                        // Follow-up singles are chained only in data entry or user solving. With
                        // several green cells no single target exists, so (-1,-1) is passed
                        // instead.
                        if (AlgorithmManager.Instance.SolveState == SolveStates.WritingData
                            || AlgorithmManager.Instance.SolveState == SolveStates.UserSolve)
                        {
                            IntPair greenCell;
                            if (greenCandidateCells.Count > 1)
                                greenCell = new IntPair(-1,-1);
                            else
                                greenCell = greenCandidateCells[0];
                            historyEntry.Text += AlgorithmManager.Instance.TestCell(redCandidateCells[i], greenCell, x, givenValue);
                        }
                    }
                }
            }
            #endregion


            #region Reset all BackgroundColors in the table and set up the algorithm specific colors

            // We need to mark all those candidates which have been rightfully chosen
            foreach (IntPair pair in greenCandidateCells)
            {
                    for (int c = 1; c <= t.M; c++)                    
                        if (t.Cells[pair.i, pair.j].IsCandidate(c))
                            t.Cells[pair.i, pair.j].SetColor(c, (int)GUIColors.Black);
            }

            // Setting the only correct value in the cell.
            if (candidateValue != 0)
            {
                // Writes the found value into the first green cell and records the current solve
                // depth as how it was found.
                t.setCellData(greenCandidateCells[0].i, greenCandidateCells[0].j, candidateValue);
                t.Cells[greenCandidateCells[0].i, greenCandidateCells[0].j].Foundby
                    = AlgorithmManager.Instance.SolveDepth;
            }
            // Reset background colors of the whole table
            foreach (SudokuCell cell in t.Cells)
            {
                cell.BackGroundColor = (int)GUIColors.Gray;
            }

            #endregion

            // The result is false exactly when an error occurred during removal.
            return (historyEntry.AlgorithmNumber != 9);
        }

        protected abstract string getReportEntry(SudokuTable t);
        public abstract void PaintPattern(SudokuTable t);

        /// <summary>
        /// Compares the 'this' pattern with an argument pattern.
        /// The backgroundcolor values are not tested - we want a pattern only once in a table.
        /// </summary>
        /// <param name="p">The pattern to compare to this.</param>
        /// <returns>If the parameters are the same, it returns true; otherwise it returns false.</returns>
        public bool Equals(Pattern p)
        {
            if ((p.greenCandidateCells == null) || (p.greenCandidates == null)
                || (p.redCandidateCells == null) || (p.redCandidates == null)
                || (greenCandidates == null) || (greenCandidateCells == null)
                || (redCandidateCells == null) || (redCandidates == null))
                return false;

            if (redCandidateCells.Count != p.redCandidateCells.Count
                || greenCandidateCells.Count != p.greenCandidateCells.Count)
            {
                return false;
            }
            for (int i = 0; i < greenCandidateCells.Count; i++)
            {
                if (  greenCandidateCells[i].i != p.greenCandidateCells[i].i
                    || greenCandidateCells[i].j != p.greenCandidateCells[i].j
                    || greenCandidates[i] != p.greenCandidates[i])
                    {
                        return false;
                    }
            }
            for (int i = 0; i < redCandidateCells.Count; i++)
            {
                if (   redCandidateCells[i].i != p.redCandidateCells[i].i
                    || redCandidateCells[i].j != p.redCandidateCells[i].j
                    || redCandidates[i] != p.redCandidates[i] )
                    {
                        return false;
                    }
            }
            return true;
        }

        /// <summary>
        /// Checks if the pattern is valid in the actual table. Meaning, we can take off any redCandidates values from the Cell.
        /// </summary>
        /// <returns>If at least one of the redCandidate Cell still has a candidate, then returns true.
        /// If there is not candidate in all redCandidateCells, then it returns false
        /// </returns>
        public bool IsValid()
        {
            for (int i = 0; i < redCandidateCells.Count; i++)
            {
                if (AlgorithmManager.Instance.Table.Cells[redCandidateCells[i].i, redCandidateCells[i].j].IsCandidate(redCandidates[i]))
                    return true;
            }

            return false;
        }

        #endregion // Public Methods

        /// <summary>
		/// Do not use instance of an algorithm by default.
        /// </summary>
        protected Pattern() { }
    }
}
