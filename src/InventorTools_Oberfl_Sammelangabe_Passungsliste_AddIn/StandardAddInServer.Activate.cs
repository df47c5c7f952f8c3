/*
 * Wires the add-in into Inventor when it loads: it keeps the application object, hands it to a
 * SammelangabeEvents instance, subscribes to document activation (and to saving when the user
 * setting asks for it), then creates two button definitions and places them as large buttons on a
 * new tab and panel of the Drawing ribbon.
 */
using Inventor;
using ITAddInServer2023.Tools;

namespace InventorTools_Oberfl_Sammelangabe_Passungsliste_AddIn
{
    public partial class StandardAddInServer
    {
        /// <summary>
        /// Called by Inventor when it loads the add-in: hooks the application events and puts the
        /// two buttons on a panel of the add-in's tab of the drawing ribbon.
        /// </summary>
        public void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            _inventorApplication = addInSiteObject.Application;
            PlacementController = new SammelangabeEvents(_inventorApplication);

            _globalApplicationEvents = _inventorApplication.ApplicationEvents;
            _globalApplicationEvents.OnActivateDocument += _globalApplicationEvents_OnActivateDocument;
            // This setting is read only once, here, so changing Passungsliste_BeimSpeichern later
            // takes effect only the next time Activate runs.
            if (Properties.Settings.Default.Passungsliste_BeimSpeichern)
                _globalApplicationEvents.OnSaveDocument += _globalApplicationEvents_OnSaveDocument;

            // The same client id goes to both buttons, the tab and the panel, which ties them all
            // to this add-in.
            string clientId = "{CC6E390C-514D-44A8-A54C-33AE8599526F}";
            ControlDefinitions controlDefinitions = _inventorApplication.CommandManager.ControlDefinitions;
            _buttonDefinitionPassungErstellen = controlDefinitions.AddButtonDefinition("Passungsliste", "Passungsliste_StandAlone", CommandTypesEnum.kShapeEditCmdType, clientId);
            _buttonDefinitionPassungErstellen.OnExecute += _buttonDefinitionPassungErstellen_OnExecute;
            _buttonDefinitionPassungErstellen.OnHelp += WebAufruferPassungsliste;
            _buttonDefinitionSammelangabe = controlDefinitions.AddButtonDefinition("Sammelangabe", "Sammelangabe_StandAlone", CommandTypesEnum.kShapeEditCmdType, clientId);
            _buttonDefinitionSammelangabe.OnExecute += _buttonDefinitionSammelangabe_OnExecute;
            _buttonDefinitionSammelangabe.OnHelp += WebAufruferSammelangabe;

            // No icons: the picture conversion (ImageToPictureConverter) is not implemented under Mono.
            _ribbonTab1 = _inventorApplication.UserInterfaceManager.Ribbons["Drawing"].RibbonTabs.Add("Zeichnungswerkzeuge", "id_TabZeichnungswerkzeuge", clientId);
            RibbonPanel panel = _ribbonTab1.RibbonPanels.Add("Passungsliste / Sammelangabe", "id_PanelPassungSammelangabe", clientId);
            // The true argument asks for large icons, even though the buttons are created without
            // pictures.
            panel.CommandControls.AddButton(_buttonDefinitionPassungErstellen, true);
            panel.CommandControls.AddButton(_buttonDefinitionSammelangabe, true);
        }
    }
}
