// Stand-in for the maker's CommonLib: the Excel import through ExcelDataReader, and the owner
// window helper through WinForms (there is no user32 here).
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ExcelDataReader;

namespace CommonLib
{
    public static class XlsxIO
    {
        /// <summary>Reads one sheet into a table named after it: the first row gives the column
        /// names, every other cell becomes a string (numbers written invariantly), empty cells
        /// DBNull. A missing sheet gives null.</summary>
        public static DataTable ImportXlsx(string path, string sheetName)
        {
            using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    if (reader.Name != sheetName || !reader.Read())
                        continue;
                    DataTable table = new DataTable(sheetName);
                    for (int i = 0; i < reader.FieldCount; i++)
                        table.Columns.Add(Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture), typeof(string));
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        for (int i = 0; i < reader.FieldCount; i++)
                            row[i] = reader.IsDBNull(i) ? (object)DBNull.Value : Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture);
                        table.Rows.Add(row);
                    }
                    return table;
                } while (reader.NextResult());
            }
            return null;
        }
    }

    public static class User32DllHelper
    {
        public enum GWLParameter { GWLP_WNDPARENT = -8 }

        /// <summary>With GWLP_WNDPARENT makes the window of dwNewLong the owner of the form hWnd.</summary>
        public static IntPtr SetWindowLongPtr64(IntPtr hWnd, GWLParameter nIndex, IntPtr dwNewLong)
        {
            if (nIndex == GWLParameter.GWLP_WNDPARENT && Control.FromHandle(hWnd) is Form form)
                form.Owner = Control.FromHandle(dwNewLong) as Form;
            return IntPtr.Zero;
        }
    }
}
