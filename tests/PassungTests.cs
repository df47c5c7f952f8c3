/*
 * Builds a minimal xlsx workbook on disk and loads it through Passung.PassungslisteEinlesen, then
 * checks the upper and lower deviations that PassungAuslesen returns for a size and a fit name.
 * The loaded table lives in the static Passung.dsPassungen, so each test clears it and reloads
 * before querying. Other tests cover culture-independent decimal separators, the ExcelTableCache
 * lookup on a hand-built DataSet, and the failure path for a file that is not a workbook.
 */
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using InventorTools_Oberfl_Sammelangabe_Passungsliste_AddIn;
using Xunit;

public class PassungTests
{
    /// <summary>Writes a fit table workbook (sheets "Welle" and "Bohrung", deviations in
    /// micrometres, two rows a range) and reads it through Passung.</summary>
    static void LoadFitTable()
    {
        // All tests write to the same temp path.
        string path = Path.Combine(Path.GetTempPath(), "Passungstabelle.xlsx");
        // ZipFile.Open in Create mode refuses an existing file, so a leftover workbook is removed
        // first; File.Delete does nothing when the file is absent.
        File.Delete(path);
        using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
        {
            // The content types part, the root relationship, the workbook and its relationships
            // are the least a reader needs to find the two worksheets by their relationship ids.
            Entry(zip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/><Override PartName=\"/xl/worksheets/sheet2.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
            Entry(zip, "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
            Entry(zip, "xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Welle\" sheetId=\"1\" r:id=\"rId1\"/><sheet name=\"Bohrung\" sheetId=\"2\" r:id=\"rId2\"/></sheets></workbook>");
            Entry(zip, "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/><Relationship Id=\"rId2\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet2.xml\"/></Relationships>");
            // Each range takes two rows whose values are not ordered, e.g. f7 for 6–10 is -28 then
            // -13, yet the expected result is (-13, -28): the larger value is reported as upper.
            Entry(zip, "xl/worksheets/sheet1.xml", Sheet(new[] { "über", "bis", "f7", "g6" },
                new object[] { 3, 6, -10, -4 }, new object[] { 3, 6, -22, -12 },
                new object[] { 6, 10, -28, -5 }, new object[] { 6, 10, -13, -14 },
                new object[] { 10, 18, -16, -6 }, new object[] { 10, 18, -34, -17 }));
            // JS6 mixes numeric cells (4.5, 5.5) with inline strings written with a decimal comma
            // ("-4,5", "-5,5") to test both separators.
            Entry(zip, "xl/worksheets/sheet2.xml", Sheet(new[] { "über", "bis", "H7", "JS6" },
                new object[] { 3, 6, 12, 4 }, new object[] { 3, 6, 0, -4 },
                new object[] { 6, 10, 0, 4.5 }, new object[] { 6, 10, 15, "-4,5" },
                new object[] { 10, 18, 18, "-5,5" }, new object[] { 10, 18, 0, 5.5 }));
        }
        // Without clearing the static dataset a table left by an earlier test could be used
        // instead of this file; the load must report success.
        Passung.dsPassungen = null;
        Assert.True(Passung.PassungslisteEinlesen(path));
    }

    static void Entry(ZipArchive zip, string name, string xml)
    {
        // Entries are written without a byte order mark; disposing the writer closes the entry
        // stream.
        using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
            writer.Write(xml);
    }

    /// <summary>
    /// The header array becomes the first row; strings are written as inline strings and every
    /// other value with the invariant culture, so 4.5 is always "4.5". Cells carry no r references.
    /// </summary>
    static string Sheet(string[] header, params object[][] rows) =>
        "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>"
        + string.Concat(new[] { header.Cast<object>().ToArray() }.Concat(rows).Select(row => "<row>" + string.Concat(row.Select(cell => cell is string text
            ? "<c t=\"inlineStr\"><is><t>" + text + "</t></is></c>"
            : "<c><v>" + System.Convert.ToString(cell, CultureInfo.InvariantCulture) + "</v></c>")) + "</row>"))
        + "</sheetData></worksheet>";

    /// <summary>
    /// Folds the out parameters into (upper, lower), or null when PassungAuslesen returns false, so
    /// tests can compare tuples or assert null.
    /// </summary>
    static (double, double)? Limits(double size, string fit) =>
        Passung.PassungAuslesen(size, fit, out double upper, out double lower) ? (upper, lower) : ((double, double)?)null;

    [Fact]
    public void ASizeInsideARangeGivesThatRangesUpperAndLowerDeviation()
    {
        LoadFitTable();
        // 8 lies in 6–10, where H7 has 0 and 15.
        Assert.Equal((15, 0), Limits(8, "H7"));
        Assert.Equal((-13, -28), Limits(8, "f7"));
    }

    [Fact]
    public void ASizeEqualToARangesUpperBoundBelongsToThatRange()
    {
        LoadFitTable();
        // 10 is both the end of 6–10 and the start of 10–18; the expected (15, 0) rather than (18,
        // 0) shows the end bound belongs to the lower range.
        Assert.Equal((15, 0), Limits(10, "H7"));
        Assert.Equal((-5, -14), Limits(10, "g6"));
    }

    [Fact]
    public void AnUnknownFitGivesFalse()
    {
        LoadFitTable();
        // Neither sheet has a k9 or K9 column.
        Assert.Null(Limits(8, "k9"));
        Assert.Null(Limits(8, "K9"));
    }

    [Theory]
    [InlineData("de-DE")]
    [InlineData("en-US")]
    public void SizesAndDeviationsWithEitherDecimalSeparatorAreReadUnderEachCulture(string culture)
    {
        Host.InCulture(culture, () =>
        {
            LoadFitTable();
            // 12.5 falls in 10–18, where JS6 is the string "-5,5" and the number 5.5.
            Assert.Equal((5.5, -5.5), Limits(12.5, "JS6"));
            Assert.Equal((4.5, -4.5), Limits(9.5, "JS6"));
        });
    }

    [Fact]
    public void TheCachedTableSkipsEmptyRowsAndGivesTheLargerValueOfASizeAsMaximumAndTheOtherAsMinimum()
    {
        // A table with the columns Soll and VonBis, set straight into the cache with no file read;
        // the null row must be skipped and "0.015" and "0" give maximum 0.015 and minimum 0.
        System.Data.DataTable table = new System.Data.DataTable("Bohrung");
        table.Columns.Add("Soll", typeof(int));
        table.Columns.Add("VonBis", typeof(int));
        table.Columns.Add("H7");
        table.Rows.Add(10, 10, null);
        table.Rows.Add(10, 10, "0.015");
        table.Rows.Add(10, 10, "0");
        ExcelTableCache.Workbook = new System.Data.DataSet();
        ExcelTableCache.Workbook.Tables.Add(table);
        Assert.True(ExcelTableCache.TryReadLimits(10, "H7", out double maximum, out double minimum));
        Assert.Equal((0.015, 0), (maximum, minimum));
    }

    [Fact]
    public void AnUnreadableFileGivesFalseAfterItsMessage()
    {
        // A plain text file is not a zip package, so loading fails.
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "keine Tabelle");
        Passung.dsPassungen = null;
        using (MessageBoxes messages = new MessageBoxes())
        {
            Assert.False(Passung.PassungslisteEinlesen(path));
            // The failure must be reported through a message box, captured here by MessageBoxes.
            Assert.StartsWith("Fehler beim Einlesen der Excel-Tabelle!", messages.Shown);
        }
        // A failed load leaves the static dataset null.
        Assert.Null(Passung.dsPassungen);
    }
}
