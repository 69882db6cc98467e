/*
 * Records one solving step as parallel lists of "green" cells with their digits and "red" cells
 * with their digits, plus display text, depth and the number of the algorithm credited with it.
 * Undo reverses a step on AlgorithmManager.Instance.Table by clearing the data of each green cell
 * and giving the recorded candidates back, in black. GuessType labels a step from its first green
 * entry, matching it against the Naked and then the Hidden findings. When neither matches, it
 * labels the step as entered data or as a "(Crook)" step, and sets the cell's Foundby and the
 * depth.
 */
using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
    public class HistoryEntry
    {
        public CandidatesTable CandidatesTable
        {
            get { return candidateTable; }
            set { candidateTable = value; }
        }
        public int Step
        {
            get { return step; }
            set { step = value; }
        }
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        public int Depth
        {
            get { return depth; }
            set { depth = value; }
        }
        public int AlgorithmNumber
        {
            get { return algorithmNumber; }
            set { algorithmNumber = value; }
        }

        /// <summary>
        /// Each cell list is read in step with its digit list, index i of one going with index i of
        /// the other, so Undo needs every cell list to be at least as long as its digit list.
        /// </summary>
        private List<IntPair> greenCandidateCells;
        private List<int> greenCandidates;
        private List<IntPair> redCandidateCells;
        private List<int> redCandidates;
        private CandidatesTable candidateTable;
        private int step;
        private string text;
        private int depth;
        private int algorithmNumber;
        /// <param name="gcc">Green Candidate Cell</param>
        /// <param name="gc">Green Candidate</param>
        /// <param name="rcc">Red Candidate Cells</param>
        /// <param name="rc">Red Candidates</param>
        public HistoryEntry(List<IntPair> gcc, List<int> gc, List<IntPair> rcc, List<int> rc)
        {
            // The caller's lists are stored as references, not copied; algorithmNumber is not set
            // here, so it keeps the int default 0.
            this.greenCandidateCells = gcc;
            this.greenCandidates = gc;
            this.redCandidateCells = rcc;
            this.redCandidates = rc;
            depth = 0;
            text = "";
        }
        /// <param name="rcc">Candidate Cells</param>
        /// <param name="rc">Candidates</param>
        /// <param name="algNumber">algnumber</param>
        public HistoryEntry(IntPair rcc, int rc, int algNumber)
        {
            // Single red cell and digit; the green lists are created empty, so Undo's green loop
            // does nothing and GuessType would fail on its first green element.
            this.redCandidateCells = new List<IntPair>();
            this.redCandidateCells.Add(rcc);
            this.redCandidates = new List<int>();
            this.redCandidates.Add(rc);
            this.greenCandidateCells = new List<IntPair>();
            this.greenCandidates = new List<int>();

            algorithmNumber = algNumber;
            depth = 0;
            text = "";
        }

        public HistoryEntry(IntPair gcc, int gc, List<IntPair> rcc, List<int> rc, int algNumber)
        {
            // The red lists are stored by reference while the single green cell and digit get
            // fresh one-element lists.
            this.redCandidates = rc;
            this.redCandidateCells = rcc;

            this.greenCandidateCells = new List<IntPair>();
            this.greenCandidateCells.Add(gcc);
            this.greenCandidates = new List<int>();
            this.greenCandidates.Add(gc);

            algorithmNumber = algNumber;
            depth = 0;
            text = "";
        }

        /// <summary>
        /// Green entries are undone first: each green cell's data is set to 0 and its digit
        /// returned as a black candidate; red entries only get their digit back as a black
        /// candidate.
        /// </summary>
        public void Undo()
        {
            //Zöld törlése
            for (int i = 0; i < greenCandidates.Count; i++)
            {
                // The data is cleared before the candidate is re-added, so the cell reads as open
                // again when the candidate returns.
                AlgorithmManager.Instance.Table.setCellData(greenCandidateCells[i].i, greenCandidateCells[i].j, 0);
                AlgorithmManager.Instance.Table.Cells[greenCandidateCells[i].i, greenCandidateCells[i].j].AddCandidate(greenCandidates[i]);
                AlgorithmManager.Instance.Table.Cells[greenCandidateCells[i].i, greenCandidateCells[i].j].SetColor(greenCandidates[i], (int)GUIColors.Black);
            }

            //Piros törlése
            for (int i = 0; i < redCandidates.Count; i++)
            {
                AlgorithmManager.Instance.Table.Cells[redCandidateCells[i].i, redCandidateCells[i].j].AddCandidate(redCandidates[i]);
                AlgorithmManager.Instance.Table.Cells[redCandidateCells[i].i, redCandidateCells[i].j].SetColor(redCandidates[i], (int)GUIColors.Black);
            }
        }

        public void GuessType(int LastAlgorithmIndex, int EntryCount)
        {
            // Only the first green entry is examined; an empty green list makes these indexer
            // calls throw ArgumentOutOfRangeException.
            int green = greenCandidates[0];
            int greeni = greenCandidateCells[0].i;
            int greenj = greenCandidateCells[0].j;

            bool guess = true;
            bool naked = false;
            bool hidden = false;
            string ftext = "";

            // Every naked finding is scanned without breaking, so when several match the digit and
            // cell, the text of the last one is kept.
            foreach (Pattern PP in AlgorithmManager.Instance.Findings[(int)PatternTypeS.Naked])
            {
                if (PP.CandidateValue == green &&
                    PP.CandidatePosition.i == greeni &&
                    PP.CandidatePosition.j == greenj)
                {
                    guess = false;
                    naked = true;
                    ftext = PP.Text;
                }
            }

            // Hidden findings are consulted only when no naked finding matched, so a step is never
            // credited to both.
            if (guess)
            {
                foreach (Pattern PP in AlgorithmManager.Instance.Findings[(int)PatternTypeS.Hidden])
                {
                    if (PP.CandidateValue == green &&
                        PP.CandidatePosition.i == greeni &&
                        PP.CandidatePosition.j == greenj)
                    {
                        guess = false;
                        hidden = true;
                        ftext = PP.Text;
                    }
                }
            }

            // Treated as entered data only with no matching finding, when EntryCount is 0 or
            // LastAlgorithmIndex is -1, and only in WritingData state; otherwise it falls through
            // to the "(Crook)" label.
            if (guess && (EntryCount == 0 || LastAlgorithmIndex == -1))
            {
                if (AlgorithmManager.Instance.SolveState == SolveStates.WritingData)
                {
                    //Adatok szerkesztése - ha elmentünk
                    algorithmNumber = -1;
                    // The label uses 1-based coordinates, e.g. a cell at (0, 2) becomes "r1c3="
                    // followed by the converted digit, and is put in front of any existing text.
                    text = "r" + (greeni + 1).ToString() + "c" + (greenj + 1).ToString() + "=" +
                         SudokuCell.ConvertCellDataToString(green, AlgorithmManager.Instance.Table.M) +
                         " (adat)" + text;
                    depth = 0;
                    AlgorithmManager.Instance.Table.Cells[greeni, greenj].Foundby = 0;
                    // Entered data resets the cell's Foundby to 0 and sets the manager's
                    // SolveDepth to 1, clearing guess so the branch below is skipped.
                    AlgorithmManager.Instance.SolveDepth = 1;
                    guess = false;
                }
            }

            if (guess)
            {
                // Crook steps are tagged with algorithm number 10 and take the current SolveDepth
                // both as their own depth and as the cell's Foundby.
                algorithmNumber = 10;                
                text = "r" + (greeni + 1).ToString() + "c" + (greenj + 1).ToString() + "=" +
                     SudokuCell.ConvertCellDataToString(green, AlgorithmManager.Instance.Table.M) +
                     " (Crook)" + text;
                depth = AlgorithmManager.Instance.SolveDepth;
                AlgorithmManager.Instance.Table.Cells[greeni, greenj].Foundby = AlgorithmManager.Instance.SolveDepth;
            }

            if (naked)
            {
                // A matched finding's own text is put in front of the entry's text, and the step
                // is credited to the Naked or Hidden pattern type at the current SolveDepth.
                algorithmNumber = (int)PatternTypeS.Naked;
                text = ftext + text;
                depth = AlgorithmManager.Instance.SolveDepth;
                AlgorithmManager.Instance.Table.Cells[greeni, greenj].Foundby = AlgorithmManager.Instance.SolveDepth;
            }
            if (hidden)
            {
                algorithmNumber = (int)PatternTypeS.Hidden;
                text = ftext + text;
                depth = AlgorithmManager.Instance.SolveDepth;
                AlgorithmManager.Instance.Table.Cells[greeni, greenj].Foundby = AlgorithmManager.Instance.SolveDepth;
            }
        }
    }
}
