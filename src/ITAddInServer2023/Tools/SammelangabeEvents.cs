/*
 * Watches Inventor for drawing changes and keeps a collective surface texture note beside a marked
 * general symbol up to date. The constructor subscribes to application, user-input and drag
 * events, and each drawing activation moves the change subscription to that drawing. After a
 * symbol is created or deleted, DocumentEvents_OnChange finds the first symbol whose
 * "Sammelangabe" set holds an "AllgemeineAngabe" attribute and passes it to
 * Oberflächensammelangabe. That method lists the distinct other symbols on the sheet and compares
 * them with the copies it placed last time; if they differ, it places brackets and fresh copies to
 * the right of the general symbol inside one transaction and deletes the old copies. Dragging a
 * marked symbol instead runs the "Sammelangabe_StandAlone" command through the mouse hook and a
 * timer, and the shared flags keep these handlers from starting a rebuild while one is running or
 * while a marked symbol is being deleted.
 */
using Inventor;
using ITAddInServer2023.Tools;
using Syncfusion.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Application = Inventor.Application;

namespace ITAddInServer2023.Tools
{
    internal class SammelangabeEvents
    {
        private readonly Application inventorApp;
        private ApplicationEvents appEvents;
        private DocumentEvents documentEvents;
        private UserInputEvents uiEvents;
        private TransientGeometry tG;
        /// <summary>
        /// Defers the stand-alone command until after the mouse hook has fired. Delay_Tick stops it
        /// on the first tick, so each Start runs the command once. Its interval is left at the
        /// Windows Forms default.
        /// </summary>
        readonly System.Windows.Forms.Timer delay = new System.Windows.Forms.Timer();



        /// <summary>
        /// Hooks every handler at construction, so creating one instance is enough to start
        /// watching. The drawing change subscription follows later, on the first drawing
        /// activation.
        /// </summary>
        internal SammelangabeEvents(Application inventorApplication)
        {
            inventorApp = inventorApplication;
            tG = inventorApp.TransientGeometry;
            appEvents = inventorApp.ApplicationEvents;
            appEvents.OnActivateDocument += AppEvents_OnActivateDocument;
            uiEvents = inventorApp.CommandManager.UserInputEvents;
            uiEvents.OnDrag += UiEvents_OnDrag;
            uiEvents.OnActivateCommand += UIEvents_OnActivateCommand;
            uiEvents.OnTerminateCommand += UIEvents_OnTerminateCommand;
            delay.Tick += Delay_Tick;
        }

        /// <summary>
        /// Follows document activation, so the change event of the drawing being edited is watched.
        /// </summary>
        private void AppEvents_OnActivateDocument(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            // Acts only after activation and only for drawings. Activating a part or an assembly
            // leaves the last drawing's subscription in place.
            if (BeforeOrAfter == EventTimingEnum.kAfter && DocumentObject is DrawingDocument drawDoc)
            {
                // Detaching first keeps exactly one OnChange subscription, so a change is not
                // handled twice after switching drawings or re-activating the same one.
                if (documentEvents != null)
                    documentEvents.OnChange -= DocumentEvents_OnChange;
                documentEvents = drawDoc.DocumentEvents;
                documentEvents.OnChange += DocumentEvents_OnChange;
            }
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
        }

        /// <summary>
        /// Only a drag begin on a single selected symbol that carries the "Sammelangabe" set starts
        /// the mouse hook; every drag state is passed on unhandled, so the host still drags.
        /// </summary>
        private void UiEvents_OnDrag(DragStateEnum DragState, ShiftStateEnum ShiftKeys, Point ModelPosition, Point2d ViewPosition, Inventor.View View, NameValueMap AdditionalInfo, out HandlingCodeEnum HandlingCode)
        {
            switch (DragState)
            {
                case DragStateEnum.kDragBegin:
                    HandlingCode = HandlingCodeEnum.kEventNotHandled;
                    Document doc = (Document)inventorApp.ActiveDocument;
                    if (doc.SelectSet.Count == 1)
                    {
                        // SelectSet is 1-based, so [1] is the single selected item checked above.
                        SurfaceTextureSymbol symbol = ((Document)inventorApp.ActiveDocument).SelectSet[1] as SurfaceTextureSymbol;
                        if (symbol != null)
                        {
                            AttributeSets oAttributeSets = symbol.AttributeSets;
                            if (oAttributeSets.get_NameIsUsed("Sammelangabe"))
                            {
                                // Each qualifying drag start adds one MouseHook_MouseAction
                                // subscription, and that handler removes it again on the first
                                // mouse action it sees.
                                MouseHook.Start();
                                MouseHook.MouseAction += new EventHandler(MouseHook_MouseAction);
                            }
                        }
                    }
                    break;
                case DragStateEnum.kDragContinue:
                    HandlingCode = HandlingCodeEnum.kEventNotHandled;
                    break;
                case DragStateEnum.kDragEnd:
                    HandlingCode = HandlingCodeEnum.kEventNotHandled;
                    break;
                case DragStateEnum.kDragMove:
                    HandlingCode = HandlingCodeEnum.kEventNotHandled;
                    break;
                default:
                    HandlingCode = HandlingCodeEnum.kEventNotHandled;
                    break;
            }
        }

