using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using SudokuTypes;

namespace Sudoku
{
	internal class NakedQuad : Algorithm
	{
		public NakedQuad()
		{
			this.name = "Naked Quad";
		}

		public override string TestCell(SudokuTable table, IntPair redCell, IntPair greenCell, int redCand, int greenCand)
		{
			if (!this.Enabled)
			{
				return "";
			}
			this.t = table;
			if (this.t.Cells[redCell.i, redCell.j].CandidatesNumber >= 2 && this.t.Cells[redCell.i, redCell.j].CandidatesNumber <= 4)
			{
				this.TestCellInRow(redCell.i);
				this.TestCellInColumn(redCell.j);
				this.TestCellInBox(redCell.i / this.t.N, redCell.j / this.t.N);
			}
			return "";
		}

		private void TestCellInRow(int row)
		{
			List<IntPair> list = new List<IntPair>();
			for (int i = 0; i < this.t.M; i++)
			{
				if (!this.t.Cells[row, i].IsData() && this.t.Cells[row, i].CandidatesNumber >= 2 && this.t.Cells[row, i].CandidatesNumber <= 4)
				{
					list.Add(new IntPair(row, i));
				}
			}
			for (int j = 0; j < list.Count; j++)
			{
				for (int i = j + 1; i < list.Count; i++)
				{
					for (int l = i + 1; l < list.Count; l++)
					{
						for (int m = l + 1; m < list.Count; m++)
						{
							int digitCount = 0;
							bool[] test = new bool[this.t.M + 1];
							List<IntPair> cells = new List<IntPair>();
							for (int k = 1; k <= this.t.M; k++)
							{
								if (this.t.Cells[list[j].i, list[j].j].IsCandidate(k) || this.t.Cells[list[i].i, list[i].j].IsCandidate(k) || this.t.Cells[list[l].i, list[l].j].IsCandidate(k) || this.t.Cells[list[m].i, list[m].j].IsCandidate(k))
								{
									if (this.t.Cells[list[j].i, list[j].j].IsCandidate(k) && !cells.Contains(list[j]))
									{
										cells.Add(list[j]);
									}
									if (this.t.Cells[list[i].i, list[i].j].IsCandidate(k) && !cells.Contains(list[i]))
									{
										cells.Add(list[i]);
									}
									if (this.t.Cells[list[l].i, list[l].j].IsCandidate(k) && !cells.Contains(list[l]))
									{
										cells.Add(list[l]);
									}
									if (this.t.Cells[list[m].i, list[m].j].IsCandidate(k) && !cells.Contains(list[m]))
									{
										cells.Add(list[m]);
									}
									test[k] = true;
									digitCount++;
								}
							}
							if (digitCount == 4 && cells.Count == 4)
							{
								this.CreatePatternRow(test, row, list[j].j, list[i].j, list[l].j, list[m].j);
							}
						}
					}
				}
			}
		}

		private void TestCellInColumn(int col)
		{
			List<IntPair> list = new List<IntPair>();
			for (int i = 0; i < this.t.M; i++)
			{
				if (!this.t.Cells[i, col].IsData() && this.t.Cells[i, col].CandidatesNumber >= 2 && this.t.Cells[i, col].CandidatesNumber <= 4)
				{
					list.Add(new IntPair(i, col));
				}
			}
			for (int j = 0; j < list.Count; j++)
			{
				for (int i = j + 1; i < list.Count; i++)
				{
					for (int l = i + 1; l < list.Count; l++)
					{
						for (int m = l + 1; m < list.Count; m++)
						{
							int digitCount = 0;
							bool[] test = new bool[this.t.M + 1];
							List<IntPair> cells = new List<IntPair>();
							for (int k = 1; k <= this.t.M; k++)
							{
								if (this.t.Cells[list[j].i, list[j].j].IsCandidate(k) || this.t.Cells[list[i].i, list[i].j].IsCandidate(k) || this.t.Cells[list[l].i, list[l].j].IsCandidate(k) || this.t.Cells[list[m].i, list[m].j].IsCandidate(k))
								{
									if (this.t.Cells[list[j].i, list[j].j].IsCandidate(k) && !cells.Contains(list[j]))
									{
										cells.Add(list[j]);
									}
									if (this.t.Cells[list[i].i, list[i].j].IsCandidate(k) && !cells.Contains(list[i]))
									{
										cells.Add(list[i]);
									}
									if (this.t.Cells[list[l].i, list[l].j].IsCandidate(k) && !cells.Contains(list[l]))
									{
										cells.Add(list[l]);
									}
									if (this.t.Cells[list[m].i, list[m].j].IsCandidate(k) && !cells.Contains(list[m]))
									{
										cells.Add(list[m]);
									}
									test[k] = true;
									digitCount++;
								}
							}
							if (digitCount == 4 && cells.Count == 4)
							{
								this.CreatePatternColumn(test, col, list[j].i, list[i].i, list[l].i, list[m].i);
							}
						}
					}
				}
			}
		}

