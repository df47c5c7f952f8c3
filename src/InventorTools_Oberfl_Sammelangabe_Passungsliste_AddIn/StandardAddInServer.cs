/*
 * Reads a fit table from two worksheets of an xlsx file into a shared static DataSet and looks up
 * the upper and lower limit for a nominal size and a fit. The add-in server handles two commands
 * and two application events: activating a drawing may show a start dialog, and saving a drawing
 * runs the fit-list placement on every sheet. One button opens the fit-list form. The other marks
 * the selected surface texture symbol as the general note through attributes and then hands it to
 * PlacementController.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Inventor;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Data;
using System.Linq;
using IT2023Translate;
using Syncfusion.Windows.Forms;

/// <summary>
/// Workbook is shared by all callers. LoadWorkbook must have filled it before TryReadLimits runs,
/// because TryReadLimits reads Workbook.Tables without a null check.
/// </summary>
static class ExcelTableCache
{
    //Passungstabelle aus Excel-Datei lesen
    internal static DataSet Workbook; //Datalayer

    internal static bool LoadWorkbook(string pfad)
    {
        bool loaded = false;

        if (Workbook == null)
        {
            Workbook = new DataSet("Passungstabelle");
        }
        // Two tables mean an earlier load succeeded, so the file is not read again and pfad is
        // ignored. Any other count starts a fresh read.
        if (Workbook.Tables.Count != 2)

        {
            //Excel-Datei einlesen
            try
            {
                // Get all Worksheet data
                DataTable Tbl_Passung = CommonLib.XlsxIO.ImportXlsx(pfad, "Passung");
                DataTable Tbl_Toleranzen = CommonLib.XlsxIO.ImportXlsx(pfad, "Toleranzen");

                // Remove whitespaces in headers
                foreach (DataColumn column in Tbl_Passung.Columns)
                    column.ColumnName = column.ColumnName.Trim();
                foreach (DataColumn column in Tbl_Toleranzen.Columns)
                    column.ColumnName = column.ColumnName.Trim();

                
                if (Tbl_Passung != null & Tbl_Toleranzen != null)
                {
                    Workbook.Tables.Add(Tbl_Passung);
                    Workbook.Tables.Add(Tbl_Toleranzen);
                    loaded=true;
                }
            }

            catch
            {
                // Any read failure shows a translated error with the path and resets Workbook to
                // null, so the method returns false and the next call starts over.
                MessageBoxAdv.Show(Translator.Translate("Keine gültige Passungstabelle.", DLL.DLLP.MyDLL.UebersetzungTabelleName) + "\nPfad:" + pfad, "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Workbook = null;
            }
           
        }
        else
        {
            loaded=true;
        }
        return loaded;

    }

    /// <summary>
    /// Returns true only when both limits parsed. On false, tolMa and tolMi may still hold the
    /// initial 1 or a value parsed before the failure.
    /// </summary>
    internal static bool TryReadLimits(double soll, string Passung, out double tolMa, out double tolMi)
        //soll = Sollmaß; Passung = Passungsbezeichnung; tolMa = Toleranz max; tolMi = Toleranz min
    {

        // Intialized Toleranzen
        DataRow[] dcPassung = null;
        tolMa = 1;
        tolMi = 1;
        
        string strTable;
        // A fit whose first letter is lowercase, such as h7, is looked up in the translated Welle
        // table, and any other fit, such as H7, in the Bohrung table. An empty or null Passung
        // throws here, outside the try.
        if(Char.IsLower(Passung[0]))

        {
            strTable = Translator.Translate("Welle", DLL.DLLP.MyDLL.UebersetzungTabelleName); 
        }
        else
        { strTable = Translator.Translate("Bohrung", DLL.DLLP.MyDLL.UebersetzungTabelleName); }

        // The fit name is used as a column name. If the table has no such column, the method
        // returns false with both limits at 1.
        if (Workbook.Tables[strTable].Columns.Contains(Passung)) //überprüfen ob Dataset DS Passungstabelle die Spalte der gewünschten Passung hat
        {
            try
            {


                // For soll 10 the filter compares both the first and the second column with 10. A
                // point in the printed number, as in 12.5, is turned into a comma first.
                string Soll_DataTable = soll.ToString().Replace('.', ','); //Sollmaß wird zu String und "." wird zu ","

                String Sollspalte = Workbook.Tables[strTable].Columns[0].ColumnName;
                String VonBisspalte = Workbook.Tables[strTable].Columns[1].ColumnName;
                string strFilter = Sollspalte + "=" + Soll_DataTable + " And " + VonBisspalte + "=" + Soll_DataTable;
                // Only rows with a value in the fit's column count, the larger value first. Row 0
                // is read as the maximum and row 1 as the minimum, so each size needs two matching
                // rows. If there are fewer, the index throws, the catch swallows it and the method
                // returns false.
                dcPassung = Workbook.Tables[strTable].Select(strFilter + " And " + Passung + " is not null").OrderByDescending(row => double.Parse(NormalizeDecimalSeparator((string)row[Passung]))).ToArray();
                
                //wenn eine Passung gefunden wird
                if (dcPassung[0][Passung] is not DBNull)
                {
                    //      > Wert aus der Spalte "Minimum" und "Maximum" des Sollmaßes
                    if (double.TryParse(NormalizeDecimalSeparator((string)dcPassung[0][Passung]), out tolMa) == false) return false;

                    // > Wert aus der Spalte "Minimum" und "Maximum" des Sollmaßes
                    if (dcPassung[1][Passung] is not DBNull)
                    {
                        // Row 1, the smaller value after sorting, becomes the lower limit. Both
                        // strings pass through NormalizeDecimalSeparator, so either separator in
                        // the sheet parses in the current culture.
                        if (double.TryParse(NormalizeDecimalSeparator((string)dcPassung[1][Passung]), out tolMi) == false) return false;
                        return true;
                    }
                }
                }
            


            catch (Exception) { }
        }
        return false;
    }

    /// <summary>
    /// Replaces whichever decimal separator is not the current culture's with the one that is, and
    /// leaves everything else alone. With a comma culture "0.025" becomes "0,025", and with a point
    /// culture "0,025" becomes "0.025". Null or empty input yields zero written with the current
    /// separator, such as "0,0".
    /// </summary>
    public static string NormalizeDecimalSeparator(string number)
    {
        if(number == null) { return "0" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0"; }
        if (number.Length==0) { return "0" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0"; }
        string curSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        string sep= (curSep == ",") ? ".": ",";

        return  number.Replace(sep, curSep);
    }

}

namespace InventorTools_Oberfl_Sammelangabe_Passungsliste_AddIn
{
    [GuidAttribute("CC6E390C-514D-44A8-A54C-33AE8599526F")]
    public partial class StandardAddInServer : Inventor.ApplicationAddInServer
    {
        private Inventor.Application _inventorApplication;
        private ApplicationEvents _globalApplicationEvents;
        private Inventor.RibbonTab _ribbonTab1;
        private Inventor.RibbonTab _ribbonTab2;
        private Inventor.ButtonDefinition _buttonDefinitionPassungErstellen;
        private Inventor.ButtonDefinition _buttonDefinitionSammelangabe;

        /// <summary>
        /// The Sammelangabe command below sets this object's InBearbeitung and
        /// CmdBtnSrfTexture_geklickt flags around its own edits and calls Oberflächensammelangabe
        /// on it.
        /// </summary>
        internal ITAddInServer2023.Tools.SammelangabeEvents PlacementController;

        /// <summary>
        /// Registers the Syncfusion license and sets the message box style before the add-in shows
        /// any MessageBoxAdv.
        /// </summary>
        public StandardAddInServer()
        {
            Syncfusion.Licensing.SyncfusionLicenseProvider.RegisterLicense("YOUR-SYNCFUSION-LICENSE-KEY");
            Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Office2016;
        }

        private void _globalApplicationEvents_OnActivateDocument(
            _Document DocumentObject,
            Inventor.EventTimingEnum BeforeOrAfter,
            Inventor.NameValueMap context,
            out Inventor.HandlingCodeEnum HandlingCode)
        {
            HandlingCode = Inventor.HandlingCodeEnum.kEventNotHandled;

            // Acts only after activation, only for drawings and only while the StartdialogAnzeigen
            // setting is on. In every other case the event is reported as not handled.
            if (BeforeOrAfter == EventTimingEnum.kAfter)
            {
                if (DocumentObject.DocumentType == DocumentTypeEnum.kDrawingDocumentObject)
                {
                    if (Properties.Settings.Default.StartdialogAnzeigen == true)
                    {
                        HandlingCode = Inventor.HandlingCodeEnum.kEventHandled;
                        _ribbonTab1.Active = true;
                        frmStart dialog = new frmStart();
                        // The dialog is modal, owned by the window of the active view, and
                        // disposed as soon as it closes.
                        dialog.ShowDialog(Control.FromHandle((IntPtr)_inventorApplication.ActiveView.HWND));
                        dialog.Dispose();

                    }
                }
            }
        }

        private void _buttonDefinitionPassungErstellen_OnExecute(NameValueMap Context)

        {
            // Opens the fit-list form modally. The save handler builds the same form with false
            // and drives it itself.
            FrmPassungsliste Frm = new FrmPassungsliste(_inventorApplication, true);
            Frm.ShowDialog();
        }

        private void _buttonDefinitionSammelangabe_OnExecute(NameValueMap Context)
        {

            Inventor.SelectSet SelectSet = null;
            Inventor.SurfaceTextureSymbol symbol = null;

            try
            {

                Inventor.Document doc = _inventorApplication.ActiveDocument;
                

                if (doc != null)
                {

                    SelectSet = doc.SelectSet;

                    if (SelectSet != null)
                    {

                        // Only a single selected item that is a SurfaceTextureSymbol goes on.
                        // Anything else, including an empty selection, ends in the hint message
                        // below.
                        if (SelectSet.Count == 1)
                        {
                            symbol = SelectSet[1] as Inventor.SurfaceTextureSymbol;

                            //wenn bereits geklickt wurde: alle Unterselektion des SurfaceTextureSymbols löschen
                            if (symbol != null)
                            {
                                // InBearbeitung stays set while attributes are added and symbols
                                // are deleted here. Only after that do CmdBtnSrfTexture_geklickt
                                // and Oberflächensammelangabe run.
                                PlacementController.InBearbeitung = true;
                                //check if there are already made selections -> all must be deleted
                                foreach (Inventor.SurfaceTextureSymbol symbolDelete in ((Inventor.DrawingDocument)doc).ActiveSheet.SurfaceTextureSymbols)
                                {
                                    // Each symbol on the active sheet that carries a Sammelangabe
                                    // set is cleaned up. The whole symbol is deleted if the set
                                    // holds a Sammelangabe attribute; otherwise only the set is
                                    // removed.
                                    Inventor.AttributeSets oAttribSets = symbolDelete.AttributeSets;

                                    //check if there is an AttributeSet with the name "Sammelangabe"
                                    if (oAttribSets.NameIsUsed["Sammelangabe"])
                                    {
                                        Inventor.AttributeSet oAttribSet = oAttribSets["Sammelangabe"];

                                        //find for the attribut called "Sammelangabe"
                                        if (oAttribSet.NameIsUsed["Sammelangabe"])
                                        {
                                            //the symbol has a symbol from app .. delete symbol
                                            symbolDelete.Delete();
                                        }

                                        else
                                        {

                                            // no symbol delete selection
                                            oAttribSet.Delete();
                                        }
                                    }
                                }

                                // now add selected Symbol to seleciton .. must be done after "delete" of others
                                Inventor.AttributeSets attribSets = symbol.AttributeSets;

                                //is there an AttributSet with the name "Sammelangabe" used?
                                Inventor.AttributeSet attribSet;
                                // The selected symbol reuses an existing Sammelangabe set or gets
                                // a new one, and it receives AllgemeineAngabe = true only once, so
                                // repeated clicks add no duplicates.
                                if (attribSets.NameIsUsed["Sammelangabe"])
                                {
                                    attribSet = attribSets["Sammelangabe"];
                                }
                                else
                                {
                                    attribSet = attribSets.Add("Sammelangabe", false);
                                }
                                //if the attribute is not used yet
                                if (!attribSet.NameIsUsed["AllgemeineAngabe"])
                                {
                                    //Then create an Attribute with value True
                                    attribSet.Add("AllgemeineAngabe", Inventor.ValueTypeEnum.kBooleanType, true);
                                }


                                PlacementController.InBearbeitung = false;

                                // Oberflächensammelangabe runs only while CmdBtnSrfTexture_geklickt
                                // is true, and the flag is reset right after.
                                PlacementController.CmdBtnSrfTexture_geklickt = true;
                                PlacementController.Oberflächensammelangabe(symbol);
                                PlacementController.CmdBtnSrfTexture_geklickt = false;
                                return;

                            }
                        }


                    }
                    // Reached when the selection is empty, holds several items, or its one item is
                    // not a surface texture symbol. With no active document nothing is shown.
                    Syncfusion.Windows.Forms.MessageBoxAdv.Show(Control.FromHandle((IntPtr)_inventorApplication.MainFrameHWND), "Bitte Rauheitssymbol anklicken!", "SurfaceTextureSymbol", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            catch (Exception)
            {
                // Any exception, for example from the cast to DrawingDocument for a document that
                // is not a drawing, clears InBearbeitung so it is not left set, and shows the same
                // hint.
                PlacementController.InBearbeitung = false;
                Syncfusion.Windows.Forms.MessageBoxAdv.Show(Control.FromHandle((IntPtr)_inventorApplication.MainFrameHWND), "Bitte Rauheitssymbol anklicken!", "SurfaceTextureSymbol", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private void _globalApplicationEvents_OnSaveDocument(
                    Inventor._Document DocumentObject,
                    Inventor.EventTimingEnum BeforeOrAfter,
                    Inventor.NameValueMap context,
                    out Inventor.HandlingCodeEnum HandlingCode)
        {

            FrmPassungsliste frm = null;
            // Before a drawing is saved, each sheet is activated in turn and the fit-list placement
            // is run on it. The sheet that was active at the start is then restored.
            if (BeforeOrAfter == EventTimingEnum.kBefore)
            {
                if (DocumentObject.DocumentType == DocumentTypeEnum.kDrawingDocumentObject)
                {
                    // The form is shown modelessly so that its Platzieren button can be clicked
                    // from code on each sheet.
                    frm = new FrmPassungsliste(_inventorApplication, false);
                    frm.Show();

                    DrawingDocument drawing = DocumentObject as DrawingDocument;
                    Sheet ActiveSheet = drawing.ActiveSheet;
                    foreach (Sheet item in drawing.Sheets)
                    {
                        item.Activate();
                        frm.btnPlatzieren.PerformClick();
                    }

                    ActiveSheet.Activate();
                    frm.Close();
                }
            }
            // The event is reported as handled for every timing and document type, not only for
            // drawings before saving.
            HandlingCode = Inventor.HandlingCodeEnum.kEventHandled;
        }

        private void WebAufruferPassungsliste(NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            ProcessStartInfo webAdr = new ProcessStartInfo();
            webAdr.FileName = "https://www.vendor.example/447-0-Modul_Passungsliste.html/";
            // UseShellExecute lets the system open the web address in the default browser. Without
            // it, Process.Start would try to run the address as a program.
            webAdr.UseShellExecute = true;
            Process.Start(webAdr);
            HandlingCode = HandlingCodeEnum.kEventHandled;

        }
        private void WebAufruferSammelangabe(NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            ProcessStartInfo webAdr = new ProcessStartInfo();
            webAdr.FileName = "https://www.youtube.com/playlist?list=PLXPtNuavrhlryKAZ9DdRv2m_ct-OW9mOA";
            webAdr.UseShellExecute = true;
            Process.Start(webAdr);
            HandlingCode = HandlingCodeEnum.kEventHandled;

        }

        public void Deactivate()
        {
          
            // Dropping the application reference and forcing a collection with finalizers lets the
            // runtime release the COM wrappers that still point into Inventor.
            _inventorApplication = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();

        }

        /// <summary>
        /// No command IDs are handled here.
        /// </summary>
        public void ExecuteCommand(int commandID)
        {
           
        }

        public object Automation
        {
            get
            {
                // No automation object is offered to other clients of the add-in.
                return null;
            }
        }
    }
}
