using System;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Sudoku
{

/// <summary>
/// This class handles a normal 9x9 sudoku table and general NxN table.
/// BOXES IN THIS CLASS ARE NUMBERED BY ROWBYROW. SO A 9x9 TABLE HAS THE FOLLOWING STRAGY:
/// 1 2 3 4 5 6 7 8 9
/// BOXES IN A TABLE HAS THE FOLLOWING STRUCTURE
/// 123
/// 456
/// 789
/// THERE ARE NO USING COORDINATES this way: {(1,1),(1,2),...,(9,9)}.
/// </summary>
public class SudokuTable : ICloneable
	{
	#region Private fields

	/// <summary>
	/// Count of cells holding a value. setCellData keeps it current, so writes that skip it, such
	/// as through Cells or cell.Data, leave it stale.
	/// </summary>
	private int data_in_table = 0;
	private int n = 3;
	private int m = 9;

	private const int  propnum = 8;
	private string[] properties;
	private string   filename;
	private SudokuCell[,] cells;

	#endregion

	#region Public properties
	public int DataInTable
		{
		get { return data_in_table; }
		}

	public string[] Properties
		{
		get { return properties; }
		set { properties = value; }
		}

	public string Filename
		{
		get { return filename; }
		}

	public SudokuCell[,] Cells
		{
		get { return cells; }
		set { cells = value; }
		}

	/// <summary>
	/// Setting N also sets M to N squared. The cell array is not rebuilt, so SudokuTableInit must
	/// run afterwards, as the constructor and LoadFromSDXXFile do.
	/// </summary>
	public int N
		{
		get { return n; }
		set 
			{ 
			n = value;
			m = n*n;
			}
		}

	public int M
		{
		get { return m; }
		private set { m = value; }
		}
	#endregion

	#region Constructors

	public SudokuTable()
		{ SudokuTableInit(); } // Default 9x9

	/// <summary>
	/// N must be set before init because the array size comes from m. For example, nsize 4 gives a
	/// 16x16 grid.
	/// </summary>
	public SudokuTable(int nsize)
		{
		N = nsize;

		SudokuTableInit();
		}
	#endregion

	private void SudokuTableInit()
		{
		data_in_table = 0;
		properties = new string[propnum];
		cells = new SudokuCell[m,m];

		for (int i=0; i<m; i++) 
			for (int j=0; j<m; j++)
				cells[i,j] = new SudokuCell(m);
		}

	/// <summary>
	/// c is 1..m, or 0 to clear the cell. The counter changes only when the cell moves between
	/// empty and filled, so overwriting one value with another leaves it as it is.
	/// </summary>
	public void setCellData (int i, int j, int c)
		{
		if (!cells[i,j].IsData()  && c != 0) data_in_table++; // Not valid cell -> valid data
		else if (cells[i,j].IsData()  && c == 0) data_in_table--;

		cells[i,j].Data = c;
		}

	public int getCellData (int i, int j)
		{
		return cells[i,j].Data;
		}

    /// <summary>
    /// Remove a candidate from the corresponding cell. It returns
    /// false if there is no candidate left.
    /// </summary>
	public bool RemoveCandidate(int i, int j, int c)
		{
		cells[i,j].RemoveCandidate(c);
		return !(cells[i,j].CandidatesNumber == 0);
		}

	/// <summary>
	/// Removes a candidate from other cells which belong to x's row, y is
	/// column index
	/// </summary>
	/// <param name="x">Cell</param>
	/// <param name="y"></param>
	/// <param name="c">Candidate to delete</param>
	public bool DeleteCandidateFromRow(int x, int y, int candidate)
		{
		bool ret = true;

		// Container loop.
		for (int i=0; i < y ; i++)
			ret &= RemoveCandidate(x,i,candidate);

		for (int i=y+1; i < m; i++)
			ret &= RemoveCandidate(x,i,candidate);

		return ret;
		}

	/// <summary>
	/// Removes a candidate from other cells which belong to x's column y is
	/// the cell's row-index
	/// </summary>
	/// <param name="x"></param>
	/// <param name="y"></param>
	/// <param name="c">Candidate to delete</param>
	public bool DeleteCandidateFromColumn(int x, int y, int candidate)
		{
		bool ret=true;
		
		// Container loop.
		for (int i=0; i < x ; i++)
			ret &= RemoveCandidate(i,y,candidate);

		for (int i=x+1; i < m; i++)
			ret &= RemoveCandidate(i,y,candidate);

		return ret;
		}

	/// <summary>
	/// Removes a candidate from block wheih contains this cell
	/// </summary>
	/// <param name="x"></param>
	/// <param name="y"></param>
	/// <param name="c">Candidate to delete</param>
	public bool DeleteCandidateFromBlock(int x, int y, int candidate)
		{
		bool ret=true;

		// Top-left corner of the box. For n=3, cell (4,7) lies in the box that starts at (3,6).
		int rb = (x/n)*n, cb = (y/n)*n; // Block's coordinates

		// First indetify the corresponding block
		for (int i=rb; i< rb+n; i++)
			for (int j=cb; j < cb+n; j++)
				if (!(i==x || j==y)) ret &= RemoveCandidate(i,j,candidate);

		return ret;
		}

	/// <summary>
	/// Removes a candidate from cell's row, column, block
	/// </summary>
	/// <param name="x"></param>
	/// <param name="y"></param>
	/// <param name="c">Candidate to delete</param>
	public bool DeleteCandidateFromThreeHouse(int x, int y, int candidate)
		{
		bool ret=true;

		ret &= DeleteCandidateFromRow(x,y,candidate);
		ret &= DeleteCandidateFromColumn(x,y,candidate);
		ret &= DeleteCandidateFromBlock(x,y,candidate);

		return ret;
		}

    /// <summary>
    /// Adds a candidate to all cells in x's row (y is the cell's row index).
    /// </summary>
	public void AddCandidateToRow(int x, int y, int candidate)
		{
		for (int i=0; i < y ; i++)
			cells[x,i].AddCandidate(candidate);

		for (int i=y+1; i < m; i++)
			cells[x,i].AddCandidate(candidate);

		}

	/// <summary>
	/// Adds a candidate to all cells of the x's column (y is the cell's row-index)
	/// </summary>
	/// <param name="x"></param>
	/// <param name="y"></param>
	/// <param name="c">Candidate to delete</param>
	public void AddCandidateToColumn(int x, int y, int candidate)
		{
		// Container loop.
		for (int i=0; i < x ; i++)
			cells[i,y].AddCandidate(candidate);

		for (int i=x+1; i < m; i++)
			cells[i,y].AddCandidate(candidate);
		}

	/// <summary>
	/// Adds a candidate to all cells of the block which contains (x,y) cell.
	/// </summary>
	public void AddCandidateToBlock(int x, int y, int candidate)
		{
		// Uses the same skip as DeleteCandidateFromBlock, so adds and removes stay symmetric.
		int rb = (x/n)*n, cb = (y/n)*n; // Blokk kezdokoordinatai.

		// Az adott block ciklusa.
		for (int i=rb; i< rb+n; i++)
			for (int j=cb; j < cb+n; j++)
				if (!(i==x || j==y)) cells[i,j].AddCandidate(candidate);
		}

	/// <summary>
	/// Adds a candidate to all cells in the same row, column, and block.
	/// </summary>
	public void AddCandidateToThreeHouse(int x, int y, int candidate)
		{
		AddCandidateToRow(x,y,candidate);
		AddCandidateToColumn(x,y,candidate);
		AddCandidateToBlock(x,y,candidate);
		}

	public bool ValidString(string str)
		{
		str = str.Trim();
		// Accepts 81 characters, or 89 characters, which is 81 cells plus 8 row separators.
		// IsMatch is unanchored, but the length check stops extra characters.
		if	(str.Length == 81 && Regex.IsMatch(str,@"[.0-9]{81}")
		||	(str.Length == 89 && Regex.IsMatch(str,@"[_+0-9]{89}")))
			return true;
		else
			return false;
		}

	/// <summary>
	/// Loads a 81 characters long string. The allowed siymbols are
	/// between 0 and 9 and '.'. '.' or '0' mean empty cell.
	/// </summary>
	/// <param name="str">String 81 charaters long.</param>
	/// <returns>True if there isn't any errors.</returns>
	public bool LoadFromString(string str)
		{
		// Check size.
		if (n != 3) // Currently working just 9x9 sudoku.
			return false;

		str = str.Trim();
		// Candidates are only removed, never reset, so this assumes the grid starts fresh. A
		// repeat load stacks eliminations on top of the old ones.
		if (!(str.Length == 81 || str.Length == 89))
			return false;

		try
			{
			int i;
			int tmpdata;

			// Remove newline characters...
			if (str.Length == 89)
				{
				str = str.Replace('_','0');
				// Removes the separator after each row. Once j separators are gone, the next one
				// sits at index 10i-i. For example, i=1 removes index 9 and i=2 removes index 18.
				for (i=1; i<9; i++)
					str = str.Remove(i*10-i,1);
				}
			str = str.Replace('.','0');

			for (i=0; i<81;i++)
				{
				tmpdata = SudokuCell.ConvertCharToCellData(str[i]);
				if (tmpdata != 0) // Number in the cell
					DeleteCandidateFromThreeHouse(i/9,i%9,tmpdata);
				setCellData(i/9,i%9,tmpdata);
				}

			return true;
			}

		catch (Exception)
			{
			return false;
			}
		}

	public string SaveToString()
		{
		string tmp = String.Empty;
		for (int i=0; i<m; i++)
			for (int j=0;j<m;j++)
				tmp += cells[i,j].Data;

		return tmp;
		}

	/// <summary>
	/// Creates a candiadate strign matrix which one can read easily
	/// </summary>
	public string CandidateTable()
		{
		string tmp = string.Empty;
		tmp += "   |  ";

		// Közbenső adatok léptékezéséhez kellenek.
		int initialcount;
		int tabs, pos;

		for (int i=0; i<m; i++)
			{
			tmp += "c" + (i+1).ToString();
			for (int j=0; j < (i>8 ? m-2 : m-1); j++)
				tmp += " ";
			}

		initialcount = tmp.Length; // Hely...

		tmp += System.Environment.NewLine;
		tmp += "---+";
		for (int i=0; i<(initialcount-4); i++)
			tmp += "-";

		tmp += System.Environment.NewLine;

		for (int i=0; i<m; i++)
			{
			tmp += "r" + (i+1).ToString() + (i > 8 ? "" : " ") + "|  ";
			for (int j=0; j<m; j++)
				{
				if (cells[i,j].IsData())
					{
					tmp += SudokuCell.ConvertCellDataToString(cells[i,j].Data, m);
					for (tabs=0; tabs<m;tabs++)
						tmp += " ";
					} // Ha létezik adat van a cellában...
				else
					{
					for (pos=1; pos<=m; pos++)
						if (cells[i,j].IsCandidate(pos))
							tmp += SudokuCell.ConvertCellDataToString(pos,m);

					for (tabs=0; tabs<(m-cells[i,j].CandidatesNumber+1); tabs++)
						tmp += " ";
					}
				}

			tmp += System.Environment.NewLine;
			}

		return tmp;
		}


	#region File I/O

	/// <summary>
	/// L. file format description at:
	/// http://www.setbb.com/phpbb/viewtopic.php?p=2310
	/// </summary>
	/// <param name="file"></param>
	/// <returns></returns>
	public bool LoadFromSDXFile(string file)
		{
		try
			{
			string line;
			string[] chars;

			SudokuTableInit(); // Initialization

			// Initialize table
			for (int i=0; i<m; i++)
				for (int j=0; j<m; j++)
					for (int k=1; k<=m; k++)
						cells[i,j].RemoveCandidate(k);

			using (StreamReader sr = new StreamReader(file))
				{
				filename = file;

				int row=0;
				while((line = sr.ReadLine())!=null)
					{
					int col = 0; // Column index
					chars=line.Split(' ');
					for (int i=0; i < chars.Length; i++)
						{
						// A braced token lists candidates as single digits, for example {137}.
						if (chars[i][0]=='{' && chars[i][chars[i].Length-1] == '}')
							{
							chars[i] = chars[i].Substring(1,chars[i].Length-2);
							for (int j=0; j<chars[i].Length; j++)
								cells[row,col].AddCandidate(
									Convert.ToInt32(chars[i][j].ToString()));

							col++;
							}
						else if (chars[i][0]== 'u')
							{
							setCellData(row,col,Convert.ToInt32(chars[i][1].ToString()));
							cells[row,col++].Foundby = -1;
							}
						else if (chars[i].Length == 1)
							{
							setCellData(row,col++,Convert.ToInt32(chars[i]));
							}
						else
							{
							for (int j=0; j<chars[i].Length; j++)
								cells[row,col].AddCandidate(
									Convert.ToInt32(chars[i][j].ToString()));

							col++;
							}
						}
				row++;
				}
			}

		return true;
		}

		catch (System.Exception)
			{return false;}
		}

	/// <summary>
	/// This type of file stores a sudoku in size x size strings, which 
	/// are seperated by spaces. the strings can contain char '{,}'. The format
	/// description is at: http://www.setbb.com/phpbb/viewtopic.php?p=3221
	/// </summary>
	/// <param name="file"></param>
	/// <returns></returns>
	public bool LoadFromSDXXFile(string file)
		{
		try
			{
			string line;
			string[] chars;

			using (StreamReader sr = new StreamReader(file))
				{
				filename = file;

				int row=0;
				while((line = sr.ReadLine())!=null)
					{
					int col = 0; // Column index
					chars=line.Split(' ');

					// The size comes from the first line's token count. For example, 16 tokens
					// gives N=4, a 16x16 grid. The init and the elimination pass run only here.
					if (row==0) // N meghatarozasa
					{
						N=(int)Math.Sqrt(chars.Length);

						SudokuTableInit(); // Initialization

						// Initialize table
						for (int i=0; i<m; i++)
							for (int j=0; j<m; j++)
								for (int k=1; k<=m; k++)
									cells[i,j].RemoveCandidate(k);
					}

					for (int i=0; i < chars.Length; i++)
						{
						if (chars[i][0]=='u')
							{
							// Values may have several digits here, for example u12, so the whole
							// suffix is parsed.
							setCellData(row,col,Convert.ToInt32(chars[i].Substring(1,chars[i].Length-1)));
							cells[row,col].Foundby = -1;
							}
						else if (chars[i][0]=='{' && chars[i][chars[i].Length-1] == '}')
							{
							chars[i] = chars[i].Substring(1,chars[i].Length-2);
							// {} stays all eliminated. Candidates are comma separated so that
							// values above 9 can be written.
							if (chars[i] != String.Empty)
								{
								string[] candidates = chars[i].Split(',');

								for (int j=0; j<candidates.Length; j++)
									cells[row,col].AddCandidate(Convert.ToInt32(candidates[j]));
								}
							}
						else
							setCellData(row,col,Convert.ToInt32(chars[i]));

						col++;
						}

					row++;
					}
				}

			return true;
			}

		catch (System.Exception)
			{return false;}
		}

	/// <summary>
	/// Loads a sudoku from file which is normal SDK type:
	/// a sudoku is 9 lines long and each line contains 9 char
	/// a char represents the actual cell value or '.' if the cell is empty.
	/// Other lines come from  #:
	/// #A name 
	/// #D difficulty
	/// #C solver
	/// #B by
	/// #S size
	/// #L Layout
	/// #V Available
	/// #U Number of random cells to use in a regulat game
	/// #T Some URL
	/// </summary>
	/// <param name="file"></param>
	/// <returns></returns>
	public bool LoadFromSDKFile(string file)
		{
		try
			{
			string line;

			using (StreamReader sr = new StreamReader(file))
				{
				filename = file;

				// 9 lines conains the cells...
				for (int i=0;(line=sr.ReadLine())!=null;)
					{
					if (line[0]=='#')
						switch (line[1])
							{
							case 'A':	properties[0] = line.Substring(2);break;
							case 'D':	properties[1] = line.Substring(2);break;
							case 'C':	properties[2] = line.Substring(2);break;
							case 'B':	properties[3] = line.Substring(2);break;
							case 'S':	properties[4] = line.Substring(2);break;
							case 'L':	properties[5] = line.Substring(2);break;																												   
							case 'V':	properties[6] = line.Substring(2);break;
							case 'U':	properties[7] = line.Substring(2);break;
							// #T is read but not stored, so it is lost on save.
							case 'T':	break;
							}

					else // elso kor vege		
						{
						int len = line.Length;
						for (int j = 0; j < len; j++)
							{
							if (line[j] != '.') 
								{
								int value = Convert.ToInt32(line[j].ToString());
								setCellData(i,j,value);
								// delete row, column and block candidates from all cells.
								DeleteCandidateFromThreeHouse(i,j,value);
								}
							else 	  setCellData(i,j,0);
							}

						i++;
						}
					}

				return true;
				}

			}

		catch (System.Exception)
			{return false;}
		}

	/// <summary>
	/// Stores the current table to the current file (filename) in
	/// a normal SDK sudoku file-format...
	/// </summary>
	/// <returns></returns>
	public bool SaveToSDKFile()
		{
		return SaveToSDKFile(filename);
		}

	/// <summary>
	/// Saves the current file to the file. the format of file
	/// is SDK, the SDK file discriptor sring represnets 
	/// a nine long strings which are terminated by one '\n'
	/// character. Each stirngs has nine characters, they
	/// can represent a cell data or the '.' character which
	/// tells the cell is empty... 
	/// The fiel isn't terminated by '\n' character...
	/// </summary>
	/// <param name="file"></param>
	/// <returns></returns>
	public bool SaveToSDKFile(string file)
		{
		// The SDK format writes one character per cell, so only the 9x9 table is supported.
		if (n != 3)
			{
			MessageBox.Show("Az SDK fájlformátum csak 9x9-es sudoku-t támogat");
			return false;// csak 9x9est tud ez az fajlformatum
			}
		else
			{
			try
				{
				using (StreamWriter sw = new StreamWriter(file))
					{
					for (int i=0; i<8; i++)
						if (properties[i] != null)
							switch(i)
								{
								case 0 : sw.WriteLine("#A"+properties[i]);break;
								case 1 : sw.WriteLine("#D"+properties[i]);break;
								case 2 : sw.WriteLine("#C"+properties[i]);break;
								case 3 : sw.WriteLine("#B"+properties[i]);break;
								case 4 : sw.WriteLine("#S"+properties[i]);break;
								case 5 : sw.WriteLine("#L"+properties[i]);break;
								case 6 : sw.WriteLine("#V"+properties[i]);break;
								case 7 : sw.WriteLine("#U"+properties[i]);break;
								default: break;
								}

					for (int i=0; i<m; i++)
						{
						for (int j=0; j<m; j++)
							sw.Write(cells[i,j].IsData() ? cells[i,j].Data.ToString() : ".");

						// There is no trailing newline after the last row.
						if (i != m-1) sw.Write(sw.NewLine);
						}
					}

				filename = file;
				return true;
				}

			catch (System.Exception)
				{return false;}
			}
		}

	/// <summary>
	/// L. format description at http://www.setbb.com/phpbb/viewtopic.php?p=2310
	/// </summary>
	/// <param name="file"></param>
	/// <returns></returns>
	public bool SaveToSDXFile()
		{
		return SaveToSDXFile(filename);
		}

	/// <summary>
	/// Saves the current table to the file in SDX format: one line
	/// per row, cells separated by spaces. A cell holds its value
	/// (prefixed by 'u' if it has a finder) or its candidates
	/// between '{' and '}'.
	/// The fiel isn't terminated by '\n' character...
	/// </summary>
	/// <param name="file"></param>
	/// <returns></returns>
	public bool SaveToSDXFile(string file)
		{
		if (n != 3)
			{
			MessageBox.Show("Az SDX fájlformátum csak 9x9-es sudoku-t támogat");
			return false;// csak 9x9est tud ez az fajlformatum
			}
		else
			{
			try
				{
				using (StreamWriter sw = new StreamWriter(file))
					{
					for (int i=0; i<m; i++)
						{
						for (int j=0; j<m; j++)
							{
							if (cells[i,j].IsData())
								sw.Write((cells[i,j].Foundby != 0 ? "u":"") + cells[i,j].Data.ToString());
							else
								{
								sw.Write("{");
								for (int l=1; l<=m; l++)
									if (cells[i,j].IsCandidate(l))
										sw.Write(l.ToString());
								sw.Write("}");
								}
							if (j!= m-1) sw.Write(" ");
							}

						if (i != m-1) sw.Write(sw.NewLine);
						}
					}

				filename = file;
				return true;
				}

			catch (System.Exception)
				{return false;}
			}
		}


	/// <summary>
	///  L. at format specification at: http://www.setbb.com/phpbb/viewtopic.php?p=3221
	/// </summary>
	/// <param name="file"></param>
	/// <returns></returns>
	public bool SaveToSDXXFile()
		{
		return SaveToSDXXFile(filename);
		}

		/// <summary>
		/// Saves the current table to the file in SDXX format: one line
		/// per row, cells separated by spaces. A cell holds its value
		/// (prefixed by 'u' if it has a finder) or its comma separated
		/// candidates between '{' and '}'.
		/// The fiel isn't terminated by '\n' character...
		/// </summary>
		/// <param name="file"></param>
		/// <returns></returns>
	public bool SaveToSDXXFile(string file)
		{
		try
			{
			using (StreamWriter sw = new StreamWriter(file))
				{
				for (int i=0; i<m; i++)
					{
					for (int j=0; j<m; j++)
						{
						if (cells[i,j].IsData())
							sw.Write((cells[i,j].Foundby != 0 ? "u":"") + cells[i,j].Data.ToString());
						else
							{
							sw.Write("{");
							// t counts the candidates written, so the comma goes between entries
							// and none follows the last one. This relies on CandidatesNumber
							// matching the candidate flags.
							int t=1;
							for (int l=1; l<=m; l++)
								if (cells[i,j].IsCandidate(l))
									sw.Write(l.ToString() + (t++ < cells[i,j].CandidatesNumber ? "," : ""));
							sw.Write("}");
							}
						if (j!= m-1) sw.Write(" ");
						}

					if (i != m-1) sw.Write(sw.NewLine);
					}
				}

			filename = file;
			return true;
			}

		catch (System.Exception)
			{return false;}
		}

	#endregion

	#region ICloneable Members

	public object Clone()
		{
		// The constructor already builds a fresh cell array and properties of the right size. The
		// loops below overwrite them with copies.
		SudokuTable table = new SudokuTable(n);

		table.m = m;   
		table.n = n;

		table.filename = filename;
		table.data_in_table = data_in_table;

		for (int i=0; i<m; i++)
			for (int j=0; j<m; j++)
				table.cells[i,j] = cells[i,j].Clone() as SudokuCell;

		for (int i=0; i<8; i++)
			table.properties[i] = properties[i];

		return table;
		}

	#endregion
}

}