        /// <summary>
        /// Runs on the first mouse action after an armed drag. It stops the hook and drops its own
        /// subscription before anything else, so later mouse actions do nothing. The command then
        /// runs from Delay_Tick rather than inside this callback.
        /// </summary>
        private void MouseHook_MouseAction(object sender, EventArgs e)
        {
            MouseHook.Stop();
            MouseHook.MouseAction -= new EventHandler(MouseHook_MouseAction);
            // Unlike the drag start, this check does not look at the attribute set again; any
            // single selected surface texture symbol starts the timer.
            if (((Document)inventorApp.ActiveDocument).SelectSet.Count == 1)
            {
                if (((Document)inventorApp.ActiveDocument).SelectSet[1] is SurfaceTextureSymbol)
                {
                    delay.Start();
                }
            }
        }

        private void Delay_Tick(object sender, EventArgs e)
        {
            delay.Stop();
            // Runs the command registered under this control definition name and discards its
            // return value.
            _ = inventorApp.CommandManager.ControlDefinitions["Sammelangabe_StandAlone"].Execute2(false);
        }

        /// <summary>
        /// True while a rebuild runs, and while a delete that includes a marked symbol is active.
        /// DocumentEvents_OnChange skips rebuilds while it is set, and any command termination
        /// clears it.
        /// </summary>
        public bool InBearbeitung = false;
        private string activeCommand = "";
        /// <summary>
        /// Never set inside this class. While it is true, every document change is ignored,
        /// including the rebuild check.
        /// </summary>
        public bool CmdBtnSrfTexture_geklickt = false;
        /// <summary>
        /// Raised when a delete starts with a surface texture symbol selected; the next
        /// after-change event that reaches the check consumes it.
        /// </summary>
        private bool surfaceTextureSymbolGelöscht = false;
        /// <summary>
        /// Symbols selected for the current delete, which the rebuild leaves out. It is null
        /// whenever the current command is not a delete with a selection.
        /// </summary>
        private List<SurfaceTextureSymbol> gelöschteSurfaceTextureSymbols = null;

