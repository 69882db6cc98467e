/*
 * Keeps the ordered list of HistoryEntry steps for a solve and renders them as an RTF report.
 * AddEntry numbers each entry from the table's filled-cell count, or from the list length for
 * entries added with tryGuess false and a negative algorithm number. AddEntry also drops the
 * candidate table when an entry repeats the previous algorithm. Entries with algorithm number -1
 * act as markers: ResetHistory trims back to the last one and IsEmpty treats one at the end as
 * empty. RemoveLastEntry undoes entries one at a time, and GetReport walks the whole list to build
 * headers, steps and the final puzzle type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows;

namespace Sudoku
{
    class SudokuHistory
    {
        // Header in the report
        string[] algorithmNames = new string[] { "Tiszta", "Rejtett", "T\\'e9gla", "Tiszta p\\'e1r", "Rejtett p\\'e1r", 
                                                "Tiszta h\\'e1rmas", "Rejtett h\\'e1rmas", "Tiszta n\\'e9gyes", "Rejtett n\\'e9gyes",
                                                 "Hiba","Crook","Nishio"};

        /// <summary>
        /// Side length of the table, read from AlgorithmManager's table in ClearHistory.
        /// </summary>
        private int tableSize = 0;

        private List<HistoryEntry> history;
        public bool ShowCandidatesTable
        {
            get { return showCandidatesTable; }
            set { showCandidatesTable = value; }
        }

        private bool showCandidatesTable;

        public bool ShowSimpleResult
        {
            get { return showSimpleResult; }
            set { showSimpleResult = value; }
        }

        private bool showSimpleResult;

        public SudokuHistory()
        {
            showCandidatesTable = true;
            
            history = new List<HistoryEntry>();
        }

        public void ClearHistory()
        {
            tableSize = AlgorithmManager.Instance.Table.M;
            history = new List<HistoryEntry>();
        }
        /// <summary>
        /// Resets the history of the last table. (Undo)
        /// </summary>
        public void ResetHistory()
        {
            // Removes entries from the end until one with algorithm number -1 is reached; that
            // marker stays, and an empty list is left unchanged.
            for (int step = history.Count - 1; step >= 0 && history[step].AlgorithmNumber != -1; step--)
                history.RemoveAt(step);
        }

        public bool IsEmpty
        {
            // True with no entries, or when the last entry is a -1 marker.
            get { return (history.Count == 0 || history[history.Count - 1].AlgorithmNumber == -1); }
        }

        public bool UndoIsAllowed
        {
            get
            {
                // Undo is allowed only if every entry has algorithm number 10 or one at most 0;
                // one entry with any other positive number forbids it.
                if (history.Count == 0) return false;
                for (int c = history.Count - 1; c >= 0; c--)
                    if (history[c].AlgorithmNumber != 10 && history[c].AlgorithmNumber > 0)
                        return false;
                return true;
            }
        }

        public HistoryEntry LastEntry
        {
            get { return history[history.Count - 1]; }
        }

        public void AddEntry(HistoryEntry newEntry, bool tryGuess)
        {
            if (tryGuess)
            {
                // GuessType gets the previous algorithm number and the entry count, or -1 and 0
                // when the history counts as empty.
                if (!IsEmpty)
                    newEntry.GuessType(LastEntry.AlgorithmNumber, history.Count);
                else
                    newEntry.GuessType(-1, 0);
                if (newEntry.AlgorithmNumber != 10)
                {
                    // The candidate table is dropped for the first entry and for an entry
                    // repeating the previous algorithm, so the report prints it only where the
                    // algorithm changes.
                    if (history.Count == 0 || LastEntry.AlgorithmNumber == newEntry.AlgorithmNumber)
                    {
                        newEntry.CandidatesTable = null;
                    }
                }
            }
            // Entries added with tryGuess false and a negative algorithm number are numbered by
            // list position; entries with algorithm 9, the number Pattern.ApplyPattern sets when a
            // removal fails, are numbered one past the filled-cell count; all others get the
            // filled-cell count.
            if (!tryGuess && newEntry.AlgorithmNumber < 0)
            {
                newEntry.Step = history.Count + 1;
            }
            else
                if (newEntry.AlgorithmNumber == 9)
                    {
                        newEntry.Step = AlgorithmManager.Instance.Table.DataInTable + 1;
                    } else {
                        newEntry.Step = AlgorithmManager.Instance.Table.DataInTable; 
                        }
            history.Add(newEntry);
        }

        public void RemoveLastEntry()
        {
            // Undo runs before removal; once the list becomes empty the solve state returns to
            // WritingData.
            history[history.Count - 1].Undo();
            history.RemoveAt(history.Count - 1);
            if (history.Count == 0)
                AlgorithmManager.Instance.SolveState = SolveStates.WritingData;
        }

        public string GetReport(int tableSize)
        {

            // The header declares fonts and a colour table with red as colour 1.
            string result = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033"
                            + "{"
                            + @"\fonttbl"
                            + @"{\f0\fnil\fcharset0 Times New Roman;}"
                            + @"{\f1\fnil\fcharset0 Calibri;}"
                            + @"{\f2\fnil\fcharset0 Courier;}"
                            + @"}" + Environment.NewLine
                            + @"{\colortbl ;\red255\green0\blue0;}" + Environment.NewLine
                            + @"{\*\generator Msftedit 5.41.21.2509;}\viewkind4\uc1\pard\sl276\slmult1\lang9\b\f0\fs24" + Environment.NewLine;

            //Number of steps
            int step = 1;
            // backSteps numbers sub-steps after a main step; backCounter counts entries with
            // negative algorithm numbers for the puzzle type suffix.
            int backSteps = 0;
            int lastAlgorithmNumber = -2;
            int maxAlgorithm = 0;
            int backCounter = 0;
            string indent = "";

            result += @" A0 algoritmus (adat):\b0";

            //Going through history
            for (int s = 0; s < history.Count; s++)
                if (history[s].AlgorithmNumber != -2)
                {
                    // The indent is two spaces per depth level beyond the first and is kept from
                    // the previous entry when Depth is 0 or less.
                    if (history[s].Depth > 0)
                    {
                        indent = "";
                        for (int c = 0; c < history[s].Depth - 1; c++)
                        {
                            indent += "  ";
                        }
                    }
                    //putting the Candidate Table in the report
                    if (history[s].CandidatesTable != null && showCandidatesTable && history[s].AlgorithmNumber != 9)
                        result += history[s].CandidatesTable.getCandidateTable() + Environment.NewLine;

                    //logging the Algorithm change in the report
                    if (history[s].AlgorithmNumber != lastAlgorithmNumber && history[s].AlgorithmNumber >= 0 && history[s].AlgorithmNumber != 9)
                    {
                        try
                        {
                            // Algorithm numbers above 8 are labelled A10; others print as number
                            // plus one, e.g. 3 gives A4. An index past the name array goes to the
                            // catch, which leaves lastAlgorithmNumber unchanged.
                            result += @"\par\par" + indent + @"\b" + Environment.NewLine +
                                    @"A" + ((history[s].AlgorithmNumber) > 8 ? "10" : (history[s].AlgorithmNumber + 1).ToString())
                                    + " algoritmus (" + algorithmNames[history[s].AlgorithmNumber] + @"):\b0" + Environment.NewLine;
                            lastAlgorithmNumber = history[s].AlgorithmNumber;
                        }
                        catch (IndexOutOfRangeException)
                        {
                            result += indent + @"Unknown Algorithm\par" + Environment.NewLine;
                        }
                    }

                    if (history[s].AlgorithmNumber < 0)
                        backCounter++;
                    // Numbers below 2 print as main steps and reset backSteps; others print as
                    // sub-steps such as "31-2" for the second entry after a main step with Step
                    // 30.
                    if (history[s].AlgorithmNumber < 2)
                    {
                        backSteps = 0;
                        result += @"\par" + indent + Environment.NewLine + "  " + history[s].Step +
                                        @". l\'e9p\'e9s: " + history[s].Text.Replace(@"\tabs", indent);
                        step++;
                    }
                    else
                    {
                        backSteps++;
                        result += @"\par" + indent + Environment.NewLine + "  " + (history[s].Step + 1) +
                                        "-" + backSteps + @". all\'e9p\'e9s: " +
                                        history[s].Text.Replace(@"\tabs", indent);
                    }
                    if (history[s].AlgorithmNumber > maxAlgorithm)
                        maxAlgorithm = history[s].AlgorithmNumber;
                }
            // Runs when the table is full and the last entry's Step differs from the cell count.
            if (AlgorithmManager.Instance.Table.DataInTable == (tableSize * tableSize)
                && LastEntry.Step != (tableSize * tableSize))
            {
                result += @"\par" + Environment.NewLine + @"\par\b Dancing links...\b0 ";
            }

            if (AlgorithmManager.Instance.Table.DataInTable == (tableSize * tableSize))
            {
                CandidatesTable tmp = new CandidatesTable(AlgorithmManager.Instance.Table);
                result += Environment.NewLine + @"\par" + Environment.NewLine + @"\par\b A megold\'e1s: \b0"
                    + (showSimpleResult ? tmp.getSimpleTable() : tmp.getCandidateTable());

                // The type string is N, "A", the highest algorithm number plus one capped at 10,
                // then backCounter; e.g. N = 3, max 2, no negative entries gives 3A3-0.
                result +=   Environment.NewLine
                            + @"\par"
                            + Environment.NewLine
                            + @"\par\b A rejtv\'e9ny t\'edpusa: \b0 "
                            + AlgorithmManager.Instance.Table.N 
                            + "A"
                            + ((maxAlgorithm < 10) ? (maxAlgorithm + 1).ToString() : "10")
                            + "-" 
                            + backCounter;
            }
            else if (!IsEmpty && (LastEntry.AlgorithmNumber == 9))
            {
                // An unfinished table whose last entry has algorithm 9 gets a U0 type with the
                // same backCounter suffix.
                result += Environment.NewLine + @"\par" + Environment.NewLine + @"\par\b A rejtv\'e9ny t\'edpusa:\b0 " + AlgorithmManager.Instance.Table.N + "U0-"+ backCounter;
            }
            result += Environment.NewLine + @"}" + Environment.NewLine + "NIL";
            return result;
        }
    }
}
