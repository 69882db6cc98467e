using System.Linq;

namespace Sudoku
{
    /// <summary>
    /// Define the states of the sudoku application.
    /// </summary>
    public enum SolveStates
    {   
        /// <summary>
        /// User wants algorithm to solve the table.
        /// </summary>
        AlgorithmSolve,
        /// <summary>
        /// User in solving manualy the table.
        /// </summary>
        UserSolve,
        /// <summary>
        /// User wants the best human solve algorithm to show missing data.
        /// </summary>
        GettingHints,
        /// <summary>
        /// User wants to get file of data from the table.
        /// </summary>
        WritingData
    }
}
