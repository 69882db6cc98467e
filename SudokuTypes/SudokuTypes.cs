namespace SudokuTypes
{
    /// <summary>
    /// A cell position: i is the row, j the column.
    /// </summary>
    public struct IntPair
    {
        public int i;
        public int j;

        public IntPair(int i, int j)
        {
            this.i = i;
            this.j = j;
        }
    }

    /// <summary>
    /// The kind of house a pattern lies in.
    /// </summary>
    public enum RectangleTypes
    {
        Row,
        Column,
        Box
    }

    /// <summary>
    /// Colour indexes into SudokuControl's brushes, for cell backgrounds and candidates.
    /// </summary>
    public enum GUIColors
    {
        Black = 0,
        Green = 1,
        Red = 2,
        Gray = 3,
        DarkBlue = 4,
        Yellow = 5
    }

    /// <summary>
    /// Technique indexes, the same as AlgorithmManager's finding queues.
    /// </summary>
    public enum SimpleAlgorithms
    {
        Block = 2,
        NakedTriple = 5,
        Crook = 10
    }

    /// <summary>
    /// The naked- and hidden-single finding queues.
    /// </summary>
    public enum PatternTypeS
    {
        Naked = 0,
        Hidden = 1
    }
}
