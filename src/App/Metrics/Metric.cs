/*
 * Position record of line, column, length and offset, set only in the constructor and compared
 * field by field.
 */
namespace App.Metrics
{
    internal class Metric
    {
        private int line;
        private int column;
        private long length;
        private long offset;
        public Metric(int line, int column, long length, long offset)
        {
            this.line = line;
            this.column = column;
            this.length = length;
            this.offset = offset;
        }
        public int Column { get { return column; } }
        public int GetLine() { return line; }
        public long GetOffset() { return offset; }
        public long GetLength() { return length; }
        /// <summary>
        /// Null or a non-Metric gives false; all four fields must match, column checked first.
        /// </summary>
        public override bool Equals(object obj)
        {
            Metric other = obj as Metric;
            if (other == null) return false;
            if (other.column != column) return false;
            if (other.line != line) return false;
            if (other.offset != offset) return false;
            return other.length == length;
        }
        public override int GetHashCode(){return column.GetHashCode()^line.GetHashCode()^offset.GetHashCode()^length.GetHashCode();}
    }
}
