// Stand-in for Excel's automation assembly (Microsoft.Office.Interop.Excel): Excel cannot run
// here and no registry serves its interop assembly. It holds only the members that CreateExcelDoc
// calls, and writes each cell it is given to standard output as its address, a tab and its text,
// so that a run shows what Excel would show.
using System;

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
		public object ActiveSheet { get; } = new Worksheet();
	}

	public class Worksheet
	{
		public Range Cells { get; } = new Range();
	}

	public class Range
	{
		public object this[object rowIndex, object columnIndex]
		{
			set { Console.WriteLine((char)('A' + Convert.ToInt32(columnIndex) - 1) + rowIndex.ToString() + "\t" + value); }
		}
	}
}
