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

    public Button RibbonButton(string internalName) => (Button)Inventor.MainWindow.Controls.Find(internalName, true).Single();

    public void PressF1(Control control) =>
        typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new KeyEventArgs(Keys.F1) });

    /// <summary>The methods an exception passed through, innermost first.</summary>
    public static string[] Methods(Exception e) => new StackTrace(e).GetFrames().Select(f => f.GetMethod()?.Name).ToArray();

    public void Dispose() => Inventor.MainWindow.Dispose();

    /// <summary>Runs the message loop until done() holds or the time is up.</summary>
    public static bool PumpUntil(Func<bool> done, int milliseconds = 5000)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < milliseconds)
        {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
        return done();
    }

    /// <summary>Runs action and closes each message box it shows; returns their texts.</summary>
    public static string WithMessageBoxesClosed(Action action)
    {
        string texts = "";
        using (Timer timer = new Timer { Interval = 100 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form box in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    texts += (box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box) ?? box.Text) + "\n";
                    box.Close();
                }
            };
            timer.Start();
            action();
        }
        return texts;
    }
}
