// Starts the Inventor stand-in with the add-in loaded, as Inventor does, and opens the drawing
// named on the command line.
using System;
using InventorTools_Oberfl_Sammelangabe_Passungsliste_AddIn;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Inventor.Application inventor = new Inventor.Application();
        new StandardAddInServer().Activate(new Inventor.ApplicationAddInSite(inventor), true);
        if (args.Length > 0)
            inventor.Documents.Open(args[0]);
        System.Windows.Forms.Application.Run(inventor.MainWindow);
    }
}
