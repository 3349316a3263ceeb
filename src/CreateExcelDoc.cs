using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace TimeTraker
{
	/// <summary>
	/// Writes a report into a new Excel workbook through Excel's automation API.
	/// </summary>
	public class CreateExcelDoc
	{
		private Excel.Worksheet worksheet;

		public CreateExcelDoc(bool visible)
		{
			Excel.Application app = new Excel.Application();
			app.Visible = visible;
			// A new workbook opens on its first worksheet.
			worksheet = (Excel.Worksheet)app.Workbooks.Add(Type.Missing).ActiveSheet;
		}

		public void addData(int row, int col, string data)
		{
			worksheet.Cells[row, col] = data;
		}
	}
}
