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
					for (int num = i + 1; num < list.Count; num++)
					{
						for (int num2 = num + 1; num2 < list.Count; num2++)
						{
							int num3 = 0;
							bool[] array = new bool[this.t.M + 1];
							List<IntPair> list2 = new List<IntPair>();
							for (int k = 1; k <= this.t.M; k++)
							{
								if (this.t.Cells[list[j].i, list[j].j].IsCandidate(k) || this.t.Cells[list[i].i, list[i].j].IsCandidate(k) || this.t.Cells[list[num].i, list[num].j].IsCandidate(k) || this.t.Cells[list[num2].i, list[num2].j].IsCandidate(k))
								{
									if (this.t.Cells[list[j].i, list[j].j].IsCandidate(k) && !list2.Contains(list[j]))
									{
										list2.Add(list[j]);
									}
									if (this.t.Cells[list[i].i, list[i].j].IsCandidate(k) && !list2.Contains(list[i]))
									{
										list2.Add(list[i]);
									}
									if (this.t.Cells[list[num].i, list[num].j].IsCandidate(k) && !list2.Contains(list[num]))
									{
										list2.Add(list[num]);
									}
									if (this.t.Cells[list[num2].i, list[num2].j].IsCandidate(k) && !list2.Contains(list[num2]))
									{
										list2.Add(list[num2]);
									}
									array[k] = true;
									num3++;
								}
							}
							if (num3 == 4 && list2.Count == 4)
							{
								this.CreatePatternRow(array, row, list[j].j, list[i].j, list[num].j, list[num2].j);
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
					for (int num = i + 1; num < list.Count; num++)
					{
						for (int num2 = num + 1; num2 < list.Count; num2++)
						{
							int num3 = 0;
							bool[] array = new bool[this.t.M + 1];
							List<IntPair> list2 = new List<IntPair>();
							for (int k = 1; k <= this.t.M; k++)
							{
								if (this.t.Cells[list[j].i, list[j].j].IsCandidate(k) || this.t.Cells[list[i].i, list[i].j].IsCandidate(k) || this.t.Cells[list[num].i, list[num].j].IsCandidate(k) || this.t.Cells[list[num2].i, list[num2].j].IsCandidate(k))
								{
									if (this.t.Cells[list[j].i, list[j].j].IsCandidate(k) && !list2.Contains(list[j]))
									{
										list2.Add(list[j]);
									}
									if (this.t.Cells[list[i].i, list[i].j].IsCandidate(k) && !list2.Contains(list[i]))
									{
										list2.Add(list[i]);
									}
									if (this.t.Cells[list[num].i, list[num].j].IsCandidate(k) && !list2.Contains(list[num]))
									{
										list2.Add(list[num]);
									}
									if (this.t.Cells[list[num2].i, list[num2].j].IsCandidate(k) && !list2.Contains(list[num2]))
									{
										list2.Add(list[num2]);
									}
									array[k] = true;
									num3++;
								}
							}
							if (num3 == 4 && list2.Count == 4)
							{
								this.CreatePatternColumn(array, col, list[j].i, list[i].i, list[num].i, list[num2].i);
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
				int num = bj * this.t.N;
				while (num / this.t.N == bj)
				{
					if (!this.t.Cells[i, num].IsData() && this.t.Cells[i, num].CandidatesNumber >= 2 && this.t.Cells[i, num].CandidatesNumber <= 4)
					{
						list.Add(new IntPair(i, num));
					}
					num++;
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
							int num = 0;
							bool[] array = new bool[this.t.M + 1];
							List<IntPair> list2 = new List<IntPair>();
							for (int n = 1; n <= this.t.M; n++)
							{
								if (this.t.Cells[list[j].i, list[j].j].IsCandidate(n) || this.t.Cells[list[k].i, list[k].j].IsCandidate(n) || this.t.Cells[list[l].i, list[l].j].IsCandidate(n) || this.t.Cells[list[m].i, list[m].j].IsCandidate(n))
								{
									if (this.t.Cells[list[j].i, list[j].j].IsCandidate(n) && !list2.Contains(list[j]))
									{
										list2.Add(list[j]);
									}
									if (this.t.Cells[list[k].i, list[k].j].IsCandidate(n) && !list2.Contains(list[k]))
									{
										list2.Add(list[k]);
									}
									if (this.t.Cells[list[l].i, list[l].j].IsCandidate(n) && !list2.Contains(list[l]))
									{
										list2.Add(list[l]);
									}
									if (this.t.Cells[list[m].i, list[m].j].IsCandidate(n) && !list2.Contains(list[m]))
									{
										list2.Add(list[m]);
									}
									array[n] = true;
									num++;
								}
							}
							if (num == 4 && list2.Count == 4)
							{
								this.CreatePatternBlock(array, list[j].i, list[j].j, list[k].i, list[k].j, list[l].i, list[l].j, list[m].i, list[m].j);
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
			for (int num = 0; num < this.t.N; num++)
			{
				for (int num2 = 0; num2 < this.t.N; num2++)
				{
					this.TestCellInBox(num, num2);
				}
			}
		}

		private void CreatePatternRow(bool[] test, int r, int c1, int c2, int c3, int c4)
		{
			List<IntPair> list = new List<IntPair>();
			List<int> list2 = new List<int>();
			int[] array = new int[4];
			int i = 0;
			for (int j = 1; j <= this.t.M; j++)
			{
				if (test[j])
				{
					array[i++] = j;
				}
			}
			int num = 0;
			for (int j = 0; j < this.t.M; j++)
			{
				if (j != c1 && j != c2 && j != c3 && j != c4)
				{
					for (i = 0; i < 4; i++)
					{
						if (this.t.Cells[r, j].IsCandidate(array[i]) && !this.t.Cells[r, j].IsData())
						{
							num++;
							list.Add(new IntPair(r, j));
							list2.Add(array[i]);
						}
					}
				}
			}
			if (num != 0)
			{
				List<IntPair> list3 = new List<IntPair>();
				List<int> list4 = new List<int>();
				i = 0;
				while (i < 4)
				{
					list3.Add(new IntPair(r, c1));
					list4.Add(array[i]);
					list3.Add(new IntPair(r, c2));
					list4.Add(array[i]);
					list3.Add(new IntPair(r, c3));
					list4.Add(array[i]);
					list3.Add(new IntPair(r, c4));
					list4.Add(array[i]);
					i++;
				}
				NakedQuadPattern nakedQuadPattern = new NakedQuadPattern(0, list4, list3, list2, list);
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
			List<IntPair> list = new List<IntPair>();
			List<int> list2 = new List<int>();
			int[] array = new int[4];
			int i = 0;
			for (int j = 1; j <= this.t.M; j++)
			{
				if (test[j])
				{
					array[i++] = j;
				}
			}
			int num = 0;
			for (int j = 0; j < this.t.M; j++)
			{
				if (j != c1 && j != c2 && j != c3 && j != c4)
				{
					for (i = 0; i < 4; i++)
					{
						if (this.t.Cells[j, c].IsCandidate(array[i]) && !this.t.Cells[j, c].IsData())
						{
							num++;
							list.Add(new IntPair(j, c));
							list2.Add(array[i]);
						}
					}
				}
			}
			if (num != 0)
			{
				List<IntPair> list3 = new List<IntPair>();
				List<int> list4 = new List<int>();
				i = 0;
				while (i < 4)
				{
					list3.Add(new IntPair(c1, c));
					list4.Add(array[i]);
					list3.Add(new IntPair(c2, c));
					list4.Add(array[i]);
					list3.Add(new IntPair(c3, c));
					list4.Add(array[i]);
					list3.Add(new IntPair(c4, c));
					list4.Add(array[i]);
					i++;
				}
				NakedQuadPattern nakedQuadPattern = new NakedQuadPattern(0, list4, list3, list2, list);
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
			List<IntPair> list = new List<IntPair>();
			List<int> list2 = new List<int>();
			int[] array = new int[4];
			int num = ci1 / this.t.N * this.t.N;
			int num2 = cj1 / this.t.N * this.t.N;
			int i = 0;
			for (int j = 1; j <= this.t.M; j++)
			{
				if (test[j])
				{
					array[i++] = j;
				}
			}
			int num3 = 0;
			for (int j = num; j < num + this.t.N; j++)
			{
				for (int k = num2; k < num2 + this.t.N; k++)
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
										if (this.t.Cells[j, k].IsCandidate(array[i]) && !this.t.Cells[j, k].IsData())
										{
											num3++;
											list.Add(new IntPair(j, k));
											list2.Add(array[i]);
										}
									}
								}
							}
						}
					}
				}
			}
			if (num3 != 0)
			{
				List<IntPair> list3 = new List<IntPair>();
				List<int> list4 = new List<int>();
				i = 0;
				while (i < 4)
				{
					list3.Add(new IntPair(ci1, cj1));
					list4.Add(array[i]);
					list3.Add(new IntPair(ci2, cj2));
					list4.Add(array[i]);
					list3.Add(new IntPair(ci3, cj3));
					list4.Add(array[i]);
					list3.Add(new IntPair(ci4, cj4));
					list4.Add(array[i]);
					i++;
				}
				NakedQuadPattern nakedQuadPattern = new NakedQuadPattern(0, list4, list3, list2, list);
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
			RectangleTypes rectangleTypes = houseType;
			if (rectangleTypes != RectangleTypes.Row)
			{
				if (rectangleTypes != RectangleTypes.Column)
				{
					if (rectangleTypes != RectangleTypes.Box)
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
			RectangleTypes rectangleTypes = this.houseType;
			if (rectangleTypes != RectangleTypes.Row)
			{
				if (rectangleTypes != RectangleTypes.Column)
				{
					if (rectangleTypes != RectangleTypes.Box)
					{
						return;
					}
					int i = this.greenCandidateCells[0].i / t.N * t.N;
					while (this.greenCandidateCells[0].i / t.N == i / t.N)
					{
						int num = this.greenCandidateCells[0].j / t.N * t.N;
						while (this.greenCandidateCells[0].j / t.N == num / t.N)
						{
							t.Cells[i, num].BackGroundColor = (int)GUIColors.DarkBlue;
							num++;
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
