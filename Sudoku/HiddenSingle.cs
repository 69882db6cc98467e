/*
 * Finds hidden singles: a digit that, within one row, column or box, can still go in just one
 * empty cell. Each house scan counts candidate cells for the digit and stops at two. One cell
 * yields a HiddenSinglePattern whose deletions are the cell's other candidates and the digit in
 * its other houses; zero cells with the digit not placed yields a HiddenErrorPattern. Findings go
 * to AlgorithmManager.Instance, applied at once in WritingData and queued otherwise. solve scans
 * the whole table, while TestCell rechecks the houses touched by one removal.
 */
using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
	internal class HiddenSingle : Algorithm
	{
		private class haromelem
		{
			public bool row, column, box;

			public haromelem(bool row, bool column, bool box)
			{
				this.row = row;
				this.column = column;
				this.box = box;
			}
		}

		private enum house { row = 0, column = 1, box = 2 };
		/// <summary>
		/// Marks cells already reported so a cell found by its row, column and box is queued once.
		/// solve resets the marks, TestCell creates them only when missing, and WritingData ignores
		/// them.
		/// </summary>
		private bool[,] patterns;
		private string globmessage = string.Empty;

		public HiddenSingle()
		{
			name = "Hidden Single";
		}

		/// <summary>
		/// Stops after two candidate cells, so hasdata may stay false then; the error branch needs
		/// count 0, so this does not matter.
		/// </summary>
		private void HiddenToQueueByRow(int c, int i, ref string hit)
		{
			int count = 0, writeIndex = 0;
			bool hasdata = false;

			for (int j = 0; j < t.M && count < 2; j++)
			{
				if (t.Cells[i, j].Data == c)
					hasdata = true;

				if (t.Cells[i, j].IsCandidate(c) && !t.Cells[i, j].IsData())
				{
					count++;
					writeIndex = j;
				}
			}

			// No empty cell can take c and no cell holds it, so the row cannot be completed; the
			// error points at the row's first cell.
			if (count == 0 && !hasdata)
				if (AlgorithmManager.Instance.SolveState == SolveStates.WritingData)
					AlgorithmManager.Instance.ApplyPattern(new HiddenErrorPattern(new IntPair(i, 0), i, RectangleTypes.Row, c));
				else
					AlgorithmManager.Instance.AddPattern(new HiddenErrorPattern(new IntPair(i, 0), i, RectangleTypes.Row, c));

			if (count == 1)
				if (!patterns[i,writeIndex] || AlgorithmManager.Instance.SolveState == SolveStates.WritingData)
				{
					List<int> dv = new List<int>();
					List<IntPair> dc = new List<IntPair>();
					// Deletions are the cell's other candidates, then c in its column, then c in
					// box cells outside both this row and column; the row has no other cell with
					// c.
					for (int j = 1; j <= t.M; j++)
						if (j != c)
							if (t.Cells[i, writeIndex].IsCandidate(j))
							{
								dc.Add(new IntPair(i, writeIndex));
								dv.Add(j);
							}
					for (int k = 0; k < t.M; k++)
						if (k != i)
							if (!t.Cells[k, writeIndex].IsData())
								if (t.Cells[k, writeIndex].IsCandidate(c))
								{
									dc.Add(new IntPair(k, writeIndex));
									dv.Add(c);
								}
					for (int j = i / t.N * t.N; i / t.N == j / t.N; j++)
						for (int p = writeIndex / t.N * t.N; writeIndex / t.N == p / t.N; p++)
							if (j != i && p != writeIndex)
								if (!t.Cells[j, p].IsData())
									if (t.Cells[j, p].IsCandidate(c))
									{
										dc.Add(new IntPair(j, p));
										dv.Add(c);
									}

					List<IntPair> icl = new List<IntPair>();
					List<int> icv = new List<int>();
					icv.Add(c);
					icl.Add(new IntPair(i, writeIndex));
					HiddenSinglePattern p1 = new HiddenSinglePattern(c, icv, icl, dv, dc, RectangleTypes.Row);
					// In WritingData the pattern is applied through the manager straight away; in
					// any other state it is queued.
					if (AlgorithmManager.Instance.SolveState == SolveStates.WritingData)
					{
						hit += @"\par" + System.Environment.NewLine + "  \\tabs\\tab -> " + p1.Text;
						AlgorithmManager.Instance.ApplyPattern(p1);
					}
					else if (AlgorithmManager.Instance.SolveState != SolveStates.WritingData)
					{
						hit += "\\par" + System.Environment.NewLine + "  \\tabs\\tab -> " + p1.Text;
						AlgorithmManager.Instance.AddPattern(p1);
					}
					patterns[i, writeIndex] = true;
				}
		}

		/// <summary>
		/// Mirror of the row check for column j. Deletions cover the cell's other candidates, c in
		/// its row, and c in the box outside this row and column.
		/// </summary>
		private void HiddenToQueueByColumn(int c, int j, ref string hit)
		{
			int count = 0, writeIndex = 0;
			bool hasdata = false;

			for (int i = 0; i < t.M && count < 2; i++)
			{
				if (t.Cells[i, j].Data == c)
					hasdata = true;

				if (t.Cells[i, j].IsCandidate(c) && !t.Cells[i, j].IsData())
				{
					count++;
					writeIndex = i;
				}
			}

			if (count == 0 && !hasdata)
				if (AlgorithmManager.Instance.SolveState == SolveStates.WritingData)
					AlgorithmManager.Instance.ApplyPattern(new HiddenErrorPattern(new IntPair(0, j), j, RectangleTypes.Column, c));
				else
					AlgorithmManager.Instance.AddPattern(new HiddenErrorPattern(new IntPair(0, j), j, RectangleTypes.Column, c));

			if (count == 1)
				if (!patterns[writeIndex, j] || AlgorithmManager.Instance.SolveState == SolveStates.WritingData)
				{
					List<int> dv = new List<int>();
					List<IntPair> dc = new List<IntPair>();
					for (int i = 1; i <= t.M; i++)
						if (i != c)
							if (!t.Cells[writeIndex, j].IsData())
								if (t.Cells[writeIndex, j].IsCandidate(i))
								{
									dc.Add(new IntPair(writeIndex, j));
									dv.Add(i);
								}
					for (int i = 0; i < t.M; i++)
						if (i != j)
							if (!t.Cells[writeIndex, i].IsData())
								if (t.Cells[writeIndex, i].IsCandidate(c))
								{
									dc.Add(new IntPair(writeIndex, i));
									dv.Add(c);
								}
					for (int i = writeIndex / t.N * t.N; writeIndex / t.N == i / t.N; i++)
						for (int k = j / t.N * t.N; j / t.N == k / t.N; k++)
							if (k != j)
								if (i != writeIndex)
									if (!t.Cells[i, k].IsData())
										if (t.Cells[i, k].IsCandidate(c))
										{
											dc.Add(new IntPair(i, k));
											dv.Add(c);
										}

					List<IntPair> icl = new List<IntPair>();
					List<int> icv = new List<int>();
					icv.Add(c);
					icl.Add(new IntPair(writeIndex, j));
					HiddenSinglePattern p1 = new HiddenSinglePattern(c, icv, icl, dv, dc, RectangleTypes.Column);
					if (AlgorithmManager.Instance.SolveState == SolveStates.WritingData)
					{
						hit += @"\par" + System.Environment.NewLine + "  \\tabs\\tab -> " + p1.Text;
						AlgorithmManager.Instance.ApplyPattern(p1);
					}
					else if (AlgorithmManager.Instance.SolveState != SolveStates.WritingData)
					{
						hit += "\\par" + System.Environment.NewLine + "  \\tabs\\tab -> " + p1.Text;
						AlgorithmManager.Instance.AddPattern(p1);
					}
					patterns[writeIndex, j] = true;
				}
		}

		/// <summary>
		/// i and j are box coordinates, so rows run from i*N to i*N+N-1. writejIndex holds the row
		/// and writeiIndex the column of the candidate cell.
		/// </summary>
		private void HiddenToQueueByBlock(int c, int i, int j, ref string hit)
		{
			int count = 0, writeiIndex = 0, writejIndex = 0;
			bool hasdata = false;
			
			for (int l = i * t.N; l < i * t.N + t.N && count < 2; l++)
				for (int m = j * t.N; m < j * t.N + t.N && count < 2; m++)
				{
					if (t.Cells[l, m].Data == c)
						hasdata = true;

					if (t.Cells[l, m].IsCandidate(c) && !t.Cells[l, m].IsData())
					{
						count++;
						writeiIndex = m;
						writejIndex = l;
					}
				}

			if (count == 0 && !hasdata)
				if (AlgorithmManager.Instance.SolveState == SolveStates.WritingData)
					AlgorithmManager.Instance.ApplyPattern(new HiddenErrorPattern(new IntPair(i*t.N, j*t.N), i*t.N+j+1, RectangleTypes.Box, c));
				else
					AlgorithmManager.Instance.AddPattern(new HiddenErrorPattern(new IntPair(i * t.N, j * t.N), i * t.N + j + 1, RectangleTypes.Box, c));

			if (count == 1)
				if (!patterns[writejIndex, writeiIndex] || AlgorithmManager.Instance.SolveState == SolveStates.WritingData)
				{
					List<int> dv = new List<int>();
					List<IntPair> dc = new List<IntPair>();
					for (int k = 1; k <= t.M; k++)
						if (k != c)
							if (t.Cells[writejIndex, writeiIndex].IsCandidate(k))
							{
								dc.Add(new IntPair(writejIndex, writeiIndex));
								dv.Add(k);
							}
					// Beyond the cell's other candidates, c is deleted elsewhere in the cell's row
					// and column; the box has no other cell with c.
					for (int k = 0; k < t.M; k++)
						if (k != writeiIndex)
							if (!t.Cells[writejIndex, k].IsData())
								if (t.Cells[writejIndex, k].IsCandidate(c))
								{
									dc.Add(new IntPair(writejIndex, k));
									dv.Add(c);
								}
					for (int k = 0; k < t.M; k++)
						if (k != writejIndex)
							if (!t.Cells[k, writeiIndex].IsData())
								if (t.Cells[k, writeiIndex].IsCandidate(c))
								{
									dc.Add(new IntPair(k, writeiIndex));
									dv.Add(c);
								}
					
					List<IntPair> icl = new List<IntPair>();
					List<int> icv = new List<int>();
					icv.Add(c);
					icl.Add(new IntPair(writejIndex, writeiIndex));
					HiddenSinglePattern p1 = new HiddenSinglePattern(c, icv, icl, dv, dc, RectangleTypes.Box);
					if (AlgorithmManager.Instance.SolveState == SolveStates.WritingData)
					{
						AlgorithmManager.Instance.ApplyPattern(p1);
						hit += @"\par" + System.Environment.NewLine + "  \\tabs\\tab -> " + p1.Text;
					}
					else if (AlgorithmManager.Instance.SolveState != SolveStates.WritingData)
					{
						AlgorithmManager.Instance.AddPattern(p1);
						hit += "\\par" + System.Environment.NewLine + "  \\tabs\\tab -> " + p1.Text;
					}
					patterns[writejIndex, writeiIndex] = true;
				}
		}

		/// <summary>
		/// Runs after redCand was removed from redCell, greenCell being the written cell. The row
		/// is rechecked when the rows differ, the column when the columns differ, and both when the
		/// cells coincide. The box is rechecked when the boxes differ or the two candidates differ.
		/// When MakeWriteEntry removes c from (i, o) in the written row, only column o and, if
		/// different, that cell's box are checked.
		/// </summary>
		public override string TestCell(SudokuTable table, IntPair redCell, IntPair greenCell, int redCand, int greenCand)
		{
			if (!Enabled)
				return "";

			t = table;
			if (patterns == null)
				patterns = new bool[t.M, t.M];
			string hit = "";
			if (redCell.i != greenCell.i || (redCell.i == greenCell.i && redCell.j == greenCell.j))
				HiddenToQueueByRow(redCand, redCell.i, ref hit);

			if (redCell.j != greenCell.j || (redCell.i == greenCell.i && redCell.j == greenCell.j))
				HiddenToQueueByColumn(redCand, redCell.j, ref hit);

			if (redCell.i / t.N != greenCell.i / t.N || redCell.j / t.N != greenCell.j / t.N || redCand != greenCand)
				HiddenToQueueByBlock(redCand, redCell.i / t.N, redCell.j / t.N, ref hit);
			return hit;
		}

		/// <summary>
		/// Resets the marks, then checks every digit 1..M in each row, then each column, then each
		/// N by N box. Outside WritingData, a cell found by its row is not reported again by its
		/// column or box.
		/// </summary>
		public override void solve(SudokuTable table)
		{
			if (!Enabled)
				return;

			t = table;
			string hit = "";
			patterns = new bool[t.M, t.M];

			for (int i = 0; i < t.M; i++)
				for (int h = 1; h <= t.M; h++)
					HiddenToQueueByRow(h, i, ref hit);

			for (int i = 0; i < t.M; i++)
				for (int h = 1; h <= t.M; h++)
					HiddenToQueueByColumn(h, i, ref hit);

			for (int i = 0; i < t.N; i++)
				for (int j = 0; j < t.N; j++)
					for (int k = 1; k <= t.M; k++)
						HiddenToQueueByBlock(k, i, j, ref hit);
		}
	}
}
