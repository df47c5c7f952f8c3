using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Inventor;
using InventorTools_Oberfl_Sammelangabe_Passungsliste_AddIn;

/// <summary>The Inventor stand-in with the add-in loaded through Activate, as the host loads it.</summary>
sealed class Host : IDisposable
{
    public readonly Inventor.Application Inventor = new Inventor.Application();
    public readonly StandardAddInServer AddIn = new StandardAddInServer();
    public readonly MessageBoxes Messages = new MessageBoxes();

    public Host(params string[] drawingLines)
    {
        Inventor.MainWindow.Show();
        AddIn.Activate(new ApplicationAddInSite(Inventor), true);
        if (drawingLines.Length > 0)
        {
            string path = Path.GetTempFileName();
            System.IO.File.WriteAllLines(path, drawingLines);
            Inventor.Documents.Open(path);
        }
    }

    public DrawingDocument Drawing => (DrawingDocument)Inventor.ActiveDocument;
    public Sheet Sheet => Drawing.ActiveSheet;

    public SurfaceTextureSymbol Symbol(string samplingLength) => Sheet.SurfaceTextureSymbols.Cast<SurfaceTextureSymbol>().First(s => s.SamplingLength == samplingLength);

    /// <summary>The copies the collective note holds, left to right.</summary>
    public SurfaceTextureSymbol[] Copies() => Sheet.SurfaceTextureSymbols.Cast<SurfaceTextureSymbol>()
        .Where(s => s.AttributeSets.get_NameIsUsed("Sammelangabe") && s.AttributeSets.get_Item("Sammelangabe").get_NameIsUsed("Sammelangabe"))
        .OrderBy(s => s.Position.X).ToArray();

    public string[] SamplingLengths(SurfaceTextureSymbol[] symbols) => symbols.Select(s => s.SamplingLength).ToArray();

    /// <summary>Selects the symbol alone and clicks Sammelangabe.</summary>
    public void ChooseGeneralSymbol(SurfaceTextureSymbol symbol)
    {
        Drawing.SelectSet.Clear();
        Drawing.SelectSet.Select(symbol);
        RibbonButton("Sammelangabe_StandAlone").PerformClick();
    }

    public Button RibbonButton(string internalName) => (Button)Inventor.MainWindow.Controls.Find(internalName, true).Single();

    public void PressF1(Control control) =>
        typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new KeyEventArgs(Keys.F1) });

    /// <summary>The methods an exception passed through, innermost first.</summary>
    public static string[] Methods(Exception e) => new StackTrace(e).GetFrames().Select(f => f.GetMethod()?.Name).ToArray();

    public void Dispose()
    {
        Messages.Dispose();
        Inventor.MainWindow.Dispose();
    }

    /// <summary>Runs action with the thread's culture set to culture.</summary>
    public static void InCulture(string culture, Action action)
    {
        System.Globalization.CultureInfo before = System.Threading.Thread.CurrentThread.CurrentCulture;
        // Parsing that follows the current culture, such as the host window's X and Y fields, then
        // reads "3,5" as 3.5 under de-DE.
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(culture);
        try
        {
            action();
        }
        finally
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = before;
        }
    }

    /// <summary>Runs the message loop until done() holds or the time is up.</summary>
    public static bool PumpUntil(Func<bool> done, int milliseconds = 5000)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < milliseconds)
        {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
        // Checking once more after the loop lets a condition that came true during the last sleep
        // count as success.
        return done();
    }
}

/// <summary>While it lives, closes each message box shown on this thread and keeps its text.</summary>
sealed class MessageBoxes : IDisposable
{
    private readonly Timer timer = new Timer { Interval = 50 };
    public string Shown = "";

    public MessageBoxes()
    {
        timer.Tick += (s, e) =>
        {
            // The WinForms timer ticks only while a message loop runs on this thread, and a shown
            // message box keeps its own loop going.
            foreach (Form box in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
            {
                // The text comes from the form's private msgbox_text field when it has one, and
                // otherwise from the form's caption.
                Shown += (box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box) ?? box.Text) + "\n";
                box.Close();
            }
        };
        timer.Start();
    }

    public void Dispose() => timer.Dispose();
}
