using System;

namespace Sudoku
{
	/// <summary>
	/// One grid cell: a value (0 means empty) and a candidate list for values 1..m. The
	/// eliminated[] counters let removals stack, so a candidate only comes back after as many adds
	/// as removes.
	/// </summary>
	public class SudokuCell : ICloneable
		{
		public delegate void CellChangedEventType(object o);

		#region Private fields

		private int m = 9;
		private int candidatesnumber;
		private int data = 0;
		/// <summary>
		/// Per-value removal count, index value-1. Only RemoveCandidate raises it and only
		/// AddCandidate lowers it.
		/// </summary>
		private int[] eliminated;
		private bool[] candidate;
		private int foundby = 0;
		/// <summary>
		/// Brush indexes of SudokuControl: 3 is the plain background, 0 the plain candidate.
		/// </summary>
		private int backgroundcolor = 3;
		private int[] color;
		private CellChangedEventType cellChanged;

		#endregion

		#region Public Properties

		public event CellChangedEventType CellChanged 
			{
			add    { cellChanged += value; }
			remove { cellChanged -= value; }
			}

		public int CandidatesNumber
			{	get { return candidatesnumber; }}

		public int M
			{	get { return m; }}

		public int Data
			{	
			get { return data; }
			internal set { data = value; }
			}

		public int Foundby
			{
			get   { return foundby; }
			set   { foundby = value; }
			}

		public int BackGroundColor
			{
			get   { return backgroundcolor; }
			set   { backgroundcolor = value; }
			}

		#endregion

		#region Constructors etc.

		public SudokuCell()
			{  SudokuCellInit();} // by default 9x9 table

		public SudokuCell(int size)
			{  
			m = size;
			// If size is 9, then m=9 => SC for [9x9] table.
			// If size is 16, then m=16 => SC for [16x16] table.
			SudokuCellInit();
			}

        /// <summary>
        /// Initialize the cell-table.
        /// </summary>
		private void SudokuCellInit()
			{
			candidate	    = new bool[m];
			eliminated      = new int[m];
			color           = new int[m];
			for (int i=0;i<m;i++) { candidate[i]=true; eliminated[i]=0; }
			candidatesnumber = m;
			data			 = 0;
			}

		protected void OnCellChanged(object o)
		{  
		if (cellChanged!=null) cellChanged(o);
		}

		#endregion

		/// <summary>
		/// Adds a new candidate to candidates-list. The user can remove
		/// a candidate multiple times, so we increment the corresponding
		/// eliminated[], and decrement it if candidate has been added.
		/// Candidat is added when eliminated[c]==0
		/// </summary>
		public void AddCandidate(int c)
			{ 
			// Values are 1-based and arrays 0-based. A value outside 1..m throws
			// IndexOutOfRangeException.
			c--; // without bias c is from 0..m-1

			// The candidate has been eliminated more times. Then
			// as many times we add is as many we need to get back.
			--eliminated[c];
			
				// Removed twice and added once leaves eliminated at 1, so the candidate stays out.
				// An add without a matching remove pushes the counter below zero, and then a later
				// single remove will not bring it back to zero.
				if ( (!candidate[c]) && (eliminated[c]==0)) // Candidate must be added
					{
					candidatesnumber++;
					candidate[c]=true;
					}
			}

		/// <summary>
		/// Remove a candidate from candidates-list. The user can remove
		/// a candidate multiple times, so we increment the corresponding
		/// eliminated[] and remove it only if it is in candidate-list.
		/// </summary>
		public void RemoveCandidate(int c)
			{ 
			// Without bias c == SudokuTable.data: from 1..m
			c = c - 1; // Then according to bias c = 0...m-1

			// In this implementation candidates can be added and removed as well.
			// Eliminated[] is incremented by default. AddCandidate remedies
			// too many removing.
				++eliminated[c];
			
				// The counter rises on every removal, but candidatesnumber drops only on the first
				// one. This keeps it equal to the number of true entries.
				if (candidate[c]) // The cell ,must be removed from candidates-list
					{
					candidatesnumber--; // Decrement the # of candidates.
					candidate[c]=false; // This cell isn't candidate any longer.
					}
			}

		/// <summary>
		/// Return true, if c is candidate in this cell.
		/// </summary>
		public bool IsCandidate(int c)
			{ return ((c-=1)>=0 && c<m ? candidate[c] : false); }

		/// <summary>
		/// The colour of candidate c, 1..m.
		/// </summary>
		public int GetColor(int c)
			{ return color[c-1]; }

		public void SetColor(int c, int col)
			{ color[c-1] = col; }