		private void TestCellInBox(int bi, int bj)
		{
			List<IntPair> list = new List<IntPair>();
			for (int i = bi * this.t.N; i / this.t.N == bi; i++)
			{
				int j = bj * this.t.N;
				while (j / this.t.N == bj)
				{
					if (!this.t.Cells[i, j].IsData() && this.t.Cells[i, j].CandidatesNumber >= 2 && this.t.Cells[i, j].CandidatesNumber <= 4)
					{
						list.Add(new IntPair(i, j));
					}
					j++;
				}
			}
			for (int j = 0; j < list.Count; j++)
			{
				for (int k = j + 1; k < list.Count; k++)
				{
					for (int l = k + 1; l < list.Count; l++)
					{
						for (int m = l + 1; m < list.Count; m++)
						{
							int digitCount = 0;
							bool[] test = new bool[this.t.M + 1];
							List<IntPair> cells = new List<IntPair>();
							for (int n = 1; n <= this.t.M; n++)
							{
								if (this.t.Cells[list[j].i, list[j].j].IsCandidate(n) || this.t.Cells[list[k].i, list[k].j].IsCandidate(n) || this.t.Cells[list[l].i, list[l].j].IsCandidate(n) || this.t.Cells[list[m].i, list[m].j].IsCandidate(n))
								{
									if (this.t.Cells[list[j].i, list[j].j].IsCandidate(n) && !cells.Contains(list[j]))
									{
										cells.Add(list[j]);
									}
									if (this.t.Cells[list[k].i, list[k].j].IsCandidate(n) && !cells.Contains(list[k]))
									{
										cells.Add(list[k]);
									}
									if (this.t.Cells[list[l].i, list[l].j].IsCandidate(n) && !cells.Contains(list[l]))
									{
										cells.Add(list[l]);
									}
									if (this.t.Cells[list[m].i, list[m].j].IsCandidate(n) && !cells.Contains(list[m]))
									{
										cells.Add(list[m]);
									}
									test[n] = true;
									digitCount++;
								}
							}
							if (digitCount == 4 && cells.Count == 4)
							{
								this.CreatePatternBlock(test, list[j].i, list[j].j, list[k].i, list[k].j, list[l].i, list[l].j, list[m].i, list[m].j);
							}
						}
					}
				}
			}
		}

		public override void solve(SudokuTable table)
		{
			if (!this.Enabled)
			{
				return;
			}
			this.t = table;
			for (int i = 0; i < this.t.M; i++)
			{
				this.TestCellInRow(i);
			}
			for (int i = 0; i < this.t.M; i++)
			{
				this.TestCellInColumn(i);
			}
			for (int bi = 0; bi < this.t.N; bi++)
			{
				for (int bj = 0; bj < this.t.N; bj++)
				{
					this.TestCellInBox(bi, bj);
				}
			}
		}

