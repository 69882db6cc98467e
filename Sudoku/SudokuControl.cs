/*
 * Draws an m-by-m Sudoku grid (m = n*n) from a SudokuTable and lets the user edit it with mouse
 * and keyboard. The selection uses one of two granularities: Large coordinates address whole
 * cells, and Small coordinates address the n-by-n pencilmark positions inside each cell, so a
 * Small index is the cell index times n plus the position within it. OnPaint recomputes the pixel
 * cell size and calls DrawSudokuTable, and mouse hits and clipboard images reuse that size. Key
 * presses write a value or strike a candidate through the table's methods, then raise TableChanged
 * so listeners see the edited table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sudoku;
using System.Collections.Generic;
using SudokuTypes;

namespace Sudoku
{
	public class SudokuControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Large selects a whole cell; Small selects one candidate position inside a cell.
		/// </summary>
		public enum SelectionRectangleSize { Small, Large };
		public delegate void TableChangedEventType(object o, SudokuTableEventArgs e);
		public delegate void WarningEventType(object o, string message);
		public event TableChangedEventType TableChanged;
		public event WarningEventType WarningEvent;

		/// <summary>
		/// Indexed by each cell's BackGroundColor and by the per-candidate GetColor value, so those
		/// values must stay within the six entries.
		/// </summary>
		Brush[] brushes = new Brush[] { Brushes.Black , Brushes.DarkGreen, Brushes.Red, Brushes.LightYellow, Brushes.LightGray, Brushes.PaleGreen };
		/// <summary>
		/// Pixel width and height of one cell, set on each paint by integer division of the control
		/// size by m; mouse hits and CopyImageToClipboard use the values from the last paint.
		/// </summary>
		int wl,hl;
		private int m=9;
		private int n=3;
		/// <summary>
		/// Colors a cell value by its Foundby, with index |Foundby| % 12, so values typed here
		/// (Foundby 0) are drawn black.
		/// </summary>
		Brush[] DataColors = new Brush[] { Brushes.Black, Brushes.DarkBlue, Brushes.DarkGreen, Brushes.DarkSlateGray, Brushes.DarkRed, Brushes.DarkSeaGreen, Brushes.DodgerBlue, Brushes.DarkViolet, Brushes.DarkSlateGray, Brushes.Firebrick, Brushes.ForestGreen, Brushes.DarkOrange };
		/// <summary>
		/// In Small mode the getter returns the containing cell and the setter lands on that cell's
		/// first candidate position; e.g. with n = 3 the Small selection (7, 4) reads as cell (2,
		/// 1), and setting (2, 1) stores (6, 3).
		/// </summary>
		public IntPair SelectedCell
		{
			get 
			{
				if (selectionSize == SelectionRectangleSize.Large)
					return selectedcell; 
				else 
					return new IntPair(selectedcell.i / n, selectedcell.j / n); 
			}
			set 
			{
				if (selectionSize == SelectionRectangleSize.Large)
					selectedcell = value;
				else
					selectedcell = new IntPair(value.i * n, value.j * n);
			}
		}
		public SelectionRectangleSize SelectionSize 
		{
			get { return selectionSize; } 
			// Switching mode rescales the stored coordinates so the same cell stays selected;
			// going from Large to Small lands on the cell's top-left candidate position.
			set 
			{
				if (selectionSize == value)
					return;
				selectionSize = value;
				// With nothing selected (-1, -1) there is no cell to map.
				if (selectedcell.i < 0)
					return;
				if (selectionSize == SelectionRectangleSize.Large)
				{
					selectedcell.i /= n;
					selectedcell.j /= n;
				}
				else
				{
					selectedcell.i *= n;
					selectedcell.j *= n;
				}			}
		}
	   	
		public FontFamily Bigfontfamily 
		{ 
			get { return bigfontfamily; } 
			set { bigfontfamily = value; } 
		}
		public FontFamily Littlefontfamily
		{ 
			get { return littlefontfamily; } 
			set { littlefontfamily = value; }
		}
		public bool Pencilmarks 
		{ 
			get { return pencilmarks; } 
			// Redraws at once, since pencilmarks are drawn only while this flag is set.
			set {
				pencilmarks = value;
				this.Refresh();
			}
		}

		public int M 
		{ 
			get { return m; } 
			private set { m = value; } 
		}
		public int N
		{ 
			get { return n; } 
			// Changing the size discards the table for an empty one of the new order, clears the
			// selection and highlights, and reports the new table with false and 0; non-positive
			// values are ignored.
			set
			{
				if (value > 0)
				{
					n = value;
					m = n * n;
					table = new SudokuTable(n);
					UnSelectCell();
					highlightedcells.Clear();
					OnTableChanged(this, new SudokuTableEventArgs(table, false, 0));
					GC.Collect();
					Refresh();
				}
			}
		}

		/// <summary>
		/// Cell coordinates paired with the color used to fill that cell on screen.
		/// </summary>
		struct IntPairWithColor 
		{
			public IntPair pair;
			public Color color;
			public IntPairWithColor(int x, int y, Color col)
			{
				pair.i = x;
				pair.j = y;
				color = col;
			}
		};

		private IntPair selectedcell;
		private SelectionRectangleSize selectionSize;

		/// <summary>
		/// Filled by Highlight and cleared on reset; drawn only when DrawSudokuTable gets a color
		/// other than White.
		/// </summary>
		List<IntPairWithColor> highlightedcells; 
		private FontFamily bigfontfamily;
		private FontFamily littlefontfamily;
		private SudokuTable table;
		private bool pencilmarks;

		public SudokuControl()
		{
			// MyInit runs first so the table, the empty selection (-1, -1), the highlight list and
			// the fonts exist before any paint.
			MyInit();
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

		/// <summary>
		/// Goes through N, so even the current size yields a fresh empty table and a TableChanged
		/// event.
		/// </summary>
		public void Reset(int size)
		{
			N = size;
		}
		public void Reset()
		{
			Reset(n);
		}
		private void MyInit()
		{
			// Painting only in WM_PAINT with double buffering avoids flicker, and ResizeRedraw
			// rescales the grid whenever the control is resized.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			table = new SudokuTable(n);
			selectedcell = new IntPair(-1, -1);
			highlightedcells = new List<IntPairWithColor>();
			littlefontfamily = new FontFamily("Arial");
			bigfontfamily = new FontFamily("Arial");
		}
		public void UpdateTable(SudokuTable t)
		{
			// Stores a clone, so the control's later edits leave the caller's table unchanged;
			// listeners receive the clone.
			table = t.Clone() as SudokuTable;
			OnTableChanged(this, new SudokuTableEventArgs(table, false, 0));
			Refresh();
		}
		/// <summary>
		/// Coordinates are taken in the current mode's units and are not range-checked.
		/// </summary>
		public void SelectCell(int i, int j)
		{
			selectedcell.i = i;
			selectedcell.j = j;
			Refresh();
		}
		public void UnSelectCell()
		{
			selectedcell.i = -1;
			selectedcell.j = -1;
			Refresh();
		}
		public void HighlightReset()
		{
			highlightedcells.Clear();
			Refresh();
		}
		/// <summary>
		/// Replaces earlier highlights: each cell without a value that still has candidate c gets
		/// the color.
		/// </summary>
		public void Highlight(int c, Color color)
		{
			highlightedcells.Clear();
			for (int i = 0; i < m; i++)
				for (int j = 0; j < m; j++)
					if (table.Cells[i, j].IsCandidate(c) && !table.Cells[i, j].IsData())
						highlightedcells.Add(new IntPairWithColor(i, j, color));
			Refresh();
		}
		/// <summary>
		/// Raised with false and 0 when the table is replaced, true with the typed value for key
		/// edits, and true with 0 on Delete.
		/// </summary>
		protected void OnTableChanged(object o, SudokuTableEventArgs e)
		{			// Invoke the event if and only if any handler is attached
			if (TableChanged != null)
				TableChanged(o, e);		
		}
		protected void OnWarningEvent(object o, string message)
		{			// Invoke the event if and only if any handler is attached
			if (WarningEvent != null)
				WarningEvent(o, message);
		}
		/// <summary>
		/// Passes White so highlights are left out; the selection border is drawn only in OnPaint,
		/// so it is not in the image either.
		/// </summary>
		public void CopyImageToClipboard()
		{
			Bitmap image = new Bitmap(wl * m, hl * m);
			using (Graphics g = Graphics.FromImage (image))
				DrawSudokuTable(g, Color.White);
			Clipboard.SetDataObject(image);
		}
		public void DrawSudokuTable(Graphics g, Color color)
		{ 
			for (int j = 0; j < m; j++)
				for (int i = 0; i < m; i++)
				{	// draw background color
					g.FillRectangle(brushes[table.Cells[i, j].BackGroundColor], j * wl, i * hl, j * wl + wl, i * hl + hl);
				}
			// Highlights are inset 1 px and filled after backgrounds but before text and grid
			// lines, so the lines stay on top.
			if (color != Color.White)
				highlightedcells.ForEach((ipc) => 
				{
					using (SolidBrush b = new SolidBrush(ipc.color))
						g.FillRectangle(b, wl * ipc.pair.j + 1, hl * ipc.pair.i + 1, wl-1, hl-1);
				});

			StringFormat sf = new StringFormat(StringFormatFlags.FitBlackBox);
			sf.LineAlignment = StringAlignment.Center;
			sf.Alignment = StringAlignment.Center;
			// Cell values use littlefont at the full cell height and pencilmarks use bigfont at
			// 1/n of it; both are clamped to 1 pixel because a Font needs a positive size.
			Font littlefont = new Font(littlefontfamily, hl <= 0 ? 1 : hl, GraphicsUnit.Pixel);
			Font bigfont = new Font(bigfontfamily, hl / n <= 0 ? 1 : hl / n, GraphicsUnit.Pixel);

			RectangleF cellrectangle = new RectangleF();
			for (int i = 0; i < m; i++)		// draw data and pencilmarks
				for (int j = 0; j < m; j++)
				{
					cellrectangle.X = wl * j + 1;
					cellrectangle.Y = hl * i + 1;
					cellrectangle.Width = wl;
					cellrectangle.Height = hl;
					if (table.Cells[i, j].IsData())
						g.DrawString(SudokuCell.ConvertCellDataToString(table.Cells[i, j].Data, m),
							littlefont, DataColors[Math.Abs(table.Cells[i, j].Foundby) % 12], cellrectangle, sf);

					else if (pencilmarks)
					{
						// Candidate k sits in column (k-1)%n and row (k-1)/n of the cell's n-by-n
						// sub-grid; for n = 3, k = 6 gives column 2, row 1, the middle of the
						// right edge.
						for (int k = 1; k <= m; ++k)
							if (table.Cells[i,j].IsCandidate(k))
								g.DrawString(
								SudokuCell.ConvertCellDataToString(k, m), bigfont, brushes[table.Cells[i, j].GetColor(k)],
								new RectangleF(wl * j + ((k-1) % n) * wl / n, hl * i + 1 + (((k-1) / n) * hl / n), wl / n, hl / n),
								sf);
					}
				}

			for (int i = 0; i <= m; i++) // draw the grid over
			{
				using (Pen pen = new Pen((i % n == 0 ? Color.Black : Color.Gray), (i % n == 0 ? 2 : 1)))
				{
					g.DrawLine(pen, 0, hl * i, wl * m, hl * i);
					g.DrawLine(pen, wl * i, 0, wl * i, hl * m);
				}
			}
			littlefont.Dispose();
			bigfont.Dispose();
			sf.Dispose();
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			// Integer division, so leftover pixels at the right and bottom lie outside the grid.
			wl = this.Width / m;
			hl = this.Height / m;
			Graphics g = e.Graphics;
			DrawSudokuTable(g, Color.LightYellow);
			// With nothing selected (-1, -1) the border rectangle ends at x and y 0, so it falls
			// outside the visible area.
			if (selectionSize == SelectionRectangleSize.Large)
				ControlPaint.DrawBorder(e.Graphics,
					new Rectangle(wl * selectedcell.j + 1, hl * selectedcell.i + 1, (wl-1), (hl-1)),
					Color.Blue, 2, ButtonBorderStyle.Outset, 
					Color.Blue, 2, ButtonBorderStyle.Outset, 
					Color.Blue, 2, ButtonBorderStyle.Outset, 
					Color.Blue, 2, ButtonBorderStyle.Outset);
			else
				ControlPaint.DrawBorder(e.Graphics,
					new Rectangle(wl * selectedcell.j / n + 1, hl * selectedcell.i / n + 1, wl / n - 1, hl / n - 1),
					Color.Red, 2, ButtonBorderStyle.Outset,
					Color.Red, 2, ButtonBorderStyle.Outset,
					Color.Red, 2, ButtonBorderStyle.Outset,
					Color.Red, 2, ButtonBorderStyle.Outset);
			base.OnPaint(e);
		}
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			int val = 0;
			if (selectedcell.i >= 0)
			{
				if (selectionSize == SelectionRectangleSize.Large)
				{
					// Accepts only a value that is still a candidate of the cell; a value already
					// in the cell is first given back to the cell's three houses, then the new one
					// is struck from them, and Foundby 0 marks it as typed here.
					if (SudokuCell.IsLegalCharacter(e.KeyChar, m))
					{
						val = SudokuCell.ConvertCharToCellData(e.KeyChar);
						if (table.Cells[selectedcell.i, selectedcell.j].IsCandidate(val))
						{
							if (table.Cells[selectedcell.i, selectedcell.j].IsData())
							{
								int oldData = table.Cells[selectedcell.i, selectedcell.j].Data;
								table.AddCandidateToThreeHouse(selectedcell.i, selectedcell.j, oldData);
							}
							table.DeleteCandidateFromThreeHouse(selectedcell.i, selectedcell.j, val);
							table.setCellData(selectedcell.i, selectedcell.j, val);
							table.Cells[selectedcell.i, selectedcell.j].Foundby = 0;
							OnTableChanged(this, new SudokuTableEventArgs(table, true, val));
						}
						Refresh();
					}
				}
				else if (selectionSize == SelectionRectangleSize.Small)
				{
					// The key must match the selected position: with n = 3 and selection (4, 5),
					// the cell is (1, 1) and the position is 1*3 + 2 + 1 = 6, so only 6 removes
					// candidate 6 from cell (1, 1).
					if (SudokuCell.IsLegalCharacter(e.KeyChar, m))
					{
						val = SudokuCell.ConvertCharToCellData(e.KeyChar);
						if (table.Cells[selectedcell.i / n, selectedcell.j / n].IsCandidate(val) &&
						   (selectedcell.i % n) * n + selectedcell.j % n + 1 == val)
						{
							table.RemoveCandidate(selectedcell.i / n, selectedcell.j / n, val);
							OnTableChanged(this, new SudokuTableEventArgs(table, true, val));
						}
						Refresh();
					}
				}
			}
			base.OnKeyPress(e);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (selectedcell.i >= 0)
			{
				// For n = 3 the limit is 8 in Large mode and 26 in Small mode.
				int selectionlimit = 0;
				if (selectionSize == SelectionRectangleSize.Large)
					selectionlimit = m - 1;
				else
					selectionlimit = m * n - 1;
				switch (keyData)
				{
					case Keys.Down:
						if (selectedcell.i < selectionlimit)
						{
							SelectCell(selectedcell.i + 1, selectedcell.j);
							// Stepping in Small mode onto a cell that already holds a value
							// switches to Large, since such a cell shows no pencilmarks to select.
							if (selectionSize == SelectionRectangleSize.Small)
								if (table.Cells[selectedcell.i / n, selectedcell.j / n].IsData())
									SelectionSize = SelectionRectangleSize.Large;
							Refresh();
						}
						break;
					case Keys.Up:
						if (selectedcell.i > 0)
						{
							SelectCell(selectedcell.i - 1, selectedcell.j);
							if (selectionSize == SelectionRectangleSize.Small)
								if (table.Cells[selectedcell.i / n, selectedcell.j / n].IsData())
									SelectionSize = SelectionRectangleSize.Large;
							Refresh();
						}
						break;
					case Keys.Left:
						if (selectedcell.j > 0)
						{
							SelectCell(selectedcell.i, selectedcell.j - 1);
							if (selectionSize == SelectionRectangleSize.Small)
								if (table.Cells[selectedcell.i / n, selectedcell.j / n].IsData())
									SelectionSize = SelectionRectangleSize.Large;
							Refresh();
						}
						break;
					case Keys.Right:
						if (selectedcell.j < selectionlimit)
						{
							SelectCell(selectedcell.i, selectedcell.j + 1);
							if (selectionSize == SelectionRectangleSize.Small)
								if (table.Cells[selectedcell.i / n, selectedcell.j / n].IsData())
									SelectionSize = SelectionRectangleSize.Large;
							Refresh();
						}
						break;
					case Keys.Delete:
						// SelectedCell maps a Small selection to its cell, so Delete clears the
						// whole cell in either mode and gives its value back as a candidate to the
						// cell's houses.
						if (table.Cells[SelectedCell.i, SelectedCell.j].IsData())
						{
							table.AddCandidateToThreeHouse(SelectedCell.i, SelectedCell.j, table.Cells[SelectedCell.i, SelectedCell.j].Data);
							table.setCellData(SelectedCell.i, SelectedCell.j, 0);
							OnTableChanged(this, new SudokuTableEventArgs(table, true, 0));
							Refresh();
						}
						break;
					case Keys.Tab:
						if (selectionSize == SelectionRectangleSize.Large)
							SelectionSize = SelectionRectangleSize.Small;
						else
							SelectionSize = SelectionRectangleSize.Large;
						Refresh();
						// Tab is used here, so it does not move the focus on.
						return true;
					default:
						break;
				}
			}
			// Every other key is passed on, whether or not it moved the selection.
			return base.ProcessDialogKey(keyData);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			{
				// k is the number of positions per side in the current mode; e.g. hl = 40, n = 3
				// and Y = 95 give row 2 in Large mode and 285/40 = 7 in Small mode, which is
				// sub-row 1 of row 2.
				int i = 0, j = 0, k = 0;
				if (selectionSize == SelectionRectangleSize.Large)
				{
					k = m;
					i = e.Y / hl;
					j = e.X / wl;
				}
				else
				{
					k = n * m;
					i = e.Y * n / hl;
					j = e.X * n / wl;
				}
				// Clicks in the leftover strip beyond the grid are ignored, and clicking the
				// already selected position skips the redraw.
				if (i >= 0 && j >= 0 && i < k && j < k)
					if (selectedcell.i != i || selectedcell.j != j)
						SelectCell(i, j);
			}
			base.OnMouseDown(e);
		}
	}
}