		/// <summary>
		/// Reinitialize the cell.
		/// </summary>
		public void ResetCell()
			{
			this.SudokuCellInit();
			// This forces a full garbage collection on every reset.
			System.GC.Collect(); // Clean the memory
			}

		/// <summary>
		/// Return true if there is a valid data in this cell.
		/// </summary>
		public bool IsData()
			{ return !(data == 0); }

		/// <summary>
		/// For m &lt;= 9 the accepted characters are '1' up to the character m places above '0'
		/// ('1'..'9' when m is 9). Above 9 they are letters from 'A' onwards: for m=16 that is
		/// 'A'..'P'. Lowercase is accepted.
		/// </summary>
		public static bool IsLegalCharacter(char ch, int m)
			{
			ch = System.Char.ToUpper(ch);
			// Character code 49 is '1' and 65 is 'A'. So for m=9 the upper bound is ':' and for
			// m=16 it is 'Q'.
			return (m <= 9 ? ch>'0' && ch < (char) (m + 49) : ch > '@' && ch < (char) (m + 65));
			}

		/// <summary>
		/// Compares two cells by candidates. Its returns true
		/// if the candidate lists are identical.
		/// </summary>
		public static bool CompareByCandidates(SudokuCell cell1, SudokuCell cell2)
			{
			// Cells of different size never compare equal, even with matching flags.
			if  ((cell1.candidatesnumber !=  cell2.candidatesnumber)
			|| (cell1.m != cell2.m)) return false;
			for (int i=0; i<cell1.m; i++)
				if (cell1.candidate[i] != cell2.candidate[i]) return false;
			return true;
			}

		/// <summary>
		/// Compares two cells by candidates by the following way:
		/// return true if cell2.candidatelist is a subset of
		/// cell1.candidatelist.
		/// </summary>
		/// <param name="cell1"></param>
		/// <param name="cell2"></param>
		/// <returns></returns>
		public static bool Subset(SudokuCell cell1,SudokuCell cell2)
			{
			// A cell with fewer candidates cannot hold all of the other cell's candidates.
			// Checking the counts first saves the loop in that case.
			if  (cell1.candidatesnumber < cell2.candidatesnumber)
				return false;

			// This loops over cell1.m, so it assumes cell2 has at least as many slots.
			for	(int i=0;i<cell1.m;i++)
				if	(cell2.candidate[i] && !cell1.candidate[i]) 
					return false;

			return true;
			}
		
		/// <summary>
		/// Compares two cells by candidates: returns true if the
		/// two cells have no common candidate.
		/// </summary>
		/// <param name="cell1"></param>
		/// <param name="cell2"></param>
		/// <returns></returns>
		public static bool Disjunct(SudokuCell cell1,SudokuCell cell2)
			{
			bool IsDisjunct = true;
			// For each value the check passes when at most one cell holds it, so any shared
			// candidate makes the result false. Only the common 1..min(m) range is checked.
			for	(int i=1; i<=(cell1.m < cell2.m ? cell1.m : cell2.m); i++)
				IsDisjunct &= cell1.IsCandidate(i)^cell2.IsCandidate(i)
				||(!cell1.IsCandidate(i) && !cell2.IsCandidate(i));
			return IsDisjunct;
			}

		/// <summary>
		/// Convert c representation to char by the board size.
		/// If the size is 9 => c = c+48, else if the size is 16 =>
		/// skipping '@' => c=c+64.
		/// </summary>
		public static string ConvertCellDataToString(int c, int m)
			{ return (m <= 9 ? c.ToString() : ((char)(c+64)).ToString()); }

		/// <summary>
		/// Digits map to 0..9 and letters to their alphabet position: 'A'=1, 'P'=16. Any other
		/// character gives a value relative to '@', with no error raised.
		/// </summary>
		public static int ConvertCharToCellData(char ch)
			{
			ch = System.Char.ToUpper(ch);
			return ( (ch > '/' && ch < ':') ? ch - '0' : ch - '@');
			}

		#region Interface

		/// <summary>
		/// The clone copies the values and the elimination counters. Subscribers to CellChanged are
		/// not copied.
		/// </summary>
		public object Clone()
			{
			SudokuCell sc = new SudokuCell(m);

			sc.data = data;
			sc.foundby = foundby;
			sc.backgroundcolor = backgroundcolor;
			sc.candidatesnumber = candidatesnumber;

			for (int i=0; i<m; i++)
				{
				sc.candidate[i] = candidate[i];
				sc.eliminated[i] = eliminated[i];
				sc.color[i] = color[i];
				}

			return sc;
			}

	#endregion
	}

}