		private void CreatePatternRow(bool[] test, int r, int c1, int c2, int c3, int c4)
		{
			List<IntPair> redCells = new List<IntPair>();
			List<int> redValues = new List<int>();
			int[] actualValues = new int[4];
			int i = 0;
			for (int j = 1; j <= this.t.M; j++)
			{
				if (test[j])
				{
					actualValues[i++] = j;
				}
			}
			int redCount = 0;
			for (int j = 0; j < this.t.M; j++)
			{
				if (j != c1 && j != c2 && j != c3 && j != c4)
				{
					for (i = 0; i < 4; i++)
					{
						if (this.t.Cells[r, j].IsCandidate(actualValues[i]) && !this.t.Cells[r, j].IsData())
						{
							redCount++;
							redCells.Add(new IntPair(r, j));
							redValues.Add(actualValues[i]);
						}
					}
				}
			}
			if (redCount != 0)
			{
				List<IntPair> greenCells = new List<IntPair>();
				List<int> greenValues = new List<int>();
				i = 0;
				while (i < 4)
				{
					greenCells.Add(new IntPair(r, c1));
					greenValues.Add(actualValues[i]);
					greenCells.Add(new IntPair(r, c2));
					greenValues.Add(actualValues[i]);
					greenCells.Add(new IntPair(r, c3));
					greenValues.Add(actualValues[i]);
					greenCells.Add(new IntPair(r, c4));
					greenValues.Add(actualValues[i]);
					i++;
				}
				NakedQuadPattern nakedQuadPattern = new NakedQuadPattern(0, greenValues, greenCells, redValues, redCells);
				nakedQuadPattern.HouseType = RectangleTypes.Row;
				if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve)
				{
					AlgorithmManager.Instance.ApplyPattern(nakedQuadPattern);
				}
				else
				{
					AlgorithmManager.Instance.AddPattern(nakedQuadPattern);
				}
			}
		}

		private void CreatePatternColumn(bool[] test, int c, int c1, int c2, int c3, int c4)
		{
			List<IntPair> redCells = new List<IntPair>();
			List<int> redValues = new List<int>();
			int[] actualValues = new int[4];
			int i = 0;
			for (int j = 1; j <= this.t.M; j++)
			{
				if (test[j])
				{
					actualValues[i++] = j;
				}
			}
			int redCount = 0;
			for (int j = 0; j < this.t.M; j++)
			{
				if (j != c1 && j != c2 && j != c3 && j != c4)
				{
					for (i = 0; i < 4; i++)
					{
						if (this.t.Cells[j, c].IsCandidate(actualValues[i]) && !this.t.Cells[j, c].IsData())
						{
							redCount++;
							redCells.Add(new IntPair(j, c));
							redValues.Add(actualValues[i]);
						}
					}
				}
			}
			if (redCount != 0)
			{
				List<IntPair> greenCells = new List<IntPair>();
				List<int> greenValues = new List<int>();
				i = 0;
				while (i < 4)
				{
					greenCells.Add(new IntPair(c1, c));
					greenValues.Add(actualValues[i]);
					greenCells.Add(new IntPair(c2, c));
					greenValues.Add(actualValues[i]);
					greenCells.Add(new IntPair(c3, c));
					greenValues.Add(actualValues[i]);
					greenCells.Add(new IntPair(c4, c));
					greenValues.Add(actualValues[i]);
					i++;
				}
				NakedQuadPattern nakedQuadPattern = new NakedQuadPattern(0, greenValues, greenCells, redValues, redCells);
				nakedQuadPattern.HouseType = RectangleTypes.Column;
				if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve)
				{
					AlgorithmManager.Instance.ApplyPattern(nakedQuadPattern);
				}
				else
				{
					AlgorithmManager.Instance.AddPattern(nakedQuadPattern);
				}
			}
		}

		private void CreatePatternBlock(bool[] test, int ci1, int cj1, int ci2, int cj2, int ci3, int cj3, int ci4, int cj4)
		{
			List<IntPair> redCells = new List<IntPair>();
			List<int> redValues = new List<int>();
			int[] actualValues = new int[4];
			int boxRow = ci1 / this.t.N * this.t.N;
			int boxCol = cj1 / this.t.N * this.t.N;
			int i = 0;
			for (int j = 1; j <= this.t.M; j++)
			{
				if (test[j])
				{
					actualValues[i++] = j;
				}
			}
			int redCount = 0;
			for (int j = boxRow; j < boxRow + this.t.N; j++)
			{
				for (int k = boxCol; k < boxCol + this.t.N; k++)
				{
					if (j != ci1 || k != cj1)
					{
						if (j != ci2 || k != cj2)
						{
							if (j != ci3 || k != cj3)
							{
								if (j != ci4 || k != cj4)
								{
									for (i = 0; i < 4; i++)
									{
										if (this.t.Cells[j, k].IsCandidate(actualValues[i]) && !this.t.Cells[j, k].IsData())
										{
											redCount++;
											redCells.Add(new IntPair(j, k));
											redValues.Add(actualValues[i]);
										}
									}
								}
							}
						}
					}
				}
			}
			if (redCount != 0)
			{
				List<IntPair> greenCells = new List<IntPair>();
				List<int> greenValues = new List<int>();
				i = 0;
				while (i < 4)
				{
					greenCells.Add(new IntPair(ci1, cj1));
					greenValues.Add(actualValues[i]);
					greenCells.Add(new IntPair(ci2, cj2));
					greenValues.Add(actualValues[i]);
					greenCells.Add(new IntPair(ci3, cj3));
					greenValues.Add(actualValues[i]);
					greenCells.Add(new IntPair(ci4, cj4));
					greenValues.Add(actualValues[i]);
					i++;
				}
				NakedQuadPattern nakedQuadPattern = new NakedQuadPattern(0, greenValues, greenCells, redValues, redCells);
				nakedQuadPattern.HouseType = RectangleTypes.Box;
				if (AlgorithmManager.Instance.SolveState == SolveStates.AlgorithmSolve)
				{
					AlgorithmManager.Instance.ApplyPattern(nakedQuadPattern);
				}
				else
				{
					AlgorithmManager.Instance.AddPattern(nakedQuadPattern);
				}
			}
		}

		private string globmessage = string.Empty;
	}
}

