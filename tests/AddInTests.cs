using System.ComponentModel;
using System.Linq;
using InventorTools_Oberfl_Sammelangabe_Passungsliste_AddIn.Properties;
using Xunit;

public class AddInTests
{
    /// <summary>
    /// One sheet 42 by 29.7 cm with a title block from (24; 0) to (42; 5.6), and one surface
    /// texture symbol at (4; 24) with only its sampling length set.
    /// </summary>
    static readonly string[] Drawing = { "sheet|Blatt:1|42|29.7|24;0;42;5.6", "symbol|4|24|SamplingLength=Ra 6,3" };

    [Fact]
    public void ActivatePutsBothButtonsOnTheDrawingRibbonAndHooksTheDocumentActivation()
    {
        using (Host host = new Host(Drawing))
        {
            // Ribbon collections count from 1, so this is the first tab and, below, its first
            // panel.
            Inventor.RibbonTab tab = host.Inventor.UserInterfaceManager.Ribbons["Drawing"].RibbonTabs[1];
            Assert.Equal(new[] { "Passungsliste", "Sammelangabe" },
                tab.RibbonPanels[1].CommandControls.Cast<Inventor.CommandControl>().Select(c => c.ControlDefinition.DisplayName));
            // The start dialog opened on activation; its layout is hidden, so it fails here.
            Assert.Contains("_globalApplicationEvents_OnActivateDocument", Host.Methods(host.Inventor.LastError));
            Assert.Contains("frmStart", host.Inventor.LastError.StackTrace);

            host.RibbonButton("Passungsliste_StandAlone").PerformClick();
            Assert.Contains("_buttonDefinitionPassungErstellen_OnExecute", Host.Methods(host.Inventor.LastError));
            Assert.IsType<System.NotSupportedException>(host.Inventor.LastError);
        }
    }

    [Fact]
    public void SavingRunsTheFitListOnlyWhenTheSettingIsOn()
    {
        using (Host host = new Host(Drawing))
        {
            host.Inventor.MainWindow.Save();
            Assert.DoesNotContain("_globalApplicationEvents_OnSaveDocument", Host.Methods(host.Inventor.LastError));
        }
        // The setting is shared by the whole test run, so the finally block turns it back off for
        // later tests.
        Settings.Default.Passungsliste_BeimSpeichern = true;
        try
        {
            using (Host host = new Host(Drawing))
            {
                host.Inventor.MainWindow.Save();
                Assert.Contains("_globalApplicationEvents_OnSaveDocument", Host.Methods(host.Inventor.LastError));
            }
        }
        finally
        {
            Settings.Default.Passungsliste_BeimSpeichern = false;
        }
    }

    [Theory]
    [InlineData("Passungsliste_StandAlone", "WebAufruferPassungsliste")]
    [InlineData("Sammelangabe_StandAlone", "WebAufruferSammelangabe")]
    public void F1OnAButtonOpensItsHelpPage(string button, string handler)
    {
        using (Host host = new Host())
        {
            host.PressF1(host.RibbonButton(button));
            // Debian's Mono cannot open a URL through the shell, so the handler's Process.Start fails.
            Assert.IsType<Win32Exception>(host.Inventor.LastError);
            Assert.Contains(handler, Host.Methods(host.Inventor.LastError));
        }
    }
}
