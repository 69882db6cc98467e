namespace Sudoku.Algorithms
{
    /// <summary>
    /// Solvers beyond the techniques; the value marks the cells they fill (Foundby), after the
    /// technique indexes 0-10.
    /// </summary>
    public enum TertiaryAlgorithm
    {
        DLXAlgorithm = 11
    }
}
