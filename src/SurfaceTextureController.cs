/*
 * Watches Inventor user input, application and command events on a drawing and, when triggered,
 * lays out a sorted row of copies of the sheet's distinct surface texture symbols beside a
 * reference mark, enclosed by two bracket sketched symbols. A custom event records the selected
 * symbols and sets pending flags. The after-command handler reads those flags, picks the reference
 * mark and calls ArrangeSymbols. ArrangeSymbols removes the copies from earlier runs and places
 * new ones inside one transaction. A separate path reacts to a drag of a single symbol: a one-shot
 * mouse hook starts a timer, and the timer's tick runs a named command. The isBusy and isEnabled
 * fields are shared by these handlers and gate the arranging.
 */
using ITAddInServer2023.Tools;
using IT2023Translate;
using System;
using System.Windows.Forms;
using Inventor;
using Syncfusion.Windows.Forms;
using System.Collections.Generic;

/// <summary>
/// Keeps state across event callbacks, so the order in which Inventor raises events decides what
/// the next arrangement sees.
/// </summary>
internal class SurfaceTextureController
{
    /// <summary>
    /// While true, the command handler returns at once without reading the context or arranging
    /// anything.
    /// </summary>
    public bool isEnabled;
    /// <summary>
    /// Blocks arranging in the command handler. It is set during ArrangeSymbols or by a custom
    /// event that meets a marked symbol, and cleared by the modeless dialog event or by the finally
    /// block of ArrangeSymbols.
    /// </summary>
    public bool isBusy;
    /// <summary>
    /// Forms timer used as a one-shot delay. MouseHook_MouseMove starts it, and the tick handler
    /// stops it before doing its work.
    /// </summary>
    private System.Windows.Forms.Timer _oneTimer = new System.Windows.Forms.Timer();
    private readonly Inventor.Application m_inventorApplication;
    private ApplicationEvents _applicationEvents;
    private DocumentEvents _documentEvents;
    private UserInputEvents _userInputEvents;
    private TransientGeometry _transientGeometry;
    /// <summary>
    /// Set when the custom event finds symbols in the selection. The next after-command call
    /// consumes it and resets it, even if isBusy then blocks the arranging.
    /// </summary>
    private bool _newSymbols;
    /// <summary>
    /// Symbols that were selected at the matching custom event. ArrangeSymbols leaves them out of
    /// the row. Every custom event resets it to null.
    /// </summary>
    private List<SurfaceTextureSymbol> _newCreated;
    /// <summary>
    /// Holds the name of the last custom event, but the command handler overwrites it with a value
    /// taken from its own context.
    /// </summary>
    private string _customEvent = "";
    /// <summary>
    /// Caches TransientGeometry because every point in this class is created through it.
    /// </summary>
    internal SurfaceTextureController(Inventor.Application oApplication)
    {
        this.m_inventorApplication = oApplication;
        this._transientGeometry = this.m_inventorApplication.TransientGeometry;
    }

    private void _userInputEvents_OnDrag(DragStateEnum DragState, ShiftStateEnum ShiftKeys,
        Inventor.Point ModelPosition, Point2d ViewPosition, Inventor.View View,
        NameValueMap AdditionalInfo, out HandlingCodeEnum HandlingCode)
    {
        // Subtracting the resource offset makes exactly one drag state land on case 0. Every other
        // state falls to default and is reported as not handled.
        switch ((int)DragState - ResourceArrays.GetInt(1))
        {
            case 0:
                {
                    HandlingCode = (HandlingCodeEnum)ResourceArrays.GetInt(2);
                    if (((Document)m_inventorApplication.ActiveDocument).SelectSet.Count == 1)
                    {
                        // The hook is armed only for a lone selected surface texture symbol that
                        // lacks the named attribute set.
                        if ((((Document)m_inventorApplication.ActiveDocument).SelectSet[1] is SurfaceTextureSymbol symbol)
                            && (!symbol.AttributeSets.get_NameIsUsed(ResourceStrings.GetString(33492))))
                        {
                            // The hook is started before the handler is attached. The handler
                            // detaches itself on the first mouse event, so each drag arms it at
                            // most once.
                            MouseHook.Start();
                            MouseHook.MouseAction += MouseHook_MouseMove;
                        }
                    }
                    break;
                }
            default:
                {
                    HandlingCode = HandlingCodeEnum.kEventNotHandled;
                    break;
                }
        }
    }