namespace Sudoku.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}

		public Settings()
		{
		}

		private static Settings defaultInstance = ((Settings)SettingsBase.Synchronized(new Settings()));
	}
}

namespace Sudoku
{
	public class HiddenErrorPattern : Pattern
	{
		private RectangleTypes houseType;

		private int houseIndex;

		public HiddenErrorPattern(IntPair cell, int houseIndex, RectangleTypes houseType, int candidate)
		{
			this.algorithmIndex = 9;
			this.houseIndex = houseIndex;
			this.houseType = houseType;
			this.candidateValue = candidate;
			this.greenCandidates = new List<int>();
			this.greenCandidateCells = new List<IntPair>();
			this.greenCandidateCells.Add(cell);
			this.redCandidates = new List<int>();
			this.redCandidateCells = new List<IntPair>();
			this.text = "";
			if (houseType != RectangleTypes.Row)
			{
				if (houseType != RectangleTypes.Column)
				{
					if (houseType != RectangleTypes.Box)
					{
						return;
					}
					this.text = "b" + houseIndex.ToString() + " blokkban egy cellában sincs " + SudokuCell.ConvertCellDataToString(this.candidateValue, AlgorithmManager.Instance.Table.M) + " jelölt";
				}
				else
				{
					this.text = "c" + houseIndex.ToString() + " oszlopban egy cellában sincs " + SudokuCell.ConvertCellDataToString(this.candidateValue, AlgorithmManager.Instance.Table.M) + " jelölt";
				}
			}
			else
			{
				this.text = "r" + houseIndex.ToString() + " sorban egy cellában sincs " + SudokuCell.ConvertCellDataToString(this.candidateValue, AlgorithmManager.Instance.Table.M) + " jelölt";
			}
		}

		protected override string getReportEntry(SudokuTable t)
		{
			return "\\highlight1 " + this.text + "\\highlight0";
		}

		public override void PaintPattern(SudokuTable t)
		{
			for (int i = 0; i < t.M; i++)
			{
				for (int j = 0; j < t.M; j++)
				{
					t.Cells[i, j].BackGroundColor = (int)GUIColors.Gray;
					for (int k = 1; k <= t.M; k++)
					{
						t.Cells[i, j].SetColor(k, (int)GUIColors.Black);
					}
				}
			}
			if (this.houseType != RectangleTypes.Row)
			{
				if (this.houseType != RectangleTypes.Column)
				{
					if (this.houseType != RectangleTypes.Box)
					{
						return;
					}
					int i = this.greenCandidateCells[0].i / t.N * t.N;
					while (this.greenCandidateCells[0].i / t.N == i / t.N)
					{
						int j = this.greenCandidateCells[0].j / t.N * t.N;
						while (this.greenCandidateCells[0].j / t.N == j / t.N)
						{
							t.Cells[i, j].BackGroundColor = (int)GUIColors.DarkBlue;
							j++;
						}
						i++;
					}
					return;
				}
				for (int l = 0; l < t.M; l++)
				{
					t.Cells[l, this.greenCandidateCells[0].j].BackGroundColor = (int)GUIColors.DarkBlue;
				}
				return;
			}
			for (int m = 0; m < t.M; m++)
			{
				t.Cells[this.greenCandidateCells[0].i, m].BackGroundColor = (int)GUIColors.DarkBlue;
			}
		}
	}
}
