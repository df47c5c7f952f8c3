// Stand-in for Inventor, the host CAD program, which is not served anywhere: a plain in-memory
// drawing with only the types and members the add-in calls. Collections are 1-based and may be
// changed while a foreach runs over them; an indexer by name throws when the name is missing.
// The host's window is in InventorHost.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Inventor
{
    public enum HandlingCodeEnum { kEventNotHandled, kEventHandled }
    public enum EventTimingEnum { kBefore, kAfter }
    public enum DocumentTypeEnum { kUnknownDocumentObject, kDrawingDocumentObject }
    public enum DragStateEnum { kDragBegin, kDragContinue, kDragEnd, kDragMove }
    public enum ShiftStateEnum { kNone }
    public enum CommandTypesEnum { kShapeEditCmdType }
    public enum ValueTypeEnum { kStringType, kBooleanType }
    public enum LayDirectionTypeEnum { kNone, kParallel, kPerpendicular, kCrossed }
    public enum SurfaceTextureTypeEnum { kBasic, kMachiningRequired, kMachiningNotAllowed }
    public enum ToleranceTypeEnum { }
    public enum HorizontalTextAlignmentEnum { }
    public enum VerticalTextAlignmentEnum { }

    public delegate void DocumentEventHandler(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void ChangeEventHandler(CommandTypesEnum ReasonsForChange, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void DragEventHandler(DragStateEnum DragState, ShiftStateEnum ShiftKeys, Point ModelPosition, Point2d ViewPosition, View View, NameValueMap AdditionalInfo, out HandlingCodeEnum HandlingCode);
    public delegate void CommandEventHandler(string CommandName, NameValueMap Context);
    public delegate void ExecuteEventHandler(NameValueMap Context);
    public delegate void HelpEventHandler(NameValueMap Context, out HandlingCodeEnum HandlingCode);

    public interface ApplicationAddInServer
    {
        void Activate(ApplicationAddInSite AddInSiteObject, bool FirstTime);
        void Deactivate();
        void ExecuteCommand(int CommandID);
        object Automation { get; }
    }

    public class ApplicationAddInSite
    {
        public ApplicationAddInSite(Application application) { Application = application; }
        public Application Application { get; }
    }

    public class Application
    {
        public Application()
        {
            MainWindow = new HostWindow(this);
            CommandManager.ControlDefinitions.Application = this;
            Ribbon drawing = new Ribbon { Name = "Drawing" };
            drawing.RibbonTabs.Window = MainWindow;
            UserInterfaceManager.Ribbons.List.Add(drawing);
        }
        public HostWindow MainWindow { get; }
        public ApplicationEvents ApplicationEvents { get; } = new ApplicationEvents();
        public CommandManager CommandManager { get; } = new CommandManager();
        public UserInterfaceManager UserInterfaceManager { get; } = new UserInterfaceManager();
        public TransientGeometry TransientGeometry { get; } = new TransientGeometry();
        public TransientObjects TransientObjects { get; } = new TransientObjects();
        public TransactionManager TransactionManager { get; } = new TransactionManager();
        public Documents Documents => new Documents(this);
        public Document ActiveDocument { get; internal set; }
        public DocumentTypeEnum ActiveDocumentType => ActiveDocument?.DocumentType ?? DocumentTypeEnum.kUnknownDocumentObject;
        public View ActiveView => new View { HWND = MainFrameHWND };
        public long MainFrameHWND => MainWindow.Handle.ToInt64();
        public int Left => MainWindow.Left;
        public int Top => MainWindow.Top;
        /// <summary>
        /// Fixed to German in this stub, whereas Inventor reports the language of the user
        /// interface it is running with.
        /// </summary>
        public string LanguageCode => "de-DE";
        /// <summary>The last exception an add-in handler threw; the window shows it in its status line.</summary>
        public Exception LastError { get; private set; }

        /// <summary>Calls each handler on its own, as the host does for every add-in sink; a handler
        /// that throws is reported and the others still run.</summary>
        internal void Raise(Delegate handlers, params object[] args)
        {
            foreach (Delegate handler in handlers?.GetInvocationList() ?? new Delegate[0])
            {
                try { handler.DynamicInvoke(args); }
                catch (TargetInvocationException e)
                {
                    LastError = e.InnerException;
                    Console.Error.WriteLine(handler.Method.Name + ": " + e.InnerException);
                    MainWindow.ShowStatus(handler.Method.Name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
                }
            }
            MainWindow.RefreshDrawing();
        }

        internal static NameValueMap Context(string internalName)
        {
            NameValueMap context = new NameValueMap();
            context.Add("InternalName", internalName);
            return context;
        }

        internal void RaiseDocumentEvent(DocumentEventHandler handlers, Document document)
        {
            Raise(handlers, document, EventTimingEnum.kBefore, new NameValueMap(), null);
            Raise(handlers, document, EventTimingEnum.kAfter, new NameValueMap(), null);
        }

        internal void RunCommand(string internalName, Action change)
        {
            UserInputEvents ui = CommandManager.UserInputEvents;
            Raise(ui.ActivateCommandHandlers, internalName, new NameValueMap());
            Raise(ActiveDocument.DocumentEvents.ChangeHandlers, CommandTypesEnum.kShapeEditCmdType, EventTimingEnum.kBefore, Context(internalName), null);
            change();
            Raise(ActiveDocument.DocumentEvents.ChangeHandlers, CommandTypesEnum.kShapeEditCmdType, EventTimingEnum.kAfter, Context(internalName), null);
            Raise(ui.TerminateCommandHandlers, internalName, new NameValueMap());
        }
    }

    public class View { public long HWND { get; internal set; } }

    public class ApplicationEvents
    {
        public event DocumentEventHandler OnActivateDocument;
        public event DocumentEventHandler OnSaveDocument;
        internal DocumentEventHandler ActivateDocumentHandlers => OnActivateDocument;
        internal DocumentEventHandler SaveDocumentHandlers => OnSaveDocument;
    }

    public class DocumentEvents
    {
        public event ChangeEventHandler OnChange;
        internal ChangeEventHandler ChangeHandlers => OnChange;
    }

    public class UserInputEvents
    {
        public event DragEventHandler OnDrag;
        public event CommandEventHandler OnActivateCommand;
        public event CommandEventHandler OnTerminateCommand;
        internal DragEventHandler DragHandlers => OnDrag;
        internal CommandEventHandler ActivateCommandHandlers => OnActivateCommand;
        internal CommandEventHandler TerminateCommandHandlers => OnTerminateCommand;
    }

    public class NameValueMap
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void Add(string Name, object Value) => values[Name] = Value;
        public object get_Value(string Name) => values.TryGetValue(Name, out object value) ? value : throw new ArgumentException("Kein Wert mit dem Namen " + Name);
    }

    /// <summary>Answers x.NameIsUsed["a"], the property form of get_NameIsUsed("a").</summary>
    public class NameLookup
    {
        private readonly Func<string, bool> isUsed;
        internal NameLookup(Func<string, bool> isUsed) { this.isUsed = isUsed; }
        public bool this[string Name] => isUsed(Name);
    }

    public interface INamed { string Name { get; } }

    /// <summary>A 1-based collection; foreach runs over a copy, so items may be added or deleted meanwhile.</summary>
    public class Items<T> : IEnumerable where T : class
    {
        internal readonly List<T> List = new List<T>();
        public int Count => List.Count;
        public T this[int Index] => List[Index - 1];
        public IEnumerator GetEnumerator() => List.ToArray().GetEnumerator();
    }

    public class NamedItems<T> : Items<T> where T : class, INamed
    {
        public NameLookup NameIsUsed => new NameLookup(get_NameIsUsed);
        public bool get_NameIsUsed(string Name) => List.Exists(item => item.Name == Name);
        [IndexerName("Entry")]
        public T this[string Name] => get_Item(Name);
        public T get_Item(string Name) => List.Find(item => item.Name == Name) ?? throw new ArgumentException("Kein Eintrag mit dem Namen " + Name);
    }

    public class AttributeSets : NamedItems<AttributeSet>
    {
        public AttributeSet Add(string AttributeSetName, bool CopyWithOwner = false)
        {
            AttributeSet set = new AttributeSet { Name = AttributeSetName, Owner = this };
            List.Add(set);
            return set;
        }
    }

    public class AttributeSet : NamedItems<Attribute>, INamed
    {
        public string Name { get; internal set; }
        internal AttributeSets Owner;
        public Attribute Add(string AttributeName, ValueTypeEnum ValueType, object Value)
        {
            Attribute attribute = new Attribute { Name = AttributeName, Value = Value };
            List.Add(attribute);
            return attribute;
        }
        public void Delete() => Owner.List.Remove(this);
    }

    public class Attribute : INamed
    {
        public string Name { get; internal set; }
        public object Value { get; set; }
    }

    public class Point2d
    {
        internal Point2d(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
        public Point2d Copy() => new Point2d(X, Y);
    }

    public class Point { internal Point() { } }

    public class Box2d
    {
        public Point2d MinPoint { get; set; } = new Point2d(0, 0);
        public Point2d MaxPoint { get; set; } = new Point2d(0, 0);
    }

    public class TransientGeometry
    {
        public Point2d CreatePoint2d(double XCoord = 0, double YCoord = 0) => new Point2d(XCoord, YCoord);
        public Box2d CreateBox2d() => new Box2d();
    }

    public class ObjectCollection : Items<object>
    {
        public void Add(object Item) => List.Add(Item);
    }

    public class TransientObjects
    {
        /// <summary>
        /// The Collection argument is ignored here, so the result always starts empty; Inventor
        /// fills the new collection from the objects it is given.
        /// </summary>
        public ObjectCollection CreateObjectCollection(object Collection = null) => new ObjectCollection();
    }

    public class Transaction
    {
        /// <summary>
        /// End and Abort do nothing in this stub, so the changes made under an aborted transaction
        /// stay in the drawing. In Inventor, End commits the transaction as one undo step and Abort
        /// rolls its changes back.
        /// </summary>
        public void End() { }
        public void Abort() { }
    }

    public class TransactionManager
    {
        /// <summary>
        /// Both the document and the display name are ignored here; Inventor names the undo entry
        /// with DisplayName.
        /// </summary>
        public Transaction StartTransaction(_Document Document, string DisplayName) => new Transaction();
    }

    public class CommandManager
    {
        public ControlDefinitions ControlDefinitions { get; } = new ControlDefinitions();
        public UserInputEvents UserInputEvents { get; } = new UserInputEvents();
    }

    public class ControlDefinitions : NamedItems<ButtonDefinition>
    {
        internal Application Application;
        /// <summary>
        /// Classification and ClientId are ignored in this stub, and a repeated InternalName is
        /// simply added again.
        /// </summary>
        public ButtonDefinition AddButtonDefinition(string DisplayName, string InternalName, CommandTypesEnum Classification, object ClientId)
        {
            ButtonDefinition button = new ButtonDefinition { DisplayName = DisplayName, InternalName = InternalName, Application = Application };
            List.Add(button);
            return button;
        }
    }

    /// <summary>A button, tab or panel: shown under its display name, found by its internal name.</summary>
    public abstract class RibbonItem : INamed
    {
        public string DisplayName { get; internal set; }
        public string InternalName { get; internal set; }
        string INamed.Name => InternalName;
    }

    public class ButtonDefinition : RibbonItem
    {
        internal Application Application;
        public event ExecuteEventHandler OnExecute;
        public event HelpEventHandler OnHelp;
        /// <summary>
        /// Synchronous is ignored here: the OnExecute handlers always run at once, and the result
        /// is always true.
        /// </summary>
        public bool Execute2(bool Synchronous)
        {
            Application.Raise(OnExecute, new NameValueMap());
            return true;
        }
        internal void Help() => Application.Raise(OnHelp, new NameValueMap(), null);
    }

    public class UserInterfaceManager
    {
        public NamedItems<Ribbon> Ribbons { get; } = new NamedItems<Ribbon>();
    }

    public class Ribbon : INamed
    {
        public string Name { get; internal set; }
        public RibbonTabs RibbonTabs { get; } = new RibbonTabs();
    }

    public class RibbonTabs : NamedItems<RibbonTab>
    {
        internal HostWindow Window;
        public RibbonTab Add(string DisplayName, string InternalName, string ClientId)
        {
            RibbonTab tab = new RibbonTab { DisplayName = DisplayName, InternalName = InternalName, Window = Window };
            tab.RibbonPanels.Window = Window;
            List.Add(tab);
            Window.RefreshRibbon();
            return tab;
        }
    }

    public class RibbonTab : RibbonItem
    {
        internal HostWindow Window;
        public RibbonPanels RibbonPanels { get; } = new RibbonPanels();
        public bool Active { get => Window.ActiveRibbonTab == this; set { if (value) Window.ActiveRibbonTab = this; } }
    }

    public class RibbonPanels : NamedItems<RibbonPanel>
    {
        internal HostWindow Window;
        public RibbonPanel Add(string DisplayName, string InternalName, string ClientId)
        {
            RibbonPanel panel = new RibbonPanel { DisplayName = DisplayName, InternalName = InternalName };
            panel.CommandControls.Window = Window;
            List.Add(panel);
            return panel;
        }
    }

    public class RibbonPanel : RibbonItem
    {
        public CommandControls CommandControls { get; } = new CommandControls();
    }

    public class CommandControl { public ButtonDefinition ControlDefinition { get; internal set; } }

    public class CommandControls : Items<CommandControl>
    {
        internal HostWindow Window;
        public CommandControl AddButton(ButtonDefinition ButtonDefinition, bool UseLargeIcon = false)
        {
            CommandControl control = new CommandControl { ControlDefinition = ButtonDefinition };
            List.Add(control);
            Window.RefreshRibbon();
            return control;
        }
    }

    public class Documents
    {
        private readonly Application application;
        internal Documents(Application application) { this.application = application; }

        /// <summary>Reads a drawing from a text file (see README) and activates it.</summary>
        public Document Open(string FullFileName)
        {
            DrawingDocument document = DrawingFile.Read(FullFileName, application);
            application.ActiveDocument = document;
            application.MainWindow.ShowDocument();
            application.RaiseDocumentEvent(application.ApplicationEvents.ActivateDocumentHandlers, document);
            return document;
        }
    }

    public class _Document
    {
        public DocumentTypeEnum DocumentType { get; internal set; }
    }

    public class Document : _Document
    {
        public string FullFileName { get; internal set; }
        public SelectSet SelectSet { get; } = new SelectSet();
        public UnitsOfMeasure UnitsOfMeasure { get; } = new UnitsOfMeasure();
        public DocumentEvents DocumentEvents { get; } = new DocumentEvents();
    }

    public class DrawingDocument : Document
    {
        internal DrawingDocument() { DocumentType = DocumentTypeEnum.kDrawingDocumentObject; }
        internal Application Application;
        public Items<Sheet> Sheets { get; } = new Items<Sheet>();
        public Sheet ActiveSheet { get; internal set; }
        public SketchedSymbolDefinitions SketchedSymbolDefinitions { get; } = new SketchedSymbolDefinitions();
        public StylesManager StylesManager { get; } = new StylesManager();
    }

    public class SelectSet : Items<object>
    {
        public void Select(object Entity) { if (!List.Contains(Entity)) List.Add(Entity); }
        public void Clear() => List.Clear();
    }

    public class StylesManager
    {
        public StylesManager()
        {
            SurfaceTextureStyles.List.Add(new SurfaceTextureStyle { InUse = true });
        }
        public Items<SurfaceTextureStyle> SurfaceTextureStyles { get; } = new Items<SurfaceTextureStyle>();
    }

    public class SurfaceTextureStyle
    {
        public bool InUse { get; internal set; }
        public TextStyle TextStyle { get; } = new TextStyle();
    }

    /// <summary>Font size in cm, as all lengths here.</summary>
    public class TextStyle { public double FontSize { get; set; } = 0.35; }

    public class Layer { }

    public class Sheet
    {
        public string Name { get; internal set; }
        public double Width { get; internal set; }
        public double Height { get; internal set; }
        public DrawingDocument Parent { get; internal set; }
        public TitleBlock TitleBlock { get; internal set; }
        public SurfaceTextureSymbols SurfaceTextureSymbols { get; }
        public SketchedSymbols SketchedSymbols { get; } = new SketchedSymbols();
        public DrawingNotes DrawingNotes { get; } = new DrawingNotes();
        public Items<DrawingDimension> DrawingDimensions { get; } = new Items<DrawingDimension>();
        internal Sheet() { SurfaceTextureSymbols = new SurfaceTextureSymbols(this); }
        public void Activate()
        {
            Parent.ActiveSheet = this;
            Parent.Application?.MainWindow.RefreshDrawing();
        }
    }

    public class TitleBlock { public Box2d RangeBox { get; internal set; } }

    /// <summary>A drawn object of a sheet; Delete takes it off its collection.</summary>
    public abstract class SheetObject
    {
        internal IList Owner;
        public AttributeSets AttributeSets { get; } = new AttributeSets();
        public void Delete() => Owner.Remove(this);
    }

    public class SurfaceTextureSymbol : SheetObject
    {
        public Point2d Position { get; set; }
        public Sheet Parent { get; internal set; }
        public SurfaceTextureStyle Style { get; internal set; }
        public Layer Layer { get; internal set; }
        public SurfaceTextureTypeEnum SurfaceTextureType { get; set; }
        public bool ForceTail { get; set; }
        public bool Majority { get; set; }
        public bool AllAroundSymbol { get; set; }
        public string MaximumRoughness { get; set; } = "";
        public string MinimumRoughness { get; set; } = "";
        public string ProductionMethod { get; set; } = "";
        public string AdditionalProductionMethod { get; set; } = "";
        public string SamplingLength { get; set; } = "";
        public string AdditionalSamplingLength { get; set; } = "";
        public LayDirectionTypeEnum LayDirection { get; set; }
        public string MachiningAllowance { get; set; } = "";
        public string AdditionalRoughness { get; set; } = "";
        public string SurfaceWaviness { get; set; } = "";

        /// <summary>Sets a field from its name and text, as in "SamplingLength=Ra 3,2".</summary>
        internal void SetField(string field)
        {
            int equals = field.IndexOf('=');
            PropertyInfo property = GetType().GetProperty(field.Substring(0, equals).Trim()) ?? throw new FormatException("Unbekanntes Feld: " + field);
            string text = field.Substring(equals + 1);
            property.SetValue(this, property.PropertyType.IsEnum ? Enum.Parse(property.PropertyType, text) : Convert.ChangeType(text, property.PropertyType, CultureInfo.InvariantCulture));
        }
    }

    public class SurfaceTextureSymbols : Items<SurfaceTextureSymbol>
    {
        private readonly Sheet sheet;
        internal SurfaceTextureSymbols(Sheet sheet) { this.sheet = sheet; }

        internal SurfaceTextureSymbol Add(Point2d position)
        {
            SurfaceTextureSymbol symbol = new SurfaceTextureSymbol { Position = position.Copy(), Parent = sheet, Owner = List, Style = sheet.Parent.StylesManager.SurfaceTextureStyles[1], Layer = new Layer() };
            List.Add(symbol);
            return symbol;
        }

        /// <summary>The first item of Points is where the symbol stands; its values are copied.</summary>
        public SurfaceTextureSymbol Add(ObjectCollection Points, SurfaceTextureTypeEnum SurfaceTextureType, bool ForceTail, bool Majority, bool AllAroundSymbol,
            string MaximumRoughness, string MinimumRoughness, string ProductionMethod, string AdditionalProductionMethod, string SamplingLength,
            string AdditionalSamplingLength, LayDirectionTypeEnum LayDirection, string MachiningAllowance, string AdditionalRoughness,
            string SurfaceWaviness, SurfaceTextureStyle Style = null, Layer Layer = null)
        {
            SurfaceTextureSymbol symbol = Add((Point2d)Points[1]);
            symbol.SurfaceTextureType = SurfaceTextureType;
            symbol.ForceTail = ForceTail;
            symbol.Majority = Majority;
            symbol.AllAroundSymbol = AllAroundSymbol;
            symbol.MaximumRoughness = MaximumRoughness;
            symbol.MinimumRoughness = MinimumRoughness;
            symbol.ProductionMethod = ProductionMethod;
            symbol.AdditionalProductionMethod = AdditionalProductionMethod;
            symbol.SamplingLength = SamplingLength;
            symbol.AdditionalSamplingLength = AdditionalSamplingLength;
            symbol.LayDirection = LayDirection;
            symbol.MachiningAllowance = MachiningAllowance;
            symbol.AdditionalRoughness = AdditionalRoughness;
            symbol.SurfaceWaviness = SurfaceWaviness;
            symbol.Style = Style ?? symbol.Style;
            symbol.Layer = Layer ?? symbol.Layer;
            return symbol;
        }
    }

    public class SketchedSymbolDefinitions : NamedItems<SketchedSymbolDefinition>
    {
        public SketchedSymbolDefinition Add(string Name)
        {
            SketchedSymbolDefinition definition = new SketchedSymbolDefinition { Name = Name, Owner = this };
            List.Add(definition);
            return definition;
        }
    }

    public class SketchedSymbolDefinition : INamed
    {
        internal SketchedSymbolDefinitions Owner;
        private DrawingSketch editing;
        public string Name { get; internal set; }
        public DrawingSketch Sketch { get; private set; } = new DrawingSketch();
        public void Edit(out DrawingSketch DrawingSketch) => DrawingSketch = editing = new DrawingSketch();
        /// <summary>Keeps what was drawn since Edit only when SaveChanges is true.</summary>
        public void ExitEdit(bool SaveChanges, string Description = "")
        {
            if (SaveChanges) Sketch = editing;
            editing = null;
        }
        public void Delete() => Owner.List.Remove(this);
    }

    public class SketchedSymbols : Items<SketchedSymbol>
    {
        public SketchedSymbol Add(SketchedSymbolDefinition SketchedSymbolDefinition, Point2d Position, double Rotation = 0, double Scale = 1, object PromptStrings = null)
        {
            SketchedSymbol symbol = new SketchedSymbol { Definition = SketchedSymbolDefinition, Position = Position.Copy(), Scale = Scale, Owner = List };
            List.Add(symbol);
            return symbol;
        }
    }

    public class SketchedSymbol : SheetObject
    {
        public SketchedSymbolDefinition Definition { get; internal set; }
        public string Name => Definition.Name;
        public Point2d Position { get; set; }
        public double Scale { get; set; }
    }

    public class DrawingSketch
    {
        public SketchLines SketchLines { get; } = new SketchLines();
        public SketchArcs SketchArcs { get; } = new SketchArcs();
        public SketchPoints SketchPoints { get; } = new SketchPoints();
        public TextBoxes TextBoxes { get; } = new TextBoxes();
    }

    public class SketchPoint
    {
        public Point2d Geometry { get; internal set; }
        public bool InsertionPoint { get; set; }
    }

    public class SketchPoints : Items<SketchPoint>
    {
        public SketchPoint Add(Point2d Point, bool HoleCenter = false)
        {
            SketchPoint point = new SketchPoint { Geometry = Point.Copy() };
            List.Add(point);
            return point;
        }
    }

    public class SketchLine
    {
        public SketchPoint StartSketchPoint { get; internal set; }
        public SketchPoint EndSketchPoint { get; internal set; }
    }

    public class SketchLines : Items<SketchLine>
    {
        public SketchLine AddByTwoPoints(Point2d StartPoint, Point2d EndPoint)
        {
            SketchLine line = new SketchLine { StartSketchPoint = new SketchPoint { Geometry = StartPoint.Copy() }, EndSketchPoint = new SketchPoint { Geometry = EndPoint.Copy() } };
            List.Add(line);
            return line;
        }
    }

    /// <summary>An arc kept as its start, a point on it and its end.</summary>
    public class SketchArc
    {
        internal Point2d Start, Middle, End;
    }

    public class SketchArcs : Items<SketchArc>
    {
        public SketchArc AddByThreePoints(Point2d StartPoint, Point2d PointOnArc, Point2d EndPoint)
        {
            SketchArc arc = new SketchArc { Start = StartPoint.Copy(), Middle = PointOnArc.Copy(), End = EndPoint.Copy() };
            List.Add(arc);
            return arc;
        }

        public SketchArc AddByCenterStartEndPoint(Point2d CenterPoint, Point2d StartPoint, Point2d EndPoint, bool CounterClockwise = true)
        {
            double start = Math.Atan2(StartPoint.Y - CenterPoint.Y, StartPoint.X - CenterPoint.X);
            double sweep = Math.Atan2(EndPoint.Y - CenterPoint.Y, EndPoint.X - CenterPoint.X) - start;
            if (CounterClockwise && sweep < 0) sweep += 2 * Math.PI;
            if (!CounterClockwise && sweep > 0) sweep -= 2 * Math.PI;
            double radius = Math.Sqrt(Math.Pow(StartPoint.X - CenterPoint.X, 2) + Math.Pow(StartPoint.Y - CenterPoint.Y, 2));
            Point2d middle = new Point2d(CenterPoint.X + radius * Math.Cos(start + sweep / 2), CenterPoint.Y + radius * Math.Sin(start + sweep / 2));
            return AddByThreePoints(StartPoint, middle, EndPoint);
        }
    }

    public class TextBox
    {
        public HorizontalTextAlignmentEnum HorizontalJustification { get; set; }
        public VerticalTextAlignmentEnum VerticalJustification { get; set; }
    }

    public class TextBoxes : Items<TextBox>
    {
        /// <summary>
        /// Neither the corners nor FormattedText are kept in this stub, so the text box holds no
        /// text or size; in Inventor the text box shows FormattedText inside the given rectangle.
        /// </summary>
        public TextBox AddByRectangle(Point2d FirstCorner, Point2d SecondCorner, string FormattedText)
        {
            TextBox textBox = new TextBox();
            List.Add(textBox);
            return textBox;
        }
    }

    public class DrawingNotes { public GeneralNotes GeneralNotes { get; } = new GeneralNotes(); }

    public class GeneralNote : SheetObject
    {
        public Box2d RangeBox { get; internal set; }
    }

    public class GeneralNotes : Items<GeneralNote>
    {
        /// <summary>The note's range box starts at the first corner and grows with the text's
        /// length and the style's font size (0.35 cm without a style).</summary>
        public GeneralNote AddByRectangle(Point2d FirstCorner, Point2d SecondCorner, string FormattedText, TextStyle TextStyle = null)
        {
            double fontSize = TextStyle?.FontSize ?? 0.35;
            // The box is estimated here instead of measured from the rendered text, as Inventor
            // does. For example, "Ra 3,2" (6 characters) with no style gives a width of 6 × 0.35 ×
            // 0.6 = 1.26 cm and a height of 0.35 cm.
            Box2d box = new Box2d { MinPoint = FirstCorner.Copy(), MaxPoint = new Point2d(FirstCorner.X + TextWidth(FormattedText, fontSize), FirstCorner.Y + fontSize) };
            GeneralNote note = new GeneralNote { RangeBox = box, Owner = List };
            List.Add(note);
            return note;
        }

        internal static double TextWidth(string text, double fontSize) => text.Length * fontSize * 0.6;
    }

    public class DrawingDimension
    {
        public double ModelValue { get; internal set; }
        public Tolerance Tolerance { get; } = new Tolerance();
        public DimensionText Text { get; } = new DimensionText();
    }

    public class LinearGeneralDimension : DrawingDimension { }
    public class DiameterGeneralDimension : DrawingDimension { }

    public class Tolerance
    {
        public ToleranceTypeEnum ToleranceType { get; internal set; }
        public string HoleTolerance { get; internal set; } = "";
        public string ShaftTolerance { get; internal set; } = "";
    }

    public class DimensionText { public string FormattedText { get; internal set; } = ""; }

    /// <summary>Length expressions such as "12,5 mm" or "1.2 cm"; values are in cm, and a missing
    /// unit means the document's mm.</summary>
    public class UnitsOfMeasure
    {
        /// <summary>
        /// Only a single number with an optional mm or cm is accepted here, while Inventor also
        /// evaluates arithmetic and other length units.
        /// </summary>
        private static readonly Regex expression = new Regex(@"^\s*([-+]?\d+(?:[.,]\d+)?)\s*(mm|cm)?\s*$");
        public int LengthDisplayPrecision { get; set; } = 3;

        public bool IsExpressionValid(string Expression, object UnitsSpecifier) => expression.IsMatch(Expression ?? "");

        public object GetValueFromExpression(string Expression, object UnitsSpecifier)
        {
            Match match = expression.Match(Expression ?? "");
            if (!match.Success) throw new ArgumentException("Ungültiger Ausdruck: " + Expression);
            double value = double.Parse(match.Groups[1].Value.Replace(',', '.'), CultureInfo.InvariantCulture);
            // The UnitsSpecifier is used only when it is a string; any other specifier, such as a
            // UnitsTypeEnum value, which Inventor honours, falls to mm here. For example, "25"
            // gives 2.5 and "1,5 cm" gives 1.5.
            string unit = match.Groups[2].Success ? match.Groups[2].Value : UnitsSpecifier as string;
            return unit == "cm" ? value : value / 10;
        }

        public string GetLocaleCorrectedExpression(string Expression, object UnitsSpecifier)
        {
            Match match = expression.Match(Expression);
            string unit = match.Groups[2].Success ? match.Groups[2].Value : (UnitsSpecifier as string ?? "mm");
            return double.Parse(match.Groups[1].Value.Replace(',', '.'), CultureInfo.InvariantCulture).ToString(CultureInfo.CurrentCulture) + " " + unit;
        }
    }
}