    private void MouseHook_MouseMove(object? sender, EventArgs e)
    {
        // Stopping and detaching first keeps later mouse events from re-entering while this one
        // runs.
        MouseHook.Stop();
        MouseHook.MouseAction -= MouseHook_MouseMove;
        // The selection is checked again because it may have changed between the drag and the
        // mouse event.
        if (((Document)m_inventorApplication.ActiveDocument).SelectSet.Count == 1)
        {
            if (((Document)m_inventorApplication.ActiveDocument).SelectSet[1] is SurfaceTextureSymbol)
            {
                // The command is not run inside the hook callback. It is deferred to the timer's
                // tick on the UI thread.
                _oneTimer.Start();
            }
        }
    }

    private void _oneTimer_Tick(object? sender, EventArgs e)
    {
        // Stopping on the first tick keeps the command from repeating.
        _oneTimer.Stop();
        m_inventorApplication.CommandManager.ControlDefinitions[ResourceStrings.GetString(33334)].Execute2(false);
    }

    private void _appEvents_OnCustomEvent(string EventName, NameValueMap Context)
    {
        // Every custom event drops the previous collection, so _newCreated reflects only the
        // latest matching event.
        _customEvent = EventName;
        _newCreated = null;
        // Only this one named event collects symbols from the selection. Any other name leaves
        // _newCreated null.
        if (EventName == ResourceStrings.GetString(34360))
        {
            var SelectSet = ((Document)m_inventorApplication.ActiveDocument).SelectSet;
            if (SelectSet.Count > 0)
            {
                _newCreated = new List<SurfaceTextureSymbol>();
                foreach (var item in SelectSet)
                {
                    // Selected objects that are not surface texture symbols are ignored.
                    if (item is SurfaceTextureSymbol symbol)
                    {
                        _newCreated.Add(symbol);
                        _newSymbols = true;
                        // At the first symbol that carries the named attribute set, isBusy is set
                        // and the loop ends. Symbols after it are not added, while _newSymbols is
                        // already true.
                        if (symbol.AttributeSets.get_NameIsUsed(ResourceStrings.GetString(34392)))
                        {
                            isBusy = true;
                            return;
                        }
                    }
                }
            }
        }
        return;
    }

    private void _appEvents_OnCustomModelessDialog(string EventName, NameValueMap Context)
    {
        // A modeless dialog event releases the busy gate whatever its name or context.
        this.isBusy = false;
        return;
    }

