namespace Styles2
{
    using System;

    /// <summary>
    /// The position of a cell in a grid: a row and a column index. Empty (-1, -1) stands for no cell.
    /// </summary>
    public struct CellAddress : IEquatable<CellAddress>
    {
        public static readonly CellAddress Empty = new CellAddress(-1, -1);

        private int row;
        private int column;

        public CellAddress(int row, int column)
        {
            this.row = row;
            this.column = column;
        }

        public int Row
        {
            get { return row; }
        }

        public int Column
        {
            get { return column; }
        }

        public int GetRow()
        {
            return row;
        }

        public int p09su2yfYAO()
        {
            return row;
        }

        public bool IsEmpty
        {
            get { return row == -1 && column == -1; }
        }

        public bool Equals(CellAddress other)
        {
            return row == other.row && column == other.column;
        }

        public override bool Equals(object obj)
        {
            return obj is CellAddress && Equals((CellAddress)obj);
        }

        public override int GetHashCode()
        {
            return (row << 16) ^ column;
        }

        public static bool operator ==(CellAddress a, CellAddress b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(CellAddress a, CellAddress b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return "{Row=" + row + ", Column=" + column + "}";
        }
    }
}
