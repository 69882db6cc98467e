/*
 * Event data holding a SudokuTable, a user-step flag and a number, all fixed once by the
 * constructor.
 */
using System;

namespace Sudoku
{
	public class SudokuTableEventArgs : EventArgs
	{
	public  readonly bool userstep;
	public  readonly SudokuTable table;
	public  readonly int numberChanged;
	
		public SudokuTableEventArgs(SudokuTable st, bool user, int number)
			{
			userstep = user;
			table    = st;
			numberChanged = number;
			}
	}
}