    private void _appEvents_OnExecuteCommand(
        CommandTypesEnum CommandType, 
        EventTimingEnum BeforeOrAfter, 
        NameValueMap Context, 
        out HandlingCodeEnum HandlingCode)
    {
        SurfaceTextureSymbol newestSymbol;
        // While isEnabled is true, both timings are passed through untouched.
        if (isEnabled)
        {
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
            return;
        }
        else
        {
            // This value replaces whatever OnCustomEvent stored, so the comparison below uses the
            // name from this command's context.
            _customEvent = (string)Context.get_Value(ResourceStrings.GetString(34734));
        }
        // Only the after timing does any work. The before timing falls through to the not-handled
        // return.
        switch (BeforeOrAfter)
        {
            case EventTimingEnum.kAfter:
                // Work starts either for the named command or for symbols pending from the custom
                // event. The pending flag is cleared here before the busy check, so a blocked run
                // is not retried.
                if (_customEvent == ResourceStrings.GetString(34760) || _newSymbols)
                {
                    _newSymbols = false;
                    if (!isBusy)
                    {
                        if (m_inventorApplication.ActiveDocument is DrawingDocument drawingDoc)
                        {
                            SurfaceTextureSymbols markSym = drawingDoc.ActiveSheet.SurfaceTextureSymbols;

                            if (markSym.Count > 0)
                            {
                                // Inventor collections are 1-based, so index Count is the last
                                // symbol on the sheet, and it is treated as the newest.
                                newestSymbol = markSym[markSym.Count];
                                // A plain newest symbol leaves the sheet unchanged. See
                                // IsPlainSymbol.
                                if (!IsPlainSymbol(newestSymbol))
                                {
                                    // The first symbol whose named attribute set holds the named
                                    // attribute becomes the reference mark. Any later matches are
                                    // ignored because of the break.
                                    foreach (SurfaceTextureSymbol markup in markSym)
                                    {
                                        var atrSet = markup.AttributeSets;
                                        if (atrSet.get_NameIsUsed(ResourceStrings.GetString(34670))
                                            && atrSet.get_Item(ResourceStrings.GetString(34670)).get_NameIsUsed(ResourceStrings.GetString(33949)))
                                        {
                                            // isBusy is raised around the call so that events
                                            // fired by the edits inside ArrangeSymbols do not
                                            // start a second arrangement.
                                            isBusy = true;
                                            ArrangeSymbols(markup);
                                            isBusy = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                break;
        }
        HandlingCode = HandlingCodeEnum.kEventNotHandled;
        return;
    }

    /// <summary>
    /// Collects the candidate symbols, compares them with the existing copies, and either returns
    /// early when they match or redraws brackets and copies to the right of referenceMark.
    /// </summary>
    internal void ArrangeSymbols(SurfaceTextureSymbol referenceMark)
    {
        AttributeSets attributeSets;
        // The transaction groups every sheet edit below so they form one step. The catch block
        // aborts it on failure.
        Transaction addRaTransaction = m_inventorApplication.TransactionManager.StartTransaction(m_inventorApplication.ActiveDocument, ResourceStrings.GetString(33840));
        if (!(m_inventorApplication.ActiveDocument is DrawingDocument oDrawDoc))
        {
            return;
        }
        try
        {
            Sheet drawSheet = oDrawDoc.ActiveSheet;
            SurfaceTextureSymbols allmarkSym = drawSheet.SurfaceTextureSymbols;

            List<SurfaceTextureSymbol> newToAdd = new List<SurfaceTextureSymbol>();
            List<SurfaceTextureSymbol> oldToRemove = new List<SurfaceTextureSymbol>();

            foreach (SurfaceTextureSymbol symbol in allmarkSym)
            {
                // Symbols from the latest selection event are excluded from the row.
                if (_newCreated != null)
                {
                    if (_newCreated.Contains(symbol))
                    {
                        continue;
                    }
                }

                // A sampling length of exactly one letter is skipped. For example, "A" is skipped,
                // while "AB", "3" or an empty value are not skipped here.
                char[] c = symbol.SamplingLength.ToCharArray();

                if ((c.Length == 1) && (char.IsLetter(c[0])))
                {
                    continue;
                }

                bool isCopy = false;

                attributeSets = symbol.AttributeSets;
                // The named attribute set marks copies placed by earlier runs, and such a symbol
                // is never a candidate. If the set also holds an attribute of the same name, the
                // copy is queued for deletion.
                if (attributeSets.get_NameIsUsed(ResourceStrings.GetString(33840)))
                {
                    var atrSet = attributeSets.get_Item(ResourceStrings.GetString(33840));
                    isCopy = true;

                    if (atrSet.get_NameIsUsed(ResourceStrings.GetString(33840)))
                    {
                        oldToRemove.Add(symbol);
                    }
                }

                if (isCopy)
                {
                    continue;
                }

                // A symbol is skipped when it equals the reference mark, or when the list already
                // holds an equal one.
                bool alreadyFound = EqualsSymbols(symbol, referenceMark);
                foreach (var joinSym in newToAdd)
                {
                    if (EqualsSymbols(joinSym, symbol))
                    {
                        alreadyFound = true;
                        break;
                    }
                }

                if (alreadyFound)
                {
                    continue;
                }

                newToAdd.Add(symbol);
            }

            bool toDoSymbols = true;

            // Redrawing is skipped only when the counts match and every candidate has an equal old
            // copy. For example, 2 candidates and 2 old copies that pair up return early, while 3
            // candidates against 2 copies always redraw.
            if (newToAdd.Count == oldToRemove.Count)
            {
                toDoSymbols = false;
                foreach (var newone in newToAdd)
                {
                    bool foundOldone = false;
                    foreach (SurfaceTextureSymbol oneOld in oldToRemove)
                    {
                        if (EqualsSymbols(oneOld, newone))
                        {
                            foundOldone = true;
                            break;
                        }
                    }

                    if (foundOldone)
                    {
                        continue;
                    }
                    toDoSymbols = true;
                }
            }

            if (!toDoSymbols)
            {
                return;
            }
            // The style found here is used only for its text style's font size, which scales the
            // brackets.
            SurfaceTextureStyle activeStyle = GetActiveSurfaceTextureStyle(oDrawDoc);
            // The reference mark's right overhang sets where the row starts.
            GetSymbolSize(referenceMark, out double leftOverhang, out double rightOverhang);
            double space = ResourceArrays.GetDouble(0);
            // Y is taken from the reference mark. X is reset on the next line to sit past the
            // reference mark, its right overhang plus the gap.
            Inventor.Point2d newPoint = _transientGeometry.CreatePoint2d(ResourceArrays.GetDouble(1), referenceMark.Position.Y);
            newPoint.X = referenceMark.Position.X + rightOverhang + space;

            TextStyle takeTextStyle = activeStyle.TextStyle;
            var openingBracket = CreateOpeningBracket(oDrawDoc);
            // The brackets are scaled with the font size of the style, so they follow the text
            // size of the drawing.
            double bracketScale = takeTextStyle.FontSize / ResourceArrays.GetDouble(2) * ResourceArrays.GetDouble(3);

            drawSheet.SketchedSymbols.Add(openingBracket, newPoint, ResourceArrays.GetDouble(1), bracketScale, null);
            newPoint.X = newPoint.X + space;
            // The collection holds newPoint, and each Add below reads it after X has been advanced
            // for that symbol.
            ObjectCollection oC = m_inventorApplication.TransientObjects.CreateObjectCollection(null);
            oC.Add(newPoint);

            // Sorted by the number parsed from SamplingLength, in ascending order.
            newToAdd.Sort(new SurfaceTextureComparer()); //Liste ordnen

            foreach (SurfaceTextureSymbol newSym in newToAdd)   //neue symbol erzeugen
            {
                GetSymbolSize(newSym, out leftOverhang, out rightOverhang);
                // Moving by the gap plus this symbol's left overhang keeps its left side clear of
                // the previous item. For example, with gap 1, a reference at X 10 and right
                // overhang 3, the bracket sits at 14, the point moves to 15, and a symbol with
                // left overhang 2 lands at 18. With right overhang 4 the point then reaches 22,
                // and the closing bracket lands at 23.
                newPoint.X = newPoint.X + space + leftOverhang;

                // The copy takes every property of the source symbol, including its style and
                // layer.
                attributeSets = drawSheet.SurfaceTextureSymbols.Add(oC, newSym.SurfaceTextureType, newSym.ForceTail, newSym.Majority, newSym.AllAroundSymbol, newSym.MaximumRoughness, newSym.MinimumRoughness, newSym.ProductionMethod, newSym.AdditionalProductionMethod, newSym.SamplingLength, newSym.AdditionalSamplingLength, newSym.LayDirection, newSym.MachiningAllowance, newSym.AdditionalRoughness, newSym.SurfaceWaviness, newSym.Style, newSym.Layer).AttributeSets;

                // Tagging the copy with the named attribute set and attribute is what lets later
                // runs skip it and delete it.
                attributeSets.Add(ResourceStrings.GetString(33840), false).Add(ResourceStrings.GetString(33840), ValueTypeEnum.kStringType, ResourceStrings.GetString(33837));
                // The advance adds the right overhang after the copy, as before the first bracket, so
                // the symbols line up without overlap.
                newPoint.X = newPoint.X + rightOverhang;
            }

            var closingBracket = CreateClosingBracket(oDrawDoc);

            newPoint.X = newPoint.X + space;
            drawSheet.SketchedSymbols.Add(closingBracket, newPoint, ResourceArrays.GetDouble(1), bracketScale, null);

            // Old copies are deleted only after the new row is in place. A failed delete is
            // ignored, and the rest are still attempted.
            foreach (SurfaceTextureSymbol newSym in oldToRemove)   //custom liste loeschen
            {
                try
                {
                    newSym.Delete();
                }
                catch { }
            }
        }
        catch
        {
            // A failure midway drops the edits made so far, so no partial collection is kept.
            addRaTransaction.Abort();
            addRaTransaction = null;
            // The message box is parented to the Inventor main window.
            MessageBoxAdv.Show(System.Windows.Forms.Control.FromHandle(
                (IntPtr)m_inventorApplication.MainFrameHWND),
                Translator.Translate(ResourceStrings.GetString(33858), ResourceArrays.GetInt(9), "", ""),
                Translator.Translate(ResourceStrings.GetString(33911), ResourceArrays.GetInt(10), "", ""),
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Question);
        }
        finally
        {
            // Runs on every exit, including the early return when nothing changed, so the
            // transaction is ended unless it was aborted, and isBusy is cleared.
            isBusy = false;
            addRaTransaction?.End();
        }
        return;
    }

    /// <summary>
    /// Returns the first style whose InUse flag is true, or null if none is.
    /// </summary>
    private SurfaceTextureStyle GetActiveSurfaceTextureStyle(DrawingDocument drawDoc)
    {
        SurfaceTextureStyle activeStyle = null;

        foreach (SurfaceTextureStyle style in drawDoc.StylesManager.SurfaceTextureStyles)
        {
            if (style.InUse)
            {
                activeStyle = style;
                break;
            }
        }

        return activeStyle;
    }

    /// <summary>
    /// Measures a symbol by placing a temporary general note with its longest text and reading the
    /// note's range box, then deleting the note. leftOverhang and rightOverhang are its extents
    /// left and right of the insertion point; leftOverhang grows with the machining allowance text.
    /// </summary>
    private void GetSymbolSize(SurfaceTextureSymbol new_sym, out double leftOverhang, out double rightOverhang)
    {
        // Starts from a resource word, so the measured text is never shorter than that word. Each
        // text field below replaces it only when strictly longer.
        string longest_word = ResourceStrings.GetString(35487);
        int wordsCounter = 0;
        TextStyle testStyle = new_sym.Style.TextStyle;
        Inventor.Point2d point1 = _transientGeometry.CreatePoint2d(ResourceArrays.GetDouble(1), ResourceArrays.GetDouble(1));
        Inventor.Point2d point2 = _transientGeometry.CreatePoint2d(ResourceArrays.GetDouble(4), ResourceArrays.GetDouble(4));
        
        Sheet testSheet = new_sym.Parent;
        GeneralNotes doGeneralNotes = testSheet.DrawingNotes.GeneralNotes;

        if (new_sym.ProductionMethod.Length > longest_word.Length)
        {
            longest_word = new_sym.ProductionMethod;
        }

        // wordsCounter counts the non-empty additional roughness and sampling length texts, giving
        // 0, 1 or 2.
        if (new_sym.AdditionalRoughness.Length > 0)
        {
            wordsCounter = wordsCounter + 1;
            if (new_sym.AdditionalRoughness.Length > longest_word.Length)
            {
                longest_word = new_sym.AdditionalRoughness;
            }
        }
        if (new_sym.SamplingLength.Length > 0)
        {
            wordsCounter = wordsCounter + 1;
            if (new_sym.SamplingLength.Length > longest_word.Length)
            {
                longest_word = new_sym.SamplingLength;
            }
        }

        // The +1 allows for the suffix appended to the roughness text. For example, with a longest
        // word of 3 characters, a maximum roughness of 3 characters gives 4, which is greater than
        // 3, so that roughness plus the suffix is used. The minimum roughness is checked
        // afterwards against that new longest word.
        if ((new_sym.MaximumRoughness.Length > 0) && (new_sym.MaximumRoughness.Length + 1 > longest_word.Length))
        {
            longest_word = new_sym.MaximumRoughness + ResourceStrings.GetString(35457);
        }

        if ((new_sym.MinimumRoughness.Length > 0) && (new_sym.MinimumRoughness.Length + 1 > longest_word.Length))
        {
            longest_word = new_sym.MinimumRoughness + ResourceStrings.GetString(35457);
        }

        // A temporary note is placed between two fixed points just to read its range box width. It
        // is deleted straight after.
        var generalNote = doGeneralNotes.AddByRectangle(point1, point2, longest_word, testStyle);

        double textWidth = generalNote.RangeBox.MaxPoint.X - generalNote.RangeBox.MinPoint.X;
        
        generalNote.Delete();

        // Extra width, a fraction of the font size, is added only when the count of texts equals
        // the resource value.
        if (wordsCounter == ResourceArrays.GetInt(12))
        {
            textWidth = textWidth + (testStyle.FontSize / ResourceArrays.GetDouble(5));
        }

        // Both gaps scale with the font size, so the spacing follows the text height of the style.
        double spaceX = ResourceArrays.GetDouble(6) / ResourceArrays.GetDouble(2) * testStyle.FontSize;
        double spaceEmpty = ResourceArrays.GetDouble(7) / ResourceArrays.GetDouble(2) * testStyle.FontSize;

        // A symbol with no text still gets a fixed, font-relative right overhang, so empty marks
        // keep spacing.
        if (longest_word.Length > 0)
        {
            rightOverhang = spaceX + textWidth;
        }
        else
        {
            rightOverhang = spaceEmpty;
        }

        // The base left overhang is proportional to the font size. A machining allowance text
        // widens it by its measured width plus a further font-relative margin.
        leftOverhang = ResourceArrays.GetDouble(8) * testStyle.FontSize;

        if (new_sym.MachiningAllowance.Length > 0)
        {
            generalNote = doGeneralNotes.AddByRectangle(point1, point2, new_sym.MachiningAllowance, testStyle);
            leftOverhang = leftOverhang + (generalNote.RangeBox.MaxPoint.X - generalNote.RangeBox.MinPoint.X);
            leftOverhang = leftOverhang + ResourceArrays.GetDouble(9) * testStyle.FontSize;
            generalNote.Delete();
        }

        return;
    }

    /// <summary>
    /// If a definition with the translated name already exists, the placed instances of that name
    /// on the active sheet are deleted and the definition is returned unchanged. A missing name
    /// throws from the indexer, and the catch creates a new definition, which alone gets geometry
    /// drawn.
    /// </summary>
    private Inventor.SketchedSymbolDefinition CreateOpeningBracket(DrawingDocument oDrawDoc)
    {
        DrawingSketch newSketch;

        string symbolName = Translator.Translate(ResourceStrings.GetString(35527), ResourceArrays.GetInt(13), "", "");
        Inventor.SketchedSymbolDefinition definition;
        try
        {
            definition = oDrawDoc.SketchedSymbolDefinitions[symbolName];
            foreach (var item in oDrawDoc.ActiveSheet.SketchedSymbols)
            {
                if ((item is SketchedSymbol placed) && placed.Name == symbolName)
                {
                    placed.Delete();
                }
            }
            return definition;
        }
        catch
        {
            definition = oDrawDoc.SketchedSymbolDefinitions.Add(symbolName);
        }

        definition.Edit(out newSketch);

        // The start and end points share one X while the midpoint uses another, so the three-point
        // arc forms a bow that opens to one side.
        Inventor.Point2d startPoint = _transientGeometry.CreatePoint2d(ResourceArrays.GetDouble(0), ResourceArrays.GetDouble(10));
        Inventor.Point2d endPoint = _transientGeometry.CreatePoint2d(ResourceArrays.GetDouble(0), ResourceArrays.GetDouble(11));
        var midPoint = _transientGeometry.CreatePoint2d(ResourceArrays.GetDouble(1), ResourceArrays.GetDouble(12));

        newSketch.SketchArcs.AddByThreePoints(startPoint, midPoint, endPoint);

        // The insertion point at the sketch origin is what SketchedSymbols.Add positions at
        // newPoint.
        newSketch.SketchPoints.Add(_transientGeometry.CreatePoint2d(ResourceArrays.GetDouble(1), ResourceArrays.GetDouble(1)), true).InsertionPoint = true;

        definition.ExitEdit(true, "");
        return definition;
    }

    /// <summary>
    /// Mirrors CreateOpeningBracket: the X values of the arc ends and midpoint are swapped, so the
    /// bow opens the other way.
    /// </summary>
    private Inventor.SketchedSymbolDefinition CreateClosingBracket(DrawingDocument oDrawDoc)
    {
        string symbolName = Translator.Translate(ResourceStrings.GetString(35607), ResourceArrays.GetInt(14), "", "");
        Inventor.SketchedSymbolDefinition definition;
        try
        {
            definition = oDrawDoc.SketchedSymbolDefinitions[symbolName];
            foreach (var item in oDrawDoc.ActiveSheet.SketchedSymbols)
            {
                if ((item is SketchedSymbol placed) && (placed.Name == symbolName))
                {
                    placed.Delete();
                }
            }
            return definition;
        }
        catch
        {
            definition = oDrawDoc.SketchedSymbolDefinitions.Add(symbolName);
        }

        definition.Edit(out DrawingSketch newSketch);

        var startPoint = _transientGeometry.CreatePoint2d(ResourceArrays.GetDouble(1), ResourceArrays.GetDouble(10));
        var endPoint = _transientGeometry.CreatePoint2d(ResourceArrays.GetDouble(1), ResourceArrays.GetDouble(11));

        var midPoint = _transientGeometry.CreatePoint2d(ResourceArrays.GetDouble(0), ResourceArrays.GetDouble(12));
        newSketch.SketchArcs.AddByThreePoints(startPoint, midPoint, endPoint);

        newSketch.SketchPoints.Add(_transientGeometry.CreatePoint2d(ResourceArrays.GetDouble(1), ResourceArrays.GetDouble(1)), true).InsertionPoint = true;

        definition.ExitEdit(true, "");

        return definition;
    }

    /// <summary>
    /// Compares 13 content properties. SamplingLength is compared ordinally and the others with !=.
    /// Position, style, layer and ForceTail are not compared, so copies on another layer still
    /// count as equal.
    /// </summary>
    private bool EqualsSymbols(SurfaceTextureSymbol symbol1, SurfaceTextureSymbol symbol2)
    {
        if (!symbol1.SamplingLength.Equals(symbol2.SamplingLength, StringComparison.Ordinal)
            || symbol1.AdditionalProductionMethod != symbol2.AdditionalProductionMethod
            || symbol1.AdditionalRoughness != symbol2.AdditionalRoughness
            || symbol1.AdditionalSamplingLength != symbol2.AdditionalSamplingLength
            || symbol1.AllAroundSymbol != symbol2.AllAroundSymbol
            || symbol1.LayDirection != symbol2.LayDirection
            || symbol1.MachiningAllowance != symbol2.MachiningAllowance
            || symbol1.Majority != symbol2.Majority
            || symbol1.MaximumRoughness != symbol2.MaximumRoughness
            || symbol1.MinimumRoughness != symbol2.MinimumRoughness
            || symbol1.ProductionMethod != symbol2.ProductionMethod
            || symbol1.SurfaceTextureType != symbol2.SurfaceTextureType
            || symbol1.SurfaceWaviness != symbol2.SurfaceWaviness)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// A symbol is plain when its machining allowance, production method, sampling length and
    /// additional roughness are empty and its lay direction is the enum default. The roughness
    /// values are not checked.
    /// </summary>
    private bool IsPlainSymbol(SurfaceTextureSymbol new_sym)
    {
        if (new_sym.MachiningAllowance.Length > 0)
        {
            return false;
        }

        if (new_sym.ProductionMethod.Length > 0)
        {
            return false;
        }

        if (new_sym.SamplingLength.Length > 0)
        {
            return false;
        }

        if (new_sym.AdditionalRoughness.Length > 0)
        {
            return false;
        }

        if (new_sym.LayDirection != default(LayDirectionTypeEnum))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Orders symbols by the number parsed from SamplingLength. Values closer than the resource
    /// tolerance compare as equal.
    /// </summary>
    public class SurfaceTextureComparer : IComparer<SurfaceTextureSymbol>
    {
        public int Compare(SurfaceTextureSymbol x, SurfaceTextureSymbol y)
        {
            double first;
            double second;
            string x_String = x.SamplingLength;
            string y_String = y.SamplingLength;

            first = GetRaValue(x_String);
            second = GetRaValue(y_String);

            // Returning 0 within the tolerance lets nearly equal values keep any order that
            // List.Sort picks.
            if (Math.Abs(first - second) < ResourceArrays.GetDouble(25))
            {
                return 0;
            }

            if (first > second)
            {
                return 1;
            }

            return -1;
        }

        /// <summary>
        /// Collects digits in order. A comma or dot after the first digit becomes the current
        /// culture's decimal separator, a second one ends the number, and other characters are
        /// dropped. Example: "Ra 3,2" gives "3" then separator then "2", so 3.2. Null, empty or
        /// digit-free input returns the fallback value.
        /// </summary>
        private double GetRaValue(string input)
        {
            string testString = string.Empty;
            if (input is null)
            {
                return ResourceArrays.GetDouble(1);
            }
            if (input.Length == 0)
            {
                return ResourceArrays.GetDouble(1);
            }

            char[] charTest = input.ToCharArray();
            for (int i = 0; i < charTest.Length; i += 1)
            {
                char letterChar = charTest[i];
                if (char.IsNumber(letterChar))
                {
                    testString = testString + letterChar;
                }
                else
                {
                    // Separators and letters before the first digit are dropped, so ".5" is read
                    // as 5.
                    if (testString.Length > 0)
                    {
                        // A second comma or dot ends the number, so only the first one counts.
                        if ((letterChar == ',' || letterChar == '.') && testString.Contains(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
                            break;
                        switch (letterChar)
                        {
                            case ',':
                                testString = testString + System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                                break;

                            default:
                                if ((testString.Length > 0) && (letterChar == '.'))
                                {
                                    testString = testString + System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                                }
                                break;
                        }
                    }
                }
            }
            if (testString.Length == 0)
            {
                return ResourceArrays.GetDouble(1);
            }

            return Convert.ToDouble(testString);
        }
    }
}
