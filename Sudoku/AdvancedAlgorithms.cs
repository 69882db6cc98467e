namespace Sudoku
{
    /// <summary>
    /// Define advanced algorithms (for dificulty level)
    /// </summary>
    public enum AdvancedAlgorithms
    {
        /// <summary>
        /// Use Nishio algorithm.
        /// </summary>
        Nishio,
        /// <summary>
        /// Use Crook algorithm.
        /// </summary>
        Crook,
        /// <summary>
        /// Use Dancing Links algorithm to find the solutions.
        /// </summary>
        DancingLinks,
        /// <summary>
        /// No advanced algorithms.
        /// </summary>
        Off
    }
}