        /// <summary>
        /// Records each starting command and, for AppDeleteCmd, remembers the selected surface
        /// texture symbols. The loop stops at the first marked symbol, so symbols after it in the
        /// selection are not added. With a marked symbol among them, InBearbeitung keeps the change
        /// handler from rebuilding during the delete.
        /// </summary>
        private void UIEvents_OnActivateCommand(string CommandName, NameValueMap Context)
        {
            activeCommand = CommandName;
            // Reset on every command, so a list from an earlier delete never filters a later
            // rebuild.
            gelöschteSurfaceTextureSymbols = null;

            if (CommandName == "AppDeleteCmd")
            {
                SelectSet oSelectSet = ((Document)inventorApp.ActiveDocument).SelectSet;
                if (oSelectSet.Count > 0)
                {
                    gelöschteSurfaceTextureSymbols = new List<SurfaceTextureSymbol>();

                    foreach (object selectedObject in oSelectSet)
                    {
                        SurfaceTextureSymbol surfaceTextureSymbol = selectedObject as SurfaceTextureSymbol;
                        if (surfaceTextureSymbol != null)
                        {
                            gelöschteSurfaceTextureSymbols.Add(surfaceTextureSymbol);
                            surfaceTextureSymbolGelöscht = true;

                            if (surfaceTextureSymbol.AttributeSets.get_NameIsUsed("Sammelangabe"))
                            {
                                InBearbeitung = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void UIEvents_OnTerminateCommand(string CommandName, NameValueMap Context)
        {
            // Any command ending clears the flag, whichever command set it.
            InBearbeitung = false;
        }

        /// <summary>
        /// Fires both before and after each change. Only an after-change from the symbol creation
        /// command, or the first after-change following a symbol delete, leads to a rebuild.
        /// </summary>
        private void DocumentEvents_OnChange(CommandTypesEnum ReasonsForChange, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            if (CmdBtnSrfTexture_geklickt)
            {
                HandlingCode = HandlingCodeEnum.kEventNotHandled;
                return;
            }
            // Overwrites the name recorded by UIEvents_OnActivateCommand with the internal name
            // carried by the change context.
            activeCommand = (string)Context.get_Value("InternalName");
            if (BeforeOrAfter == EventTimingEnum.kAfter)
            {
                if (activeCommand == "CreateSurfTXTSymbol" || surfaceTextureSymbolGelöscht)
                {
                    // Cleared before the InBearbeitung check, so a delete blocked by a marked
                    // symbol does not cause a rebuild on some later change.
                    surfaceTextureSymbolGelöscht = false;
                    if (!InBearbeitung)
                    {
                        if (inventorApp.ActiveDocument is DrawingDocument drawDoc)
                        {
                            SurfaceTextureSymbols oOberflächenzeichen = drawDoc.ActiveSheet.SurfaceTextureSymbols;
                            if (oOberflächenzeichen.Count > 0)
                            {
                                // Sheet collections are 1-based, so Count indexes the last symbol
                                // on the sheet. If that symbol has no content according to
                                // IstLeer, nothing is rebuilt.
                                SurfaceTextureSymbol symbol = oOberflächenzeichen[oOberflächenzeichen.Count];
                                if (!IstLeer(symbol))
                                {
                                    // Only the first symbol marked as a general note is rebuilt.
                                    // InBearbeitung is raised around the call, so this handler
                                    // does not start a second rebuild while it is true.
                                    foreach (SurfaceTextureSymbol surfaceTextureSymbol in oOberflächenzeichen)
                                    {
                                        AttributeSets oAttributeSets = surfaceTextureSymbol.AttributeSets;
                                        if (oAttributeSets.get_NameIsUsed("Sammelangabe"))
                                        {
                                            AttributeSet oAttributeSet = oAttributeSets.get_Item("Sammelangabe");
                                            if (oAttributeSet.get_NameIsUsed("AllgemeineAngabe"))
                                            {
                                                InBearbeitung = true;
                                                Oberflächensammelangabe(surfaceTextureSymbol);
                                                InBearbeitung = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
        }

        /// <summary>
        /// Collects distinct symbols into vorlagen and existing collective copies into
        /// alteKopien, and rebuilds the brackets and copies only when the two sets differ.
        /// </summary>
        internal void Oberflächensammelangabe(SurfaceTextureSymbol allgemeineAngabe)
        {
            Transaction oTransaction;
            // One transaction groups every edit, so the whole rebuild is undone as one step or
            // aborted together in the catch below.
            oTransaction = inventorApp.TransactionManager.StartTransaction(inventorApp.ActiveDocument, "Sammelangabe");

            if (!(inventorApp.ActiveDocument is DrawingDocument drawDoc))
            {
                return;
            }
            try
            {
                Sheet oSheet;

                oSheet = drawDoc.ActiveSheet;

                AttributeSets oAttributeSets;

                List<SurfaceTextureSymbol> vorlagen = new List<SurfaceTextureSymbol>();
                List<SurfaceTextureSymbol> alteKopien = new List<SurfaceTextureSymbol>();

                foreach (SurfaceTextureSymbol oSurfaceTextureSymbol in oSheet.SurfaceTextureSymbols)
                {
                    // Symbols in the current delete are left out of both lists.
                    if (gelöschteSurfaceTextureSymbols != null && gelöschteSurfaceTextureSymbols.Contains(oSurfaceTextureSymbol))
                    {
                        continue;
                    }
                    // A sampling length of a single letter, such as "A", drops the symbol from
                    // both lists; "3" or "Ra" does not.
                    char[] chars = oSurfaceTextureSymbol.SamplingLength.ToCharArray();
                    if (chars.Length == 1 && Char.IsLetter(chars[0]))
                    {
                        continue;
                    }
                    bool istSammelangabe = false;
                    oAttributeSets = oSurfaceTextureSymbol.AttributeSets;
                    // A symbol with this set is never a template. It counts as an old copy only
                    // when the set also holds a "Sammelangabe" attribute, as the copies made below
                    // do.
                    if (oAttributeSets.get_NameIsUsed("Sammelangabe"))
                    {
                        AttributeSet oAttributeSet = oAttributeSets.get_Item("Sammelangabe");
                        istSammelangabe = true;
                        if (oAttributeSet.get_NameIsUsed("Sammelangabe"))
                        {
                            alteKopien.Add(oSurfaceTextureSymbol);
                        }
                    }
                    if (istSammelangabe == false)
                    {
                        // A symbol that matches the general symbol, or an entry already in
                        // vorlagen, stays out of vorlagen.
                        bool hinzufügen = SindIdentisch(oSurfaceTextureSymbol, allgemeineAngabe);
                        foreach (SurfaceTextureSymbol item in vorlagen)
                        {
                            if (SindIdentisch(item, oSurfaceTextureSymbol))
                            {
                                hinzufügen = true;
                                break;
                            }
                        }
                        if (hinzufügen == false)
                        {
                            vorlagen.Add(oSurfaceTextureSymbol);
                        }

                    }
                }
                // A rebuild is needed when the counts differ or some template has no identical
                // copy. For example, templates {A, B} and copies {A, A} have equal counts, but B
                // is not found, so the note is rebuilt.
                bool create = false;
                if (vorlagen.Count != alteKopien.Count)
                {
                    create = true;
                }
                else
                {
                    foreach (SurfaceTextureSymbol o1 in vorlagen)
                    {
                        bool found = false;
                        foreach (SurfaceTextureSymbol o2 in alteKopien)
                        {
                            if (SindIdentisch(o1, o2))
                            {
                                found = true;
                                break;
                            }
                        }
                        if (found == false)
                        {
                            create = true;
                        }
                    }
                }
                if (create)
                {
                    // The style is used only for its text style, which sizes the brackets.
                    SurfaceTextureStyle oSurfaceTextureStyle = GetActiveSurfaceTextureStyle(drawDoc);
                    double ÜberstandLinks, Überstandrechts;
                    BreiteVomSymbol(allgemeineAngabe, out ÜberstandLinks, out Überstandrechts);
                    double minimalerAbstand = 0.2;
                    Point2d punkt;
                    punkt = tG.CreatePoint2d(0, allgemeineAngabe.Position.Y);
                    // The opening bracket starts a gap of 0.2 past the general symbol's right
                    // overhang. For example, X 10 with an overhang of 1.5 gives 11.7.
                    punkt.X = allgemeineAngabe.Position.X + Überstandrechts + minimalerAbstand;
                    TextStyle oTextStyle = oSurfaceTextureStyle.TextStyle;

                    SketchedSymbolDefinition klammerAuf = KlammerAuf(drawDoc);
                    // The bracket scale grows with font size: FontSize 0.35 gives 1.4, and 0.5
                    // gives 2.0.
                    double grösse = (oTextStyle.FontSize / 0.35) * 1.4;
                    oSheet.SketchedSymbols.Add(klammerAuf, punkt, 0, grösse);

                    punkt.X = punkt.X + 0.2;
                    // The collection is built once here and passed to every Add below, while
                    // punkt.X keeps changing.
                    ObjectCollection PointCollection = inventorApp.TransientObjects.CreateObjectCollection();
                    PointCollection.Add(punkt);

                    // Templates are ordered by the number in their sampling length, smallest
                    // first.
                    vorlagen.Sort(new SortOberflächenangaben());

                    foreach (SurfaceTextureSymbol oSurfaceTextureSymbol in vorlagen)
                    {
                        BreiteVomSymbol(oSurfaceTextureSymbol, out ÜberstandLinks, out Überstandrechts);
                        // Each copy sits one gap plus its own left overhang further on, and punkt
                        // then advances by its right overhang. For example, from 11.9 with a left
                        // overhang of 0.3 the copy goes to 12.4, and a right overhang of 1.0 moves
                        // punkt to 13.4 for the next copy.
                        punkt.X = punkt.X + minimalerAbstand + ÜberstandLinks;
                        // Every content property, the style and the layer are taken from the
                        // template; only the position is new.
                        oAttributeSets = oSheet.SurfaceTextureSymbols.Add(
                            PointCollection,
                            oSurfaceTextureSymbol.SurfaceTextureType,
                            oSurfaceTextureSymbol.ForceTail,
                            oSurfaceTextureSymbol.Majority,
                            oSurfaceTextureSymbol.AllAroundSymbol,
                            oSurfaceTextureSymbol.MaximumRoughness,
                            oSurfaceTextureSymbol.MinimumRoughness,
                            oSurfaceTextureSymbol.ProductionMethod,
                            oSurfaceTextureSymbol.AdditionalProductionMethod,
                            oSurfaceTextureSymbol.SamplingLength,
                            oSurfaceTextureSymbol.AdditionalSamplingLength,
                            oSurfaceTextureSymbol.LayDirection,
                            oSurfaceTextureSymbol.MachiningAllowance,
                            oSurfaceTextureSymbol.AdditionalRoughness,
                            oSurfaceTextureSymbol.SurfaceWaviness,
                            oSurfaceTextureSymbol.Style,
                            oSurfaceTextureSymbol.Layer).AttributeSets;
                        // Marks the new copy so the next rebuild puts it in alteKopien and deletes
                        // it.
                        oAttributeSets.Add("Sammelangabe", false).Add("Sammelangabe", ValueTypeEnum.kStringType, "Joo");
                        punkt.X = punkt.X + Überstandrechts;
                    }
                    SketchedSymbolDefinition klammerZu = KlammerZu(drawDoc);
                    // The closing bracket follows the last copy's right overhang plus one gap.
                    punkt.X = punkt.X + minimalerAbstand;
                    oSheet.SketchedSymbols.Add(klammerZu, punkt, 0, grösse);

                    // Old copies are deleted only after the new ones exist. A failed delete of one
                    // copy is ignored, so the remaining copies are still removed.
                    foreach (SurfaceTextureSymbol oSurfaceTextureSymbol in alteKopien)
                    {
                        try
                        {
                            oSurfaceTextureSymbol.Delete();
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch 
            {
                // A failure midway drops the edits made so far, so no partial note is kept.
                oTransaction.Abort();
                // Nulling the reference makes the End call below skip this aborted transaction.
                oTransaction = null;
                MessageBoxAdv.Show(Control.FromHandle(new IntPtr(inventorApp.MainFrameHWND)),
                IT2023Translate.Translator.Translate("Unbekannter Fehler", 12202),
                IT2023Translate.Translator.Translate("Sammelangabe für Oberflächenzeichen", 12200),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Cleared on every path that gets past the drawing check, including after an error.
            InBearbeitung = false;
            oTransaction?.End();
        }
        /// <summary>
        /// Returns the first style in the collection that is in use, or null when none is. When
        /// several styles are in use, the first one found wins.
        /// </summary>
        private SurfaceTextureStyle GetActiveSurfaceTextureStyle(DrawingDocument oDrawDoc)
        {
            SurfaceTextureStyle oSurfaceTextureStyle = null;

            foreach (SurfaceTextureStyle _style in oDrawDoc.StylesManager.SurfaceTextureStyles)
            {
                if (_style.InUse)
                {
                    oSurfaceTextureStyle = _style;
                    break;
                }
            }
            return oSurfaceTextureStyle;
        }
        /// <summary>
        /// Measures how far a symbol reaches left and right of its insertion point. It places a
        /// temporary general note with the longest text field at a fixed rectangle, reads the width
        /// of its range box, and deletes the note again.
        /// </summary>
        private void BreiteVomSymbol(SurfaceTextureSymbol oSurfaceTextureSymbol, out double ÜberstandLinksVomEinfügepunkt, out double ÜberstandRechtsVomEinfügepunkt)
        {
            Sheet oSheet = oSurfaceTextureSymbol.Parent;
            TextStyle oTextStyle = oSurfaceTextureSymbol.Style.TextStyle;

            Point2d min = tG.CreatePoint2d(0, 0);
            Point2d max = tG.CreatePoint2d(0.1, 0.1);
            GeneralNotes oGeneralNotes = oSheet.DrawingNotes.GeneralNotes;
            GeneralNote oGeneralNote;
            // Starts from "." so that a symbol without any text still measures one character.
            string text = ".";
            double länge;
            int ZusatzAnzahl = 0;
            if (oSurfaceTextureSymbol.ProductionMethod.Length > text.Length)
            {
                text = oSurfaceTextureSymbol.ProductionMethod;
            }
            if (oSurfaceTextureSymbol.AdditionalRoughness.Length > 0)
            {
                ZusatzAnzahl++;
                if (oSurfaceTextureSymbol.AdditionalRoughness.Length > text.Length)
                {
                    text = oSurfaceTextureSymbol.AdditionalRoughness;
                }
            }
            if (oSurfaceTextureSymbol.SamplingLength.Length > 0)
            {
                ZusatzAnzahl++;
                if (oSurfaceTextureSymbol.SamplingLength.Length > text.Length)
                {
                    text = oSurfaceTextureSymbol.SamplingLength;
                }
            }
            // Roughness values count one extra character and are measured with a trailing space,
            // so they win ties. For example, a 6-character roughness beats a 6-character
            // production method and is measured as 7 characters. The minimum roughness replaces
            // the maximum roughness only when it is strictly longer.
            if (oSurfaceTextureSymbol.MaximumRoughness.Length > 0)
            {
                if ((oSurfaceTextureSymbol.MaximumRoughness.Length + 1) > text.Length)
                {
                    text = oSurfaceTextureSymbol.MaximumRoughness + " ";
                }
            }
            if (oSurfaceTextureSymbol.MinimumRoughness.Length > 0)
            {
                if ((oSurfaceTextureSymbol.MinimumRoughness.Length + 1) > text.Length)
                {
                    text = oSurfaceTextureSymbol.MinimumRoughness + " ";
                }
            }
            oGeneralNote = oGeneralNotes.AddByRectangle(min, max, text, oTextStyle);
            länge = oGeneralNote.RangeBox.MaxPoint.X - oGeneralNote.RangeBox.MinPoint.X;
            oGeneralNote.Delete();

            // When both additional roughness and sampling length are set, the width grows by
            // FontSize / 1.25.
            if (ZusatzAnzahl == 2)
            {
                länge = länge + (oTextStyle.FontSize / 1.25);
            }
            double Faktor = 0.875;
            Faktor = (Faktor / 0.35) * oTextStyle.FontSize;
            double abstand = 0.635;
            abstand = (abstand / 0.35) * oTextStyle.FontSize;
            if (text.Length > 0)
            {
                // The right overhang is a font-scaled offset plus the measured width; FontSize
                // 0.35 gives 0.875 plus the width.
                ÜberstandRechtsVomEinfügepunkt = Faktor + länge;
            }
            else
            {
                ÜberstandRechtsVomEinfügepunkt = abstand;
            }
            // The left overhang scales with font size and grows by the width of the machining
            // allowance text plus a gap when an allowance is set.
            ÜberstandLinksVomEinfügepunkt = 0.82857142857142851 * oTextStyle.FontSize;

            if (oSurfaceTextureSymbol.MachiningAllowance.Length > 0)
            {
                oGeneralNote = oGeneralNotes.AddByRectangle(min, max, oSurfaceTextureSymbol.MachiningAllowance, oTextStyle);
                ÜberstandLinksVomEinfügepunkt += oGeneralNote.RangeBox.MaxPoint.X - oGeneralNote.RangeBox.MinPoint.X;
                ÜberstandLinksVomEinfügepunkt += 0.62 * oTextStyle.FontSize; //abstand
                oGeneralNote.Delete();
            }
        }
        /// <summary>
        /// Returns the opening bracket definition. When the indexer throws because no definition
        /// has the translated name, the catch creates the definition instead. When it already
        /// exists, placed instances with that name on the active sheet are deleted first, so each
        /// rebuild leaves one opening bracket.
        /// </summary>
        private SketchedSymbolDefinition KlammerAuf(DrawingDocument oDrawDoc)
        {
            SketchedSymbolDefinition oSketchedSymbolDefinition;
            string strName = IT2023Translate.Translator.Translate("KlammerAuf", 12203);
            try
            {
                oSketchedSymbolDefinition = oDrawDoc.SketchedSymbolDefinitions[strName];
                foreach (SketchedSymbol oSketchedSymbol in oDrawDoc.ActiveSheet.SketchedSymbols)
                {
                    if (oSketchedSymbol.Name == strName)
                        oSketchedSymbol.Delete();
                }
                return oSketchedSymbolDefinition;
            }
            catch
            {
                oSketchedSymbolDefinition = oDrawDoc.SketchedSymbolDefinitions.Add(strName);
                oSketchedSymbolDefinition.Edit(out DrawingSketch oDrawSketch);
                // The arc runs from (0.2, 0.05) through (0, 0.55) to (0.2, 1.1), so it bulges
                // left. Its insertion point is at the origin, so the bracket's lower-left end sits
                // at punkt.
                Point2d startPoint = tG.CreatePoint2d(0.2, 0.05);
                Point2d endPoint = tG.CreatePoint2d(0.2, 1.1);
                Point2d midPoint = tG.CreatePoint2d(0.0, 0.55);
                oDrawSketch.SketchArcs.AddByThreePoints(startPoint, midPoint, endPoint);
                oDrawSketch.SketchPoints.Add(tG.CreatePoint2d(0.0, 0.0), true).InsertionPoint = true;
                oSketchedSymbolDefinition.ExitEdit(true);
            }
            return oSketchedSymbolDefinition;
        }
        /// <summary>
        /// Works like KlammerAuf for the closing bracket, whose arc bulges right through (0.2,
        /// 0.55).
        /// </summary>
        private SketchedSymbolDefinition KlammerZu(DrawingDocument oDrawDoc)
        {
            SketchedSymbolDefinition oSketchedSymbolDefinition;
            string strName = IT2023Translate.Translator.Translate("KlammerZu", 12204);
            try
            {
                oSketchedSymbolDefinition = oDrawDoc.SketchedSymbolDefinitions[strName];
                foreach (SketchedSymbol oSketchedSymbol in oDrawDoc.ActiveSheet.SketchedSymbols)
                {
                    if (oSketchedSymbol.Name == strName)
                        oSketchedSymbol.Delete();
                }
                return oSketchedSymbolDefinition;
            }
            catch
            {
                oSketchedSymbolDefinition = oDrawDoc.SketchedSymbolDefinitions.Add(strName);
                oSketchedSymbolDefinition.Edit(out DrawingSketch oDrawSketch);
                Point2d startPoint = tG.CreatePoint2d(0, 0.05);
                Point2d endPoint = tG.CreatePoint2d(0, 1.1);
                Point2d midPoint = tG.CreatePoint2d(0.2, 0.55);
                oDrawSketch.SketchArcs.AddByThreePoints(startPoint, midPoint, endPoint);
                oDrawSketch.SketchPoints.Add(tG.CreatePoint2d(0.0, 0.0), true).InsertionPoint = true;
                oSketchedSymbolDefinition.ExitEdit(true);
            }
            return oSketchedSymbolDefinition;
        }
        /// <summary>
        /// Uses the same lookup-or-create pattern for a symbol drawn from two arcs and three lines,
        /// with its insertion point at (-1, -0.75).
        /// </summary>
        private SketchedSymbolDefinition Mehrfachsymbol_vereinfacht_21920(DrawingDocument drawDoc)
        {
            SketchedSymbolDefinition oSketchedSymbolDefinition;
            string strName = "Mehrfachsymbol_vereinfacht_21920";
            try
            {
                oSketchedSymbolDefinition = drawDoc.SketchedSymbolDefinitions[strName];
                foreach (SketchedSymbol oSketchedSymbol in drawDoc.ActiveSheet.SketchedSymbols)
                {
                    if (oSketchedSymbol.Name == strName)
                        oSketchedSymbol.Delete();
                }
                return oSketchedSymbolDefinition;
            }
            catch
            {
                oSketchedSymbolDefinition = drawDoc.SketchedSymbolDefinitions.Add(strName);
                oSketchedSymbolDefinition.Edit(out DrawingSketch oDrawSketch);
                Point2d startPoint = tG.CreatePoint2d(-0.7, 0.75);
                Point2d endPoint = tG.CreatePoint2d(-0.7, -0.75);
                Point2d midPoint = tG.CreatePoint2d(1, 0.0);
                oDrawSketch.SketchArcs.AddByCenterStartEndPoint(midPoint, startPoint, endPoint, true);
                startPoint = tG.CreatePoint2d(0.7, -0.75);
                endPoint = tG.CreatePoint2d(0.7, 0.75);
                midPoint = tG.CreatePoint2d(-1, 0.0);
                oDrawSketch.SketchArcs.AddByCenterStartEndPoint(midPoint, startPoint, endPoint, true);
                Point2d sPoint = tG.CreatePoint2d(-0.72, -0.05);
                Point2d ePoint = tG.CreatePoint2d(-0.31, -0.75);
                oDrawSketch.SketchLines.AddByTwoPoints(sPoint, ePoint);
                sPoint = ePoint.Copy();
                ePoint = tG.CreatePoint2d(0.55, 0.75);
                oDrawSketch.SketchLines.AddByTwoPoints(sPoint, ePoint);
                sPoint = tG.CreatePoint2d(-0.61, 0.30);
                ePoint = tG.CreatePoint2d(-0.01, 0.30);
                oDrawSketch.SketchLines.AddByTwoPoints(sPoint, ePoint);
                oDrawSketch.SketchPoints.Add(tG.CreatePoint2d(-1, -0.75), true).InsertionPoint = true;
                oSketchedSymbolDefinition.ExitEdit(true);

            }
            return oSketchedSymbolDefinition;
        }
        /// <summary>
        /// Compares the fields that define a symbol's content. Sampling length ignores case, and
        /// every other field must match exactly. Style, layer, position and ForceTail are not
        /// compared, so copies in another style still count as identical.
        /// </summary>
        private bool SindIdentisch(SurfaceTextureSymbol o1, SurfaceTextureSymbol o2)
        {
            if (!o1.SamplingLength.Equals(o2.SamplingLength, StringComparison.OrdinalIgnoreCase))
                return false;
            if (o1.AdditionalProductionMethod != o2.AdditionalProductionMethod)
                return false;
            if (o1.AdditionalRoughness != o2.AdditionalRoughness)
                return false;
            if (o1.AdditionalSamplingLength != o2.AdditionalSamplingLength)
                return false;
            if (o1.AllAroundSymbol != o2.AllAroundSymbol)
                return false;
            if (o1.LayDirection != o2.LayDirection)
                return false;
            if (o1.MachiningAllowance != o2.MachiningAllowance)
                return false;
            if (o1.Majority != o2.Majority)
                return false;
            if (o1.MaximumRoughness != o2.MaximumRoughness)
                return false;
            if (o1.MinimumRoughness != o2.MinimumRoughness)
                return false;
            if (o1.ProductionMethod != o2.ProductionMethod)
                return false;
            if (o1.SurfaceTextureType != o2.SurfaceTextureType)
                return false;
            if (o1.SurfaceWaviness != o2.SurfaceWaviness)
                return false;
            return true;
        }
        /// <summary>
        /// True only when the allowance, production method, sampling length and additional
        /// roughness are empty and the lay direction is 0. Roughness values are not checked, so a
        /// symbol with only a roughness counts as empty.
        /// </summary>
        private bool IstLeer(SurfaceTextureSymbol oSurfaceTextureSymbol)
        {
            if (oSurfaceTextureSymbol.MachiningAllowance.Length > 0)
                return false;
            if (oSurfaceTextureSymbol.ProductionMethod.Length > 0)
                return false;
            if (oSurfaceTextureSymbol.SamplingLength.Length > 0)
                return false;
            if (oSurfaceTextureSymbol.AdditionalRoughness.Length > 0)
                return false;
            if (oSurfaceTextureSymbol.LayDirection != 0)
                return false;
            return true;
        }

        /// <summary>
        /// Orders symbols by the number in their sampling length. Values within 0.0001 compare as
        /// equal, and text without digits counts as 0, so such symbols sort before any positive
        /// value.
        /// </summary>
        public class SortOberflächenangaben : IComparer<SurfaceTextureSymbol>
        {
            public int Compare(SurfaceTextureSymbol sym1, SurfaceTextureSymbol sym2)
            {
                String s1, s2;
                s1 = sym1.SamplingLength;
                s2 = sym2.SamplingLength;
                double d1, d2;
                d1 = DoubleFromString(s1);
                d2 = DoubleFromString(s2);
                if (Math.Abs(d1 - d2) < 0.0001)
                {
                    return 0;
                }
                if (d1 > d2)
                {
                    return 1;
                }
                return -1;
            }

            /// <summary>
            /// Keeps only digits, and commas or dots that follow a digit, so "Ra 3,2" gives 3.2 in
            /// the current culture, up to a second comma or dot; other text gives 0.
            /// </summary>
            private double DoubleFromString(String s)
            {
                string defaultNumberDecimalSeparator = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                string strTemp = string.Empty;

                if (s == null)
                    return 0.0;
                if (s.Length == 0)
                {
                    return 0;
                }
                foreach (char term1 in s.ToCharArray())
                {
                    if (char.IsNumber(term1))
                    {
                        strTemp = $"{strTemp}{term1}";
                    }
                    else
                    {
                        // A second comma or dot ends the number, so only the first one counts.
                        if ((term1 == ',' || term1 == '.') && strTemp.Contains(defaultNumberDecimalSeparator))
                            break;
                        // A separator before any digit is dropped, so ".5" gives 5.
                        if (strTemp.Length > 0 && term1 == ',')
                        {
                            strTemp += defaultNumberDecimalSeparator;
                        }
                        else
                        {
                            if (strTemp.Length > 0 && term1 == '.')
                            {
                                strTemp += defaultNumberDecimalSeparator;
                            }
                        }
                    }
                }
                if (strTemp.Length == 0)
                {
                    return 0;
                }
                return Convert.ToDouble(strTemp);
            }
        }
    }
}
