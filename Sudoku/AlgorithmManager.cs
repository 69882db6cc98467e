/*
 * Holds the shared solving state for one puzzle: the working table, a copy of its givens, a
 * history of moves, and eleven queues of found patterns indexed by algorithm number. Algorithms
 * such as HiddenSingle report what they find back through AddPattern or ApplyPattern on Instance,
 * and SolveState tells them whether to queue or apply. Solve runs the enabled algorithms in order,
 * drains their queues into the table, and falls back to the chosen advanced method when they
 * stall. User actions log to the history, rerun GetHints to refill the queues and redraw through
 * sudokuControl, which must be set before these calls.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.Net;
using System.IO;
using System.Drawing;
using Sudoku.Properties;
using SudokuTypes;

namespace Sudoku
{
	public class AlgorithmManager
	{
		#region Values
		/// <summary>
		/// Backing field for Instance; the private constructor fills it on first access.
		/// </summary>
		private static AlgorithmManager AlgorithmManager_instance;
		private Crook crookAlgorithm;
		private SudokuHistory sudokuHistory;
		/// <summary>
		/// Set when applying a pattern fails. While it is true, Solve and ProcessQueue take no more
		/// patterns. It is cleared on restart and at the start of each Solve.
		/// </summary>
		private bool error;
		/// <summary>
		/// Set by ApplyPattern(Pattern) whenever a pattern is applied; Solve's inner loop keeps
		/// making passes only while it is true.
		/// </summary>
		private bool foundPattern;
		/// <summary>
		/// Index of the algorithm whose queue is being handled. ProcessQueue changes it, and
		/// TestCell reads it to choose which extra algorithms to consult.
		/// </summary>
		private int currentAlgorithm;
		/// <summary>
		/// Givens of the puzzle; RestartTable copies them back into table, and Report reads their
		/// size.
		/// </summary>
		private SudokuTable original;
		/// <summary>
		/// Queue and index of the pattern last painted by ChangeShownPattern.
		/// </summary>
		private IntPair currentPattern;
		private readonly Algorithm[] algorithms; //0 - naked single, 1 - hidden single, 2 - intersection removal, 3-8 naked and hidden sets
		private AdvancedAlgorithms advancedAlgorithm;
		private int solveDepth;
		private SolveStates solveState;
		private SudokuTable table;
		/// <summary>
		/// Eleven pattern queues indexed by algorithm number. Index 9 and the Crook queue are
		/// handled apart from the nine algorithms in GetHints and AddPattern.
		/// </summary>
		private List<List<Pattern>> findings;
		private SudokuControl sudokuControl;
		/// <summary>
		/// Highest algorithm index applied during the current Solve; Solve resets it to 0, and
		/// ProcessQueue and ApplyPattern raise it.
		/// </summary>
		public int sudokuType;

		#endregion
		#region Properties
		public static AlgorithmManager Instance
		{
			get
			{
				if (AlgorithmManager_instance == null)
				{
					AlgorithmManager_instance = new AlgorithmManager();
				}

				return AlgorithmManager_instance;
			}
		}

		public AdvancedAlgorithms AdvancedAlgorithm
		{
			get
			{
				return advancedAlgorithm;
			}
			set
			{
				this.advancedAlgorithm = value;
			}
		}

		public int SolveDepth
		{
			get
			{
				return this.solveDepth;
			}
			set
			{
				this.solveDepth = value;
			}
		}

		public SolveStates SolveState
		{
			get
			{
				return this.solveState;
			}
			set
			{
				this.solveState = value;
			}
		}

		public SudokuTable Table
		{
			get
			{
				return table;
			}
			set
			{
				this.table = value;
			}
		}

		public string Report
		{
			get
			{
				return sudokuHistory.GetReport(original.M);
			}
		}

		public bool ShowCandidateTablesInReport
		{
			get
			{
				return sudokuHistory.ShowCandidatesTable;
			}
			set
			{
				sudokuHistory.ShowCandidatesTable = value;
			}
		}

		public bool ShowSimpleResult
		{
			get
			{
				return sudokuHistory.ShowSimpleResult;
			}
			set
			{
				sudokuHistory.ShowSimpleResult = value;
			}
		}

		public List<List<Pattern>> Findings
		{
			get
			{
				return findings;
			}
			set
			{
				findings = value;
			}
		}

		public SudokuControl SudokuControl
		{
			get
			{
				return sudokuControl;
			}
			set
			{
				sudokuControl = value;
			}
		}
		#endregion
		#region Functions
		public bool GetAlgorithmState(int algindex)
		{
			return algorithms[algindex].Enabled;
		}

		public void SetAlgorithmState(int algindex, bool state)
		{
			algorithms[algindex].Enabled = state;
		}

		/// <summary>
		/// Replaces both the working table and the givens with new tables of the given size; the
		/// history and queues are left as they are.
		/// </summary>
		public void SetTableSize(int size)
		{
			error = false;
			table = new SudokuTable(size);
			original = new SudokuTable(size);
		}

		/// <summary>
		/// Rolls back to the givens: table becomes a clone of original, the history is reset, and
		/// hints are recomputed before redrawing.
		/// </summary>
		public void RestartTable()
		{
			sudokuHistory.ShowCandidatesTable = true;
			crookAlgorithm = new Crook();
			error = false;
			table = this.original.Clone() as SudokuTable;
			sudokuHistory.ResetHistory();
			solveDepth = 0;
			ResetAlgorithms();
			GetHints();
			sudokuControl.UpdateTable(table);
		}

		/// <summary>
		/// The slot order must match the comment on algorithms, because Solve, GetHints and
		/// MakeWriteEntry address algorithms by position. Intersection receives the box size of the
		/// initial table.
		/// </summary>
		private AlgorithmManager()
		{
			crookAlgorithm = new Crook();
			solveState = SolveStates.WritingData;
			advancedAlgorithm = AdvancedAlgorithms.Off;
			error = false;
			table = new SudokuTable(3);
			original = new SudokuTable();
			findings = new List<List<Pattern>>();
			sudokuHistory = new SudokuHistory();
			algorithms = new Algorithm[9];
			algorithms[0] = new NakedSingle();
			algorithms[1] = new HiddenSingle();
			algorithms[2] = new Intersection(table.N);
			algorithms[3] = new NakedPair();
			algorithms[4] = new HiddenPair();
			algorithms[5] = new NakedTriple();
			algorithms[6] = new HiddenTriple();
			algorithms[7] = new NakedQuad();
			algorithms[8] = new HiddenQuad();
			// Every index up to 10 must have a list before any algorithm reports a pattern.
			for (int i = 0; i < 11; i++)
				findings.Add(new List<Pattern>());
		}

		/// <summary>
		/// Takes whatever is now in Table as the new givens and clears the history. The manager is
		/// left in WritingData, and no hints are computed.
		/// </summary>
		public void StartNewPuzzle()
		{
			sudokuHistory.ShowCandidatesTable = true;
			crookAlgorithm = new Crook();
			solveState = SolveStates.WritingData;
			error = false;
			original = Table.Clone() as SudokuTable;
			sudokuHistory.ClearHistory();
			solveDepth = 1;
			ResetAlgorithms();
			sudokuControl.UpdateTable(table);
		}

		public void StartNewPuzzle(SudokuTable t)
		{
			sudokuHistory.ShowCandidatesTable = true;
			crookAlgorithm = new Crook();
			solveState = SolveStates.UserSolve;
			error = false;
			table = t;
			original = Table.Clone() as SudokuTable;
			this.sudokuHistory.ClearHistory();
			this.solveDepth = 0;

			// Logs each given as a history entry with algorithm number -1 so the report starts
			// from the givens; the cell at i = 0, j = 4 gets text beginning "r1c5=".
			for (int i = 0; i < this.original.M; ++i)
			{
				for (int j = 0; j < this.original.M; ++j)
				{
					if (this.original.Cells[i, j].IsData())
					{
						HistoryEntry e = new HistoryEntry(new IntPair(i, j), this.original.Cells[i, j].Data, new List<IntPair>(), new List<int>(), -1)
						{
							Text = "r" + (i + 1) + "c" + (j + 1) + "=" +
							SudokuCell.ConvertCellDataToString(this.original.Cells[i, j].Data, this.table.M) + " (Adat)"
						};
						this.sudokuHistory.AddEntry(e, false);
					}
				}
			}

			this.solveDepth = 1;
			ResetAlgorithms();
			GetHints();
			sudokuControl.UpdateTable(table);
		}

		/// <summary>
		/// Downloads the page at url and splits each line on double quotes. The first fragment that
		/// ValidString accepts and LoadFromString parses becomes the new puzzle. A failed parse's
		/// break leaves only that line's fragment loop, so reading goes on with the next line. With
		/// no puzzle found, the current table is redrawn and true is returned; any exception gives
		/// false.
		/// </summary>
		public bool openwww(string url)
		{
			try
			{
				using (StreamReader reader = new StreamReader(WebRequest.Create(url).GetResponse().GetResponseStream()))
				{
					string line;
					while ((line = reader.ReadLine()) != null)
					{
						string[] words = line.Split('"');
						foreach (string word in words)
						{
							if (Table.ValidString(word))
							{
								SudokuTable t = new SudokuTable();
								if (!t.LoadFromString(word))
									break;
								StartNewPuzzle(t);
								// StartNewPuzzle has shown the puzzle, so later lines are not read.
								return true;
							}
						}
					}
				}
				sudokuControl.UpdateTable(table);
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		public void Solve()
		{
			// A depth of 0, as left by RestartTable, is run as depth 1.
			if (solveDepth == 0)
				solveDepth = 1;

			sudokuType = 0;
			// At depth 1, Solve does nothing when the last history entry has algorithm number 9.
			if (!sudokuHistory.IsEmpty)
				if (sudokuHistory.LastEntry.AlgorithmNumber == 9 && solveDepth == 1)
					return;

			bool stop = false;
			Nishio nishio = new Nishio();

			error = false;
			ResetAlgorithms();
			RemoveShownPattern();

			// Each outer round runs the logical algorithms until they stall, then lets the
			// advanced method either add a guess or end the loop.
			do
			{
				foundPattern = true;
				// A pass repeats while a pattern was applied, nothing failed and the grid is not
				// full (DataInTable below M*M, e.g. 81 when M is 9).
				while (!error && foundPattern && table.DataInTable != table.M * table.M)
				{
					foundPattern = false;
					for (int i = 0; i < algorithms.Length && !error; ++i)
					{
						currentAlgorithm = i;
						solveState = SolveStates.AlgorithmSolve;
						algorithms[i].solve(Table);

						// Every non-empty queue from this index down to 0 is drained. Setting i to
						// currentAlgorithm - 1 makes the loop's ++i resume at the algorithm whose
						// queue was drained last, so it runs again on the changed table.
						for (int j = currentAlgorithm; j >= 0; --j)
							if (findings[j].Count > 0)
							{
								ProcessQueue(j);
								i = currentAlgorithm - 1;
							}

						// When a set algorithm (index above 2) changed the table, i = 1 makes the
						// next iteration start at index 2, Intersection. Because foundPattern is
						// cleared, the while loop repeats only if something is applied after this
						// restart.
						if (foundPattern && currentAlgorithm > 2)
						{
							i = currentAlgorithm = 1;
							foundPattern = false;
						}

						if (Table.DataInTable == Table.M * Table.M)
							break;
					}
				}

				if (table.DataInTable != table.M * table.M)
				{
					switch (advancedAlgorithm)
					{
						case AdvancedAlgorithms.Nishio:
							// Nishio and Crook receive the error flag from the last round. A null
							// entry stops the loop; otherwise the guess is logged, the flag
							// cleared and the queues emptied for another round.
							HistoryEntry e = nishio.Guess(error);
							if (e == null)
							{
								stop = true;
								break;
							}
							sudokuHistory.AddEntry(e, false);
							error = false;
							ResetAlgorithms();
							break;
						case AdvancedAlgorithms.Crook:
							HistoryEntry e2 = crookAlgorithm.Guess(error);
							if (e2 == null)
							{
								stop = true;
								break;
							}
							error = false;
							sudokuHistory.AddEntry(e2, false);
							ResetAlgorithms();
							break;
						// Dancing Links works on the table in one run, and Table is replaced with
						// its result, ending the loop.
						case AdvancedAlgorithms.DancingLinks:
							DancingLinks solver = new DancingLinks();
							solver.Table = Table;
							solver.Run();
							Table = solver.Table;
							stop = true;
							break;
						case AdvancedAlgorithms.Off:
							stop = true;
							break;
					}
				}
				else
					stop = true;
			} while (!stop);

			SolveState = SolveStates.UserSolve;
			sudokuControl.UpdateTable(Table);
		}

		/// <summary>
		/// Applies one algorithm's queued patterns from the front, skipping any whose target cell
		/// already holds data. On an error it returns at once, leaving the failing pattern at the
		/// head. Afterwards it drains the Naked and Hidden queues again in case applying refilled
		/// them, so currentAlgorithm ends at the last queue drained.
		/// </summary>
		private void ProcessQueue(int queueIndex)
		{
			if (queueIndex < 0)
				return;

			currentAlgorithm = queueIndex;
			while (findings[queueIndex].Count != 0 && !error)
			{
				if (!Table.Cells[findings[queueIndex][0].CandidatePosition.i, findings[queueIndex][0].CandidatePosition.j].IsData())
				{
					error = ApplyPattern(findings[queueIndex][0]);
					if (queueIndex > sudokuType)
						sudokuType = queueIndex;
					if (error)
						return;
				}
				findings[queueIndex].RemoveAt(0);
			}

			if (!error && findings[(int)PatternTypeS.Naked].Count > 0)
				ProcessQueue((int)PatternTypeS.Naked);
			if (!error && findings[(int)PatternTypeS.Hidden].Count > 0)
				ProcessQueue((int)PatternTypeS.Hidden);
		}

		/// <summary>
		/// Indices below 2 and index 9 are applied as they are; the rest must pass IsValid. A
		/// candidates snapshot is stored only for Crook, on an empty history, or when this entry
		/// starts a run of a new algorithm number, so later entries in the same run carry null. The
		/// returned error flag, while set, blocks every further pattern.
		/// </summary>
		public bool ApplyPattern(Pattern p)
		{
			if (!error)
			{
				if (p.AlgorithmIndex < 2 || p.AlgorithmIndex == 9 || p.IsValid())
				{
					if (sudokuType < p.AlgorithmIndex)
						sudokuType = p.AlgorithmIndex;
					HistoryEntry h;
					CandidatesTable c = null;
					if (p.AlgorithmIndex == (int)SimpleAlgorithms.Crook || sudokuHistory.IsEmpty || sudokuHistory.LastEntry.AlgorithmNumber != p.AlgorithmIndex)
						c = new CandidatesTable(table);
					error = !p.ApplyPattern(Table, out h);
					h.CandidatesTable = c;
					sudokuHistory.AddEntry(h, false);
					foundPattern = true;
				}
			}
			return error;
		}

		/// <summary>
		/// Restores the table saved by the Crook algorithm when the last entry has algorithm number
		/// 9, then refreshes hints, colours and display.
		/// </summary>
		public void LoadCrookTable()
		{
			if (!sudokuHistory.IsEmpty)
				if (sudokuHistory.LastEntry.AlgorithmNumber == 9)
				{
					crookAlgorithm.LoadBackupedTable();
					GetHints();
					RemoveShownPattern();
					sudokuControl.UpdateTable(Table);
				}
		}

		/// <summary>
		/// Drops all queued patterns by building eleven fresh lists; lists handed out earlier
		/// through Findings are not emptied.
		/// </summary>
		private void ResetAlgorithms()
		{
			findings = new List<List<Pattern>>();
			for (int i = 0; i < 11; i++)
				findings.Add(new List<Pattern>());
		}

		/// <summary>
		/// Rebuilds the hint queues from the current table. SolveState is GettingHints while the
		/// nine algorithms run. A Crook hint is added only when none of them found anything and the
		/// grid is not full. The state then returns to WritingData if it was that, and otherwise to
		/// UserSolve.
		/// </summary>
		public void GetHints()
		{
			bool ready = true;
			bool temp = solveState == SolveStates.WritingData;

			SolveState = SolveStates.GettingHints;
			findings[9].Clear();
			for (int i = 0; i < 9; i++)
			{
				findings[i].Clear();
				algorithms[i].solve(Table);
				if (findings[i].Count > 0)
					ready = false;
			}

			findings[(int)SimpleAlgorithms.Crook].Clear();
			if (ready && Table.DataInTable != Table.M * Table.M)
			{
				findings[(int)SimpleAlgorithms.Crook].Add(crookAlgorithm.GetCrookHint());
			}

			if (temp)
				SolveState = SolveStates.WritingData;
			else
				SolveState = SolveStates.UserSolve;
		}

		/// <summary>
		/// Indices below 2, index 9 and an empty queue take the pattern directly. Other queues are
		/// scanned with Equals, and a pattern equal to one already present is dropped.
		/// </summary>
		public void AddPattern(Pattern p)
		{
			if (p.AlgorithmIndex < 2 || findings[p.AlgorithmIndex].Count == 0 || p.AlgorithmIndex == 9)
				findings[p.AlgorithmIndex].Add(p);
			else
			{
					for (int i = 0; i < findings[p.AlgorithmIndex].Count; i++)
					{
						if (findings[p.AlgorithmIndex][i].Equals(p))
							return;
					}
					findings[p.AlgorithmIndex].Add(p);
			}
		}

		/// <summary>
		/// Applies pattern ind of queue alg as a user-chosen hint; alg above 10 returns false
		/// untouched, and queue 10 also records the move with Crook. GetHints rebuilds the queues
		/// afterwards, so indices taken earlier no longer point at the same patterns.
		/// </summary>
		public bool ApplyPattern(int alg, int ind)
		{
			if (alg > 10) return false;
			HistoryEntry h;
			CandidatesTable c = null;

			if (alg == 10)
				crookAlgorithm.RecordMove(findings[alg][ind].CandidatePosition.i, findings[alg][ind].CandidatePosition.j, findings[alg][ind].CandidateValue);

			if (alg == 10 || sudokuHistory.IsEmpty || sudokuHistory.LastEntry.AlgorithmNumber != alg)
				c = new CandidatesTable(table);

			error = !findings[alg][ind].ApplyPattern(Table, out h);
			h.CandidatesTable = c;
			sudokuHistory.AddEntry(h, false);
			GetHints();
			sudokuControl.UpdateTable(Table);

			return error;
		}

		public void UndoLastPattern()
		{
			if (sudokuHistory.UndoIsAllowed)
			{
				sudokuHistory.RemoveLastEntry();
				GetHints();
				sudokuControl.UpdateTable(Table);
			}
		}

		/// <summary>
		/// A manual candidate removal is logged with algorithm number -2.
		/// </summary>
		public void RemoveCandidate(int i, int j, int c)
		{
			Table.RemoveCandidate(i, j, c);
			sudokuHistory.AddEntry(new HistoryEntry(new IntPair(i, j), c, -2), false);
			GetHints();
			sudokuControl.UpdateTable(Table);
		}

		public void WriteCandidate(int i, int j, int c)
		{
			if (Table.Cells[i, j].IsData())
				return;

			// ce stays true unless the written digit matches a queued naked or hidden single for
			// this cell; only such off-hint moves are recorded with Crook.
			bool ce = true;
			for (int f = 0; f < 2; f++)
			{
				foreach (Pattern pa in findings[f])
				{
					if (pa.CandidateValue == c && pa.CandidatePosition.i == i && pa.CandidatePosition.j == j)
						ce = false;
				}
			}

			if (ce)
				crookAlgorithm.RecordMove(i, j, c);

			// The snapshot is taken before MakeWriteEntry removes candidates, and MakeWriteEntry
			// runs before setCellData, so its scans see the cell before the digit is set.
			CandidatesTable cT = new CandidatesTable(table);
			HistoryEntry h = MakeWriteEntry(i, j, c);
			h.CandidatesTable = cT;
			Table.setCellData(i, j, c);

			sudokuHistory.AddEntry(h, true);

			// A logged write with a non-negative algorithm number moves WritingData to UserSolve;
			// a negative one starts a fresh Crook state.
			if (solveState == SolveStates.WritingData)
				if (sudokuHistory.LastEntry.AlgorithmNumber >= 0)
					solveState = SolveStates.UserSolve;

			if (sudokuHistory.LastEntry.AlgorithmNumber < 0)
				crookAlgorithm = new Crook();

			GetHints();
			sudokuControl.UpdateTable(Table);
		}

		/// <summary>
		/// Removes digit c from the written cell's column, row and box, and every other candidate
		/// from the cell itself. Each removed (cell, value) pair is collected in the parallel lists
		/// pos and val. After each removal the single checks run on the touched cell, and their
		/// text becomes the entry's Text.
		/// </summary>
		private HistoryEntry MakeWriteEntry(int i, int j, int c)
		{
			string hit = "";

			List<IntPair> pos = new List<IntPair>();
			List<int> val = new List<int>();

			for (int u = 0; u < Table.M; u++)
			{
				if (Table.Cells[u, j].IsCandidate(c))
					if (u != i)
					{
						Table.RemoveCandidate(u, j, c);
						hit += algorithms[0].TestCell(Table, new IntPair(u, j), new IntPair(i, j), c, c) +
							algorithms[1].TestCell(Table, new IntPair(u, j), new IntPair(i, j), c, c);

						pos.Add(new IntPair(u, j));
						val.Add(c);
					}
			}

			for (int o = 0; o < Table.M; o++)
			{
				if (Table.Cells[i, o].IsCandidate(c))
					if (o != j)
					{
						Table.RemoveCandidate(i, o, c);
						hit += algorithms[0].TestCell(Table, new IntPair(i, o), new IntPair(i, j), c, c) +
							algorithms[1].TestCell(Table, new IntPair(i, o), new IntPair(i, j), c, c);

						pos.Add(new IntPair(i, o));
						val.Add(c);
					}
			}

			// The box loops start at the box's first row and column and stop when the index leaves
			// the box: with N = 3 and i = 4, u runs 3, 4, 5. Cells sharing the row or column are
			// skipped because the first two loops handled them.
			for (int u = i / Table.N * Table.N; i / Table.N == (u / Table.N); u++)
				for (int o = j / Table.N * Table.N; j / Table.N == (o / Table.N); o++)
				{
					if (Table.Cells[u, o].IsCandidate(c))
						if (u != i && o != j)
						{
							Table.RemoveCandidate(u, o, c);
							hit += algorithms[0].TestCell(Table, new IntPair(u, o), new IntPair(i, j), c, c) +
							algorithms[1].TestCell(Table, new IntPair(u, o), new IntPair(i, j), c, c);
							pos.Add(new IntPair(u, o));
							val.Add(c);
						}
				}

			for (int u = 1; u < Table.M + 1; u++)
			{
				if (Table.Cells[i, j].IsCandidate(u))
				{
					if (c != u)
					{
						Table.RemoveCandidate(i, j, u);
						// With green cell (-1, -1) and u differing from c, HiddenSingle.TestCell
						// checks this cell's row, column and box for digit u.
						hit += algorithms[1].TestCell(Table, new IntPair(i, j), new IntPair(-1, -1), u, c);
						pos.Add(new IntPair(i, j));
						val.Add(u);
					}
				}
			}

			return new HistoryEntry(new IntPair(i, j), c, pos, val, -1)
			{
				Text = hit
			};
		}

		/// <summary>
		/// Checks a cell after redCand was removed from redCell. The naked single check always
		/// runs, the hidden single check once currentAlgorithm is above 0, and the current
		/// algorithm's check when it is above 1. SolveState is UserSolve during the checks, so
		/// HiddenSingle queues rather than applies, and it is AlgorithmSolve on return whatever it
		/// was before.
		/// </summary>
		public string TestCell(IntPair redCell, IntPair greenCell, int redCand, int greenCand)
		{
			SolveState = SolveStates.UserSolve;

			string hit = "";

			hit += algorithms[0].TestCell(Table, redCell, greenCell, redCand, greenCand);
			if (currentAlgorithm > 0)
				hit += algorithms[1].TestCell(Table, redCell, greenCell, redCand, greenCand);
			if (currentAlgorithm > 1)
				hit += algorithms[currentAlgorithm].TestCell(Table, redCell, greenCell, redCand, greenCand);

			SolveState = SolveStates.AlgorithmSolve;

			return hit;
		}

		/// <summary>
		/// Clears highlighting on every cell: a grey background and black for each candidate 1..M.
		/// </summary>
		public void RemoveShownPattern()
		{
			for (int i = 0; i < table.M; i++)
				for (int j = 0; j < table.M; j++)
				{
					table.Cells[i, j].BackGroundColor = (int)GUIColors.Gray;
					for (int h = 1; h <= table.M; h++)
						table.Cells[i, j].SetColor(h, (int)GUIColors.Black);
				}

		}

		public void ChangeShownPattern(int alg, int ind)
		{
			currentPattern.i = alg;
			currentPattern.j = ind;
			Findings[alg][ind].PaintPattern(Table);
			sudokuControl.UpdateTable(Table);
		}

		public Color GetCellBackgroundColor(int x, int y)
		{
				return Color.Violet;
		}

		public Color GetNumberNoteColor(int x, int y, int c)
		{
				return Color.Violet;
		}
		#endregion
	}
}
