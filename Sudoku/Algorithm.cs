using System;
using System.Windows.Forms;
using SudokuTypes;

namespace Sudoku
{
    /// <summary>
    /// A solving technique. TestCell checks one cell's consequences after a change, and solve scans
    /// a whole table.
    /// </summary>
    public abstract class Algorithm
    {
        #region Members

        protected String name = String.Empty;
        /// <summary>
        /// Each call sets this to the table it was given, and later helpers read this field.
        /// </summary>
        protected SudokuTable t;
        protected Boolean enabled = true;

        #endregion

        #region Properties

        public String Name { get { return name; } }
        public Boolean Enabled { get { return enabled; } set { enabled = value; } }

        #endregion

        #region Abstract methods
        /// <summary>
        /// Visszaadja, ha a táblázatban a redCell megadott cellájában a redCand jelölt
        /// törlődik, akkor a greenCell cellában a greenCandidate jelölt egyetlenként 
        /// marad a jelöltek között. Ha a redCand érték 0, akkor csak a greenCell érték lesz 
        /// kitöltve. :: TestCell
        /// </summary>
        /// <param name="t">t</param>
        /// <param name="redCell"></param>
        /// <param name="greenCell"></param>
        /// <param name="redCand"></param>
        /// <param name="greenCand"></param>
        /// <returns></returns>
        public abstract string TestCell(SudokuTable t, IntPair redCell, IntPair greenCell, int redCand, int greenCand);
        /// <summary>
        /// Applies or queues every pattern the technique finds in the table. It does nothing when
        /// Enabled is false.
        /// </summary>
        public abstract void solve(SudokuTable t);

        #endregion
    }
}
