/*
 * Solves a square Sudoku as an exact-cover problem with Dancing Links. BuildTable makes one matrix
 * row per (row, column, digit) choice and four blocks of constraint columns. SetStartingGrid
 * selects the rows of the given digits, and Solve searches recursively, stopping after a second
 * solution so Count separates unique from ambiguous puzzles. Nodes form circular doubly linked
 * lists across rows and down columns, and Cover/UnCover unlink and relink them in mirrored order.
 * One shared stack holds every chosen row. Table must be assigned before Run, because its setter
 * creates that stack.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;

namespace Sudoku
{
    class DancingLinks
    {
        private SudokuTable t;
        /// <summary>
        /// Solutions found by the last run; the search stops once this passes one, so it ends at 0,
        /// 1 or 2.
        /// </summary>
        private int count;

        private class Node
        {
            public Node left, right, up, down;
            public Header head;
            public int row;

            public Node()
                : this(-1)
            { }
            /// <summary>
            /// A new node links to itself in all four directions, so it is already a valid
            /// one-element ring. Row -1 marks nodes that are not matrix entries, such as headers
            /// and CreateTable's placeholders.
            /// </summary>
            public Node(int row)
            {
                left = this;
                right = this;
                up = this;
                down = this;
                this.row = row;
                head = null;
            }
        }
        /// <summary>
        /// Column header: size is the number of nodes still linked in its column, which FindMin
        /// reads. Head points to itself, so p.head works for any node.
        /// </summary>
        private class Header : Node
        {
            public int size;
            public int name;

            public Header(int name)
            {
                this.name = name;
                size = 0;
                head = this;
            }
        }
        /// <summary>
        /// rows[r] is the first node appended for matrix row r; SelectRow and UnselectRow use it as
        /// the start and end of that row's ring.
        /// </summary>
        private Header[] columns;
        private Node[] rows;
        private Stack stack;
        private Header root;

        #region konstruktorok
        /// <summary>
        /// A tábla a kitöltött (helyes megoldás) esetén megkapott tábla.
        /// </summary>
        public SudokuTable Table
        {
            get { return t.Clone() as SudokuTable; }
            set { t = value.Clone() as SudokuTable; 
            stack = new Stack(t.M * t.M);
            }
        }
        public int Count { get { return count; } }

        public DancingLinks()
        {
            t = new SudokuTable();
            root = new Header(0);
        }
        public void Init()
        {
        }
        #endregion

        /// <summary>
        /// Each header is spliced in just left of root, at the end of the ring, so headers run in
        /// index order from root.right.
        /// </summary>
        void CreateTable(int r, int c)
        {
            columns = new Header[c];
            rows = new Node[r];

            // fejek létrehozása és összekapcsolása vízszintesen
            for (int i = 0; i < c; i++)
            {
                columns[i] = new Header(i);
                columns[i].left = root.left;
                columns[i].right = root;
                root.left.right = columns[i];
                root.left = columns[i];
            }
            for (int i = 0; i < r; i++)
                rows[i] = new Node();
        }
        void AppendRow(int[] pos, int row)
        {
            // The first node goes just above its header, at the bottom of the column ring. Later
            // nodes go to the left of first, at the end of the row ring, so pos order holds going
            // right. Each insertion raises the column's size.
            Node first = new Node(row);
            first.head = columns[pos[0]];
            first.head.size++;
            first.down = columns[pos[0]];
            first.up = columns[pos[0]].up;
            columns[pos[0]].up.down = first;
            columns[pos[0]].up = first;
            rows[row] = first;

            for (int i = 1; i < pos.Length; i++)
            {
                Node n = new Node(row);
                n.left = first.left;
                n.right = first;
                first.left.right = n;
                first.left = n;
                n.down = columns[pos[i]];
                n.up = columns[pos[i]].up;
                columns[pos[i]].up.down = n;
                columns[pos[i]].up = n;
                n.head = columns[pos[i]];
                n.head.size++;
            }
        }
        /// <summary>
        /// Metódus, amely felépíti a szudoku feltételeit leíró DLX mátrixot.
        /// </summary>
        void BuildTable()
        {
            // M³ rows and 4·M² columns; for M=9 that is 729 rows and 324 columns.
            CreateTable(t.M * t.M * t.M, 4 * t.M * t.M);
            int b = 0;

            for (int i = 0; i < t.M; i++)
            {
                for (int j = 0; j < t.M; j++)
                {
                    // Box index in row-major order: with N=3, cell (4,7) lies in box 4/3*3+7/3 =
                    // 5.
                    b = i / t.N * t.N + j / t.N;
                    // The four columns fall in separate M² blocks: cell i*M+j, row-digit M²+i*M+k,
                    // column-digit 2M²+j*M+k, box-digit 3M²+b*M+k. For M=9 and (4,7,k=2) that is
                    // 43, 119, 227 and 290, in matrix row 4*81+7*9+2 = 389.
                    for (int k = 0; k < t.M; k++)
                    {
                        // minden (sor, oszlop, szám) hármas egy sort fog jelenteni a DLX mátrixában
                        AppendRow(new int[] { // constraint 1: minden (oszlop, sor) koordinátán csak egyféle szám szerepelhet
                                                i * t.M + j, 
                                                t.M * (t.M + i) + k,        // constraint 2: minden sor mindegyik számot tartalmazza
                                                t.M * (j + 2 * t.M) + k,    // constraint 3: minden oszlop minden számot tartalmaz
                                                t.M * (b + 3 * t.M) + k },  // constraint 4: a blokkok is tartalmazzák minden számot
                                                i * t.M * t.M + j * t.M + k);
                    }
                }
            }
        }
        /// <summary>
        /// Metódus, amely a lefedetlen fejek közül a minimális számosságút kiválasztja,
        /// visszatérési értékként azt adja meg (visszatérési típusa Header).
        /// </summary>
        Header FindMin()
        {
            // Strict < keeps the first header on ties; the smallest column gives the fewest
            // branches to try.
            int min = int.MaxValue;
            Header head = null;
            Header p = root.right as Header;
            while (p != root)
            {
                if (p.size < min)
                {
                    min = p.size;
                    head = p;
                }
                p = p.right as Header;
            }
            return head;
        }
        void Cover(Header c)
        {
            // Unlinks the header, then removes the other nodes of each row in the column from
            // their own columns. Column c's own nodes stay linked vertically, so UnCover can walk
            // them again.
            c.left.right = c.right;
            c.right.left = c.left;
            for (Node down = c.down; down != c; down = down.down)
            {
                for (Node right = down.right; right != down; right = right.right)
                {
                    // eltávolítja a lefedett cella sorát
                    right.down.up = right.up;
                    right.up.down = right.down;
                    // csökkenti a fejének számosságát
                    right.head.size--;
                }
            }
        }
        void UnCover(Header c)
        {
            // Walks up and left, the reverse of Cover's down and right, so links are restored in
            // the opposite order they were removed.
            for (Node up = c.up; up != c; up = up.up)
            {
                for (Node left = up.left; left != up; left = left.left)
                {
                    // visszahelyezi az elemet oszlopába
                    left.down.up = left;
                    left.up.down = left;
                    // növeli a fejének számosságát
                    left.head.size++;
                }
            }
            c.left.right = c;
            c.right.left = c;
        }
        public void SelectRow(int index)
        {
            // The index is i*M*M+j*M+k as built in BuildTable; every column the row touches is
            // covered, starting at its first node.
            Node p = rows[index];

            // tegyük le a verembe
            stack.Push(p);

            do
            {
                Cover(p.head);
                p = p.right;
            }
            while (p != rows[index]);
        }
        public void UnselectRow()
        {
            // Starts left of the popped first node and uncovers columns leftwards until it reaches
            // rows[p.row], then uncovers that one last, exactly reversing SelectRow.
            Node p = (stack.Pop() as Node).left;
            do
            {
                UnCover(p.head);
                p = p.left;
            }
            while (p != rows[p.row]);
            UnCover(p.head);
        }
        /// <summary>
        /// Metódus, amely visszaállítja a szudoku sablonját olyan módon, hogy az összes lefedett, 
        /// s így már nem elérhetõ csomópontot visszahelyezi az eredeti helyére
        /// </summary>
        private void UnselectAllRows()
        {
            while (stack.Count > 0)
                UnselectRow();
        }

        /// <summary>
        /// Rekurzívan keresi a megoldásokat, legfeljebb kettőt.
        /// </summary>
        void Solve()
        {
            // An empty header ring means every constraint is covered exactly once, so the stack
            // holds one row per cell.
            if (root.right == root)
            {
                // maradt-e még lefedetlen elem?
                WriteBackToTable();
                count++;
                return;
            }

            Header c = FindMin();

            // A column with no rows left cannot be satisfied, so this branch is a dead end.
            if (c.size == 0) // ekkor nincs több megoldás
                return;

            Cover(c);

            Node n = null;
            // Each row of the chosen column is pushed, its other columns are covered, the search
            // recurses, and then the same node is popped and its columns are uncovered right to
            // left.
            for (Node down = c.down; down != c; down = down.down)
            {
                stack.Push(down);

                n = down.right;
                for (; n != down; n = n.right)
                {
                    Cover(n.head);
                }

                Solve();
                
                down = stack.Pop() as Node;
                c = down.head;
                n = down.left;
                for (; n != down; n = n.left)
                {
                    UnCover(n.head);
                }

                // After a second solution every level stops trying rows.
                if (count > 1) break;
            }

            UnCover(c);
        }
        /// <summary>
        /// Metódus, amely a tábla kitöltött celláinak megfelelõ sorokat kiválasztja.
        /// </summary>
        void SetStartingGrid()
        {
            for (int i = 0; i < t.M; i++)
                for (int j = 0; j < t.M; j++)
                    if (t.Cells[i, j].IsData())
                        SelectRow(i * t.M * t.M + j * t.M + (t.Cells[i, j].Data - 1));
        }
        /// <summary>
        /// Metódus, amely a veremben levõ sorokból visszaírja a megoldást a táblába.
        /// </summary>
        void WriteBackToTable()
        {
            // Because row indexes are i*M*M+j*M+k, after sorting the entry at position i*M+j
            // belongs to cell (i,j), and its remainder mod M is the digit minus one. For M=9, row
            // 389 sits at position 43 and gives 389%9 = 2, so digit 3.
            int[] posInStack = new int[stack.Count];
            IEnumerator e = stack.GetEnumerator();
            int index = 0;
            while (e.MoveNext())
            {
                posInStack[index++] = (e.Current as Node).row;
            }
            Array.Sort(posInStack);

            for (int i = 0; i < posInStack.Length; i++)
                posInStack[i] %= t.M;

            for (int i = 0; i < t.M; i++)
                for (int j = 0; j < t.M; j++)
                {
                    // Only cells whose value changes are credited to DLX, and given digits keep
                    // their Foundby. If a second solution is found, it overwrites the first.
                    if (t.Cells[i, j].Data != posInStack[i * t.M + j] + 1)
                        t.Cells[i, j].Foundby = (int)Algorithms.TertiaryAlgorithm.DLXAlgorithm;
                    t.setCellData(i, j, posInStack[i * t.M + j] + 1);
                }
        }
        public void Run()
        {
            // Each run builds a fresh root and matrix, so nothing covered in an earlier run
            // carries over.
            count = 0;
            root = new Header(0);
            stack.Clear();
            BuildTable();
            SetStartingGrid();
            Solve();  
            UnselectAllRows();
        }
        public void Run(BackgroundWorker worker)
        {
            count = 0;
            root = new Header(0); 
            stack.Clear();
            BuildTable();
            SetStartingGrid();
            Solve(worker);
        }
        private void Solve(BackgroundWorker worker)
        {
            if (root.right == root)
            {
                WriteBackToTable();
                count++;
                return;
            }

            Header c = FindMin(); 

            if (c.size == 0) 
                return;

            Cover(c);

            Node n = null;
            for (Node down = c.down; down != c; down = down.down)
            {
                stack.Push(down);

                n = down.right;
                for (; n != down; n = n.right)
                {
                    Cover(n.head);
                }

                if (worker.CancellationPending) break;
                Solve(worker);
                if (worker.CancellationPending) break;

                down = stack.Pop() as Node;
                c = down.head;
                n = down.left;
                for (; n != down; n = n.left)
                {
                    UnCover(n.head);
                }

                if (count > 1) break;
            }

            if(worker.CancellationPending) return;

            UnCover(c);
        }

    }
}
