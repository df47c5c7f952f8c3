// Stand-in for Inventor's main window, part of the Inventor stand-in (Inventor.cs). It opens a
// drawing from a plain text file, shows the buttons add-ins put on the drawing ribbon, draws the
// active sheet, and lets a person select, place, delete and drag surface texture symbols and save,
// raising the events an add-in handles. It is no CAD program: nothing is written back on save.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Inventor
{
    public class HostWindow : Form
    {
        private static readonly string[] placeFields = { "SamplingLength", "ProductionMethod", "MaximumRoughness", "MachiningAllowance" };
        private readonly Application application;
        private readonly TabControl ribbon = new TabControl { Dock = DockStyle.Top, Height = 90 };
        private readonly PictureBox canvas = new PictureBox { Dock = DockStyle.Fill, BackColor = Color.DimGray };
        private readonly ComboBox sheets = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 140 };
        private readonly ListBox list = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true, SelectionMode = SelectionMode.None };
        private readonly Label status = new Label { Dock = DockStyle.Bottom, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Dictionary<string, System.Windows.Forms.TextBox> fields = new Dictionary<string, System.Windows.Forms.TextBox>();
        private System.Drawing.Point? pressedAt;
        private bool dragging;

        internal HostWindow(Application application)
        {
            this.application = application;
            Text = "Inventor (Stand-in)";
            Size = new Size(1280, 800);
            FlowLayoutPanel toolbar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            toolbar.Controls.Add(NewButton("Öffnen …", (s, e) => OpenWithDialog()));
            toolbar.Controls.Add(NewButton("Speichern", (s, e) => Save()));
            toolbar.Controls.Add(NewButton("Auswahl löschen", (s, e) => DeleteSelection()));
            toolbar.Controls.Add(new Label { Text = "Blatt:", AutoSize = true, Margin = new Padding(12, 8, 0, 0) });
            toolbar.Controls.Add(sheets);
            sheets.SelectedIndexChanged += (s, e) => SelectSheet(sheets.SelectedIndex);

            TableLayoutPanel place = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            foreach (string name in new[] { "X", "Y" }.Concat(placeFields))
            {
                place.Controls.Add(new Label { Text = name, AutoSize = true, Margin = new Padding(3, 6, 3, 0) });
                place.Controls.Add(fields[name] = new System.Windows.Forms.TextBox { Width = 170, Text = name == "X" || name == "Y" ? "5" : "" });
            }
            place.Controls.Add(NewButton("Oberflächenzeichen platzieren", (s, e) => PlaceFromFields()));
            Panel side = new Panel { Dock = DockStyle.Right, Width = 430 };
            side.Controls.Add(list);
            side.Controls.Add(place);

            canvas.Paint += (s, e) => Draw(e.Graphics);
            canvas.Resize += (s, e) => canvas.Invalidate();
            canvas.MouseDown += Canvas_MouseDown;
            canvas.MouseMove += Canvas_MouseMove;
            canvas.MouseUp += (s, e) => { if (dragging) EndDrag(); pressedAt = null; };
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Delete && ActiveControl is not System.Windows.Forms.TextBox) DeleteSelection(); };
            Controls.Add(canvas);
            Controls.Add(side);
            Controls.Add(ribbon);
            Controls.Add(toolbar);
            Controls.Add(status);
        }

        private static Button NewButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        private DrawingDocument Drawing => application.ActiveDocument as DrawingDocument;
        private Sheet Sheet => Drawing?.ActiveSheet;

        internal RibbonTab ActiveRibbonTab
        {
            get => ribbon.SelectedTab?.Tag as RibbonTab;
            set => ribbon.SelectedTab = ribbon.TabPages.Cast<TabPage>().FirstOrDefault(page => page.Tag == value);
        }

        /// <summary>Shows each tab of the drawing ribbon with its panels and buttons. A click runs the
        /// button's command; F1 on a focused button asks for its help.</summary>
        internal void RefreshRibbon()
        {
            ribbon.TabPages.Clear();
            // Only the Drawing ribbon is ever shown, whatever document is open, and also with
            // none. Inventor instead switches between its Part, Assembly, Drawing and other
            // ribbons to match the active document.
            foreach (RibbonTab tab in application.UserInterfaceManager.Ribbons["Drawing"].RibbonTabs)
            {
                TabPage page = new TabPage(tab.DisplayName) { Tag = tab };
                FlowLayoutPanel panels = new FlowLayoutPanel { Dock = DockStyle.Fill };
                foreach (RibbonPanel panel in tab.RibbonPanels)
                {
                    GroupBox group = new GroupBox { Text = panel.DisplayName, AutoSize = true };
                    FlowLayoutPanel buttons = new FlowLayoutPanel { Location = new System.Drawing.Point(6, 18), AutoSize = true, WrapContents = false };
                    foreach (CommandControl control in panel.CommandControls)
                    {
                        ButtonDefinition definition = control.ControlDefinition;
                        Button button = NewButton(definition.DisplayName, (s, e) => definition.Execute2(true));
                        button.Name = definition.InternalName;
                        button.KeyDown += (s, e) => { if (e.KeyCode == Keys.F1) definition.Help(); };
                        buttons.Controls.Add(button);
                    }
                    group.Controls.Add(buttons);
                    panels.Controls.Add(group);
                }
                page.Controls.Add(panels);
                ribbon.TabPages.Add(page);
            }
        }

        internal void ShowStatus(string text) => status.Text = text;

        internal void ShowDocument()
        {
            Text = "Inventor (Stand-in) - " + Path.GetFileName(Drawing.FullFileName);
            sheets.Items.Clear();
            foreach (Sheet sheet in Drawing.Sheets)
                sheets.Items.Add(sheet.Name);
            sheets.SelectedIndex = 0;
            RefreshDrawing();
        }

        /// <summary>Lists the active sheet's symbols with their fields and attribute sets and redraws it.</summary>
        internal void RefreshDrawing()
        {
            list.Items.Clear();
            if (Sheet == null)
                return;
            sheets.SelectedIndex = Drawing.Sheets.List.IndexOf(Sheet);
            foreach (SurfaceTextureSymbol symbol in Sheet.SurfaceTextureSymbols)
            {
                IEnumerable<string> texts = typeof(SurfaceTextureSymbol).GetProperties().Where(p => p.PropertyType == typeof(string))
                    .Select(p => p.Name + "=" + p.GetValue(symbol)).Where(text => !text.EndsWith("="));
                list.Items.Add((IsSelected(symbol) ? "» " : "") + "Oberflächenzeichen " + Position(symbol.Position) + " " + string.Join("; ", texts) + AttributeText(symbol));
            }
            foreach (SketchedSymbol symbol in Sheet.SketchedSymbols)
                list.Items.Add((IsSelected(symbol) ? "» " : "") + "Skizziertes Symbol " + symbol.Name + " " + Position(symbol.Position) + AttributeText(symbol));
            canvas.Invalidate();
        }

        private static string Position(Point2d point) => string.Format(CultureInfo.CurrentCulture, "({0:0.##}; {1:0.##})", point.X, point.Y);

        private static string AttributeText(SheetObject item) => string.Concat(item.AttributeSets.List.Select(set =>
            " [" + set.Name + ": " + string.Join(", ", set.List.Select(a => a.Name + "=" + a.Value)) + "]"));

        private bool IsSelected(object item) => Drawing.SelectSet.List.Contains(item);

        private void OpenWithDialog()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Zeichnung (*.txt)|*.txt" })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    application.Documents.Open(dialog.FileName);
        }

        public void SelectSheet(int index)
        {
            if (Drawing != null && index >= 0 && Drawing.Sheets[index + 1] != Sheet)
            {
                Drawing.SelectSet.Clear();
                Drawing.Sheets[index + 1].Activate();
            }
        }

        /// <summary>Places a surface texture symbol at x, y (cm) with fields such as "SamplingLength=Ra 3,2".</summary>
        public void PlaceSymbol(double x, double y, params string[] symbolFields)
        {
            application.RunCommand("CreateSurfTXTSymbol", () =>
            {
                SurfaceTextureSymbol symbol = Sheet.SurfaceTextureSymbols.Add(application.TransientGeometry.CreatePoint2d(x, y));
                foreach (string field in symbolFields)
                    symbol.SetField(field);
            });
        }

        private void PlaceFromFields()
        {
            if (Sheet == null)
                return;
            try
            {
                PlaceSymbol(double.Parse(fields["X"].Text, CultureInfo.CurrentCulture), double.Parse(fields["Y"].Text, CultureInfo.CurrentCulture),
                    placeFields.Where(name => fields[name].Text.Length > 0).Select(name => name + "=" + fields[name].Text).ToArray());
            }
            catch (FormatException e)
            {
                ShowStatus(e.Message);
            }
        }

        /// <summary>Deletes the selected objects; the command is activated while the selection still stands.</summary>
        public void DeleteSelection()
        {
            if (Drawing == null || Drawing.SelectSet.Count == 0)
                return;
            application.RunCommand("AppDeleteCmd", () =>
            {
                foreach (SheetObject item in Drawing.SelectSet.List.OfType<SheetObject>())
                    item.Delete();
                Drawing.SelectSet.Clear();
            });
        }

        public void Save()
        {
            if (Drawing != null)
                application.RaiseDocumentEvent(application.ApplicationEvents.SaveDocumentHandlers, Drawing);
        }

        /// <summary>Drags the selection by dx, dy (cm), as a person does with the mouse.</summary>
        public void DragSelection(double dx, double dy)
        {
            if (!BeginDrag())
                return;
            MoveSelection(dx, dy);
            EndDrag();
        }

        /// <summary>A handler that reports the drag begin handled takes over: the host moves nothing.</summary>
        private bool BeginDrag()
        {
            dragging = !RaiseDrag(DragStateEnum.kDragBegin);
            return dragging;
        }

        private void EndDrag()
        {
            dragging = false;
            RaiseDrag(DragStateEnum.kDragEnd);
        }

        private bool RaiseDrag(DragStateEnum state)
        {
            // Every drag event here carries no shift keys, an empty Point, a zero sheet point and
            // a fresh NameValueMap. Inventor passes the keys held and the cursor's real positions.
            // A handler here can rely only on the drag state and on the handling code it sets.
            object[] args = { state, ShiftStateEnum.kNone, new Point(), application.TransientGeometry.CreatePoint2d(), application.ActiveView, new NameValueMap(), null };
            application.Raise(application.CommandManager.UserInputEvents.DragHandlers, args);
            return args[6] is HandlingCodeEnum.kEventHandled;
        }

        private void MoveSelection(double dx, double dy)
        {
            foreach (object item in Drawing.SelectSet)
            {
                Point2d position = (item as SurfaceTextureSymbol)?.Position ?? (item as SketchedSymbol)?.Position;
                if (position != null)
                {
                    position.X += dx;
                    position.Y += dy;
                }
            }
            RefreshDrawing();
        }

        private double DrawScale => Sheet == null ? 1 : Math.Min((canvas.Width - 20) / Sheet.Width, (canvas.Height - 20) / Sheet.Height);
        private PointF ToScreen(double x, double y) => new PointF((float)(10 + x * DrawScale), (float)(10 + (Sheet.Height - y) * DrawScale));

        /// <summary>Extent of a surface texture symbol in cm: its tip is at Position, its arm and line go up to the right.</summary>
        private static RectangleF Extent(SurfaceTextureSymbol symbol, out double textWidth)
        {
            double fontSize = symbol.Style.TextStyle.FontSize;
            textWidth = GeneralNotes.TextWidth(new[] { symbol.SamplingLength, symbol.ProductionMethod, symbol.MaximumRoughness }.OrderBy(t => -t.Length).First(), fontSize);
            return new RectangleF((float)(symbol.Position.X - 0.29), (float)symbol.Position.Y, (float)(1.165 + textWidth), (float)(1 + fontSize));
        }

        /// <summary>
        /// Only surface texture symbols can be picked with the mouse, and only by the box from
        /// Extent, not by their drawn lines. Sketched symbols cannot be clicked here, though
        /// Inventor lets a person select them.
        /// </summary>
        private SurfaceTextureSymbol SymbolAt(System.Drawing.Point pixel)
        {
            double x = (pixel.X - 10) / DrawScale, y = Sheet.Height - (pixel.Y - 10) / DrawScale;
            return Sheet.SurfaceTextureSymbols.List.LastOrDefault(symbol => Extent(symbol, out _).Contains((float)x, (float)y));
        }

        private void Canvas_MouseDown(object sender, MouseEventArgs e)
        {
            if (Sheet == null || e.Button != MouseButtons.Left)
                return;
            SurfaceTextureSymbol hit = SymbolAt(e.Location);
            if (hit == null || !IsSelected(hit))
            {
                if ((ModifierKeys & Keys.Control) == 0)
                    Drawing.SelectSet.Clear();
                if (hit != null)
                    Drawing.SelectSet.Select(hit);
            }
            pressedAt = hit == null ? (System.Drawing.Point?)null : e.Location;
            RefreshDrawing();
        }

        private void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (pressedAt == null || e.Button != MouseButtons.Left)
                return;
            System.Drawing.Point from = pressedAt.Value;
            if (!dragging && Math.Abs(e.X - from.X) + Math.Abs(e.Y - from.Y) < 4)
                return;
            if (!dragging && !BeginDrag())
            {
                pressedAt = null;
                return;
            }
            MoveSelection((e.X - from.X) / DrawScale, -(e.Y - from.Y) / DrawScale);
            pressedAt = e.Location;
        }

        private void Draw(Graphics graphics)
        {
            if (Sheet == null)
                return;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            PointF corner = ToScreen(0, Sheet.Height);
            graphics.FillRectangle(Brushes.White, corner.X, corner.Y, (float)(Sheet.Width * DrawScale), (float)(Sheet.Height * DrawScale));
            if (Sheet.TitleBlock != null)
            {
                Box2d box = Sheet.TitleBlock.RangeBox;
                PointF topLeft = ToScreen(box.MinPoint.X, box.MaxPoint.Y), bottomRight = ToScreen(box.MaxPoint.X, box.MinPoint.Y);
                graphics.DrawRectangle(Pens.Black, topLeft.X, topLeft.Y, bottomRight.X - topLeft.X, bottomRight.Y - topLeft.Y);
                graphics.DrawString("Schriftfeld", Font, Brushes.Gray, topLeft.X + 4, topLeft.Y + 4);
            }
            foreach (SketchedSymbol symbol in Sheet.SketchedSymbols)
            {
                Pen pen = IsSelected(symbol) ? Pens.Red : Pens.Blue;
                PointF At(Point2d p) => ToScreen(symbol.Position.X + p.X * symbol.Scale, symbol.Position.Y + p.Y * symbol.Scale);
                foreach (SketchLine line in symbol.Definition.Sketch.SketchLines)
                    graphics.DrawLine(pen, At(line.StartSketchPoint.Geometry), At(line.EndSketchPoint.Geometry));
                foreach (SketchArc arc in symbol.Definition.Sketch.SketchArcs)
                    graphics.DrawCurve(pen, new[] { At(arc.Start), At(arc.Middle), At(arc.End) });
            }
            foreach (SurfaceTextureSymbol symbol in Sheet.SurfaceTextureSymbols)
            {
                Extent(symbol, out double textWidth);
                double x = symbol.Position.X, y = symbol.Position.Y, fontSize = symbol.Style.TextStyle.FontSize;
                Brush brush = IsSelected(symbol) ? Brushes.Red : Brushes.Black;
                using (Pen pen = new Pen(brush))
                using (Font font = new Font(FontFamily.GenericSansSerif, (float)Math.Max(1, fontSize * DrawScale), GraphicsUnit.Pixel))
                {
                    graphics.DrawLines(pen, new[] { ToScreen(x - 0.29, y + 0.5), ToScreen(x, y), ToScreen(x + 0.58, y + 1), ToScreen(x + 0.875 + textWidth, y + 1) });
                    graphics.DrawString(symbol.ProductionMethod, font, brush, ToScreen(x + 0.6, y + 1 + fontSize * 1.2));
                    graphics.DrawString((symbol.SamplingLength + " " + symbol.MaximumRoughness).Trim(), font, brush, ToScreen(x + 0.6, y + 0.95));
                    graphics.DrawString(symbol.MachiningAllowance, font, brush, ToScreen(x - 0.4 - GeneralNotes.TextWidth(symbol.MachiningAllowance, fontSize), y + 0.5 + fontSize));
                }
            }
        }
    }

    /// <summary>The stand-in's drawing file, one item a line, fields split by '|', numbers in cm
    /// with a dot: "sheet|name|width|height[|title block minX;minY;maxX;maxY]" and
    /// "symbol|x|y|Field=Value|…" for a surface texture symbol on the sheet above it.</summary>
    internal static class DrawingFile
    {
        internal static DrawingDocument Read(string path, Application application)
        {
            DrawingDocument document = new DrawingDocument { FullFileName = Path.GetFullPath(path), Application = application };
            foreach (string line in System.IO.File.ReadAllLines(path).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
            {
                string[] parts = line.Split('|');
                if (parts[0] == "sheet")
                {
                    Sheet sheet = new Sheet { Name = parts[1], Width = Number(parts[2]), Height = Number(parts[3]), Parent = document };
                    if (parts.Length > 4)
                    {
                        double[] box = parts[4].Split(';').Select(Number).ToArray();
                        sheet.TitleBlock = new TitleBlock { RangeBox = new Box2d { MinPoint = new Point2d(box[0], box[1]), MaxPoint = new Point2d(box[2], box[3]) } };
                    }
                    document.Sheets.List.Add(sheet);
                    document.ActiveSheet = document.ActiveSheet ?? sheet;
                }
                else if (parts[0] == "symbol")
                {
                    SurfaceTextureSymbol symbol = document.Sheets[document.Sheets.Count].SurfaceTextureSymbols.Add(new Point2d(Number(parts[1]), Number(parts[2])));
                    foreach (string field in parts.Skip(3))
                        symbol.SetField(field);
                }
                else
                    throw new FormatException("Unbekannte Zeile in " + path + ": " + line);
            }
            return document;
        }

        private static double Number(string text) => double.Parse(text, CultureInfo.InvariantCulture);
    }
}
