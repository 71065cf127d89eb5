// Plain stand-in for Excel's interop (Excel is a host program, and there is no COM here): the
// members the tray's export calls. A worksheet keeps the cells it is given and SaveAs writes them to
// the file as tab-separated text, a row a line.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        public Workbook Add(object template)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; } = new Sheets();
    }

    public class Sheets
    {
        private readonly Dictionary<int, Worksheet> sheets = new Dictionary<int, Worksheet>();

        public object this[object index]
        {
            get
            {
                int i = (int)index;
                if (!sheets.ContainsKey(i)) sheets[i] = new Worksheet();
                return sheets[i];
            }
        }
    }

    public class Range
    {
        internal readonly Dictionary<(int, int), object> values = new Dictionary<(int, int), object>();

        public object this[object row, object column]
        {
            get { values.TryGetValue(((int)row, (int)column), out object v); return v; }
            set { values[((int)row, (int)column)] = value; }
        }
    }

    public class Worksheet
    {
        public Range Cells { get; } = new Range();

        public void SaveAs(string fileName)
        {
            var keys = Cells.values.Keys;
            int rows = keys.Count == 0 ? 0 : keys.Max(k => k.Item1);
            int columns = keys.Count == 0 ? 0 : keys.Max(k => k.Item2);
            var lines = Enumerable.Range(1, rows).Select(r => string.Join("\t",
                Enumerable.Range(1, columns).Select(c => Cells[r, c]?.ToString() ?? "")));
            File.WriteAllLines(fileName, lines);
        }
    }
}
