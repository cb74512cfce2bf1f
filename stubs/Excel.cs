// Stand-in for Microsoft Excel's interop (Microsoft.Office.Interop.Excel), a host program that
// cannot run here: there is no COM under Mono. Only the members that the program calls are here.
// It keeps the cells that it is given and, when it is made visible, writes them to Book1.txt in
// the current folder, a line per row and a tab between columns, in place of showing its window.
namespace Microsoft.Office.Interop.Excel
{
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    public class Application : _Application
    {
    }

    // As in the interop, the members stand on _Application, as one of them is named Application.
    public class _Application
    {
        public _Application Application => this;
        public Workbooks Workbooks { get; } = new Workbooks();
        public Range Cells { get; } = new Range();
        public Range Columns => this.Cells;

        public bool Visible
        {
            set
            {
                if (value)
                {
                    File.WriteAllText("Book1.txt", this.Cells.ToText());
                }
            }
        }
    }

    public class Workbooks
    {
        public void Add(object template)
        {
        }
    }

    public class Range
    {
        private readonly Dictionary<(int, int), object> cells = new Dictionary<(int, int), object>();
        private int lastRow;
        private int lastColumn;

        public object this[int row, int column]
        {
            set
            {
                this.cells[(row, column)] = value;
                this.lastRow = System.Math.Max(this.lastRow, row);
                this.lastColumn = System.Math.Max(this.lastColumn, column);
            }
        }

        // Widths mean nothing in a text file.
        public void AutoFit()
        {
        }

        internal string ToText()
        {
            StringBuilder text = new StringBuilder();
            for (int row = 1; row <= this.lastRow; row++)
            {
                for (int column = 1; column <= this.lastColumn; column++)
                {
                    object value;
                    this.cells.TryGetValue((row, column), out value);
                    text.Append(column > 1 ? "\t" : "").Append(value);
                }
                text.AppendLine();
            }
            return text.ToString();
        }
    }
}
