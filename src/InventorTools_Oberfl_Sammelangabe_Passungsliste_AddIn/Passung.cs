/*
 * Loads fit tolerance tables from an Excel workbook into a shared DataSet and looks up the upper
 * and lower deviation for a nominal size and a fit name. PassungslisteEinlesen must succeed before
 * PassungAuslesen is called, because the lookup reads dsPassungen directly. The sheets "Welle" and
 * "Bohrung" become the two tables; each fit is a column named after it, and the first two columns
 * bound the size ranges. FixNumberDecimalSeparator lets comma or dot text parse under the current
 * culture.
 */
using Inventor;
using System;
using System.Data;
using System.Globalization;
using System.Linq;

namespace InventorTools_Oberfl_Sammelangabe_Passungsliste_AddIn
{
    static internal class Passung
    {
        /// <summary>
        /// Shared across all calls. It is null until the first load and set back to null after a
        /// failed one.
        /// </summary>
        internal static DataSet dsPassungen;
        internal static bool PassungslisteEinlesen(string excelDatei)
        {
            bool ok = false;
            if (dsPassungen == null)
            {
                dsPassungen = new DataSet("Passungen");
            }
            // Two tables mean an earlier load succeeded, so the file is not read again and
            // excelDatei is ignored.
            if (dsPassungen.Tables.Count != 2)
            {
                try
                {
                    DataTable tabWelle = CommonLib.XlsxIO.ImportXlsx(excelDatei, "Welle");
                    foreach (DataColumn item in tabWelle.Columns)
                    {
                        // Header cells are trimmed so that lookups by fit name still match when
                        // the sheet has surrounding spaces.
                        item.ColumnName = item.ColumnName.Trim();
                    }

                    DataTable tabBohrung = CommonLib.XlsxIO.ImportXlsx(excelDatei, "Bohrung");
                    foreach (DataColumn item in tabBohrung.Columns)
                    {
                        item.ColumnName = item.ColumnName.Trim();
                    }

                    if (tabWelle != null)
                    {
                        if (tabBohrung != null)
                        {
                            dsPassungen.Tables.Add(tabWelle);
                            dsPassungen.Tables.Add(tabBohrung);
                            ok = true;
                        }
                    }
                }
                catch
                {
                    _ = Syncfusion.Windows.Forms.MessageBoxAdv.Show(IT2023Translate.Translator.Translate("Fehler beim Einlesen der Excel-Tabelle!", 11930)
                        + "\r\n\r\n" + excelDatei,
                            "Inventor-Tools",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                    // Dropping the set lets the next call start again from an empty DataSet.
                    dsPassungen = null;
                }
            }
            else
            {
                ok = true;
            }
            return ok;
        }
        internal static bool PassungAuslesen(double wert, string namePassung, out double obererGrenzwert, out double untererGrenzwert)
        {
            obererGrenzwert = 0;
            untererGrenzwert = 0;
            string dataTableName;
            // A lowercase first letter, as in "h7", selects the shaft table; anything else, as in
            // "H7", selects the bore table. The translated name is used to find the table.
            if (char.IsLower(namePassung[0]))
            {
                dataTableName = IT2023Translate.Translator.Translate("Welle", 11931);
            }
            else
            {
                dataTableName = IT2023Translate.Translator.Translate("Bohrung", 11932);
            }

            if (dsPassungen.Tables[dataTableName].Columns.Contains(namePassung))
            {
                try
                {
                    // The size is written with a dot, which DataTable.Select expressions expect;
                    // for example, 12,5 becomes 12.5.
                    string wertString = wert.ToString().Replace(',', '.');
                    string column1 = dsPassungen.Tables[dataTableName].Columns[0].ColumnName;
                    string column2 = dsPassungen.Tables[dataTableName].Columns[1].ColumnName;

                    // For example, size 12 with columns named von and bis gives "von < 12 AND bis
                    // >= 12", which matches rows for the range above 10 up to 18 but not the range
                    // 6 to 10.
                    string filter = $"{column1} < {wertString} AND {column2} >= {wertString}";
                    // Rows whose first-column value is below the size and whose second-column
                    // value is at least the size, sorted by the value of the deviation text with
                    // the larger first; row 0 gives the upper and row 1 the lower limit.
                    DataRow[] dataRows = dsPassungen.Tables[dataTableName].Select(filter).OrderByDescending(row => double.Parse(FixNumberDecimalSeparator(row[namePassung] as string))).ToArray();
                    // Fewer than two matching rows, or a sort value that does not parse, throws
                    // inside the try and ends in false. A DBNull in either row also gives false.
                    if (!(dataRows[0][namePassung] is DBNull))
                    {
                        if (!double.TryParse(FixNumberDecimalSeparator((string)dataRows[0][namePassung]), out obererGrenzwert))
                        {
                            return false;
                        }
                        if (!(dataRows[1][namePassung] is DBNull))
                        {
                            if (!double.TryParse(FixNumberDecimalSeparator((string)dataRows[1][namePassung]), out untererGrenzwert))
                            {
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return false;
        }
        /// <summary>
        /// Replaces the other separator with the culture's own, so "0.015" reads as "0,015" under a
        /// comma culture. Null or empty text becomes zero, written with the culture's separator.
        /// </summary>
        public static string FixNumberDecimalSeparator(string number)
        {
            if (number == null)
            {
                return "0" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            }
            if (number.Length == 0)
            {
                return "0" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            }

            string s1 = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string s2;
            if (s1 == ".")
            {
                s2 = ",";
            }
            else
            {
                s2 = ".";
            }
            return number.Replace(s2, s1);
        }
    }
}
