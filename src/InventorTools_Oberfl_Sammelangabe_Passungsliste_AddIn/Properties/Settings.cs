/*
 * Keeps the add-in's options per user as typed properties over the string-keyed store of
 * ApplicationSettingsBase, with each getter and setter going through the indexer under a key equal
 * to the property's own name. Until a user value exists, a property's value is built from the text
 * in its DefaultSettingValue attribute, so "True" gives true and "0, 0" gives a Point at the
 * origin. Settings.Default is the one instance, created when the class is first used. Set values
 * last into the next session only after Save is called on that instance, as
 * ApplicationSettingsBase requires.
 */
namespace InventorTools_Oberfl_Sammelangabe_Passungsliste_AddIn.Properties
{
    /// <summary>
    /// The add-in's settings, saved per user.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// SettingsBase.Synchronized marks the instance it receives as synchronized and returns
        /// that same object, which is why the cast to Settings succeeds; reads and writes through
        /// Default are then locked per call.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        /// <summary>
        /// The key string in each accessor must equal the property name, because the indexer looks
        /// the setting up by that name and throws SettingsPropertyNotFoundException for any other
        /// key.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool StartdialogAnzeigen
        {
            // The cast unboxes the stored object. It holds because the setting's type is taken
            // from the property, here bool.
            get => (bool)this["StartdialogAnzeigen"];
            set => this["StartdialogAnzeigen"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool Passungsliste_BeimSpeichern
        {
            get => (bool)this["Passungsliste_BeimSpeichern"];
            set => this["Passungsliste_BeimSpeichern"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool Passungsliste_Blatt_ObenUnten
        {
            get => (bool)this["Passungsliste_Blatt_ObenUnten"];
            set => this["Passungsliste_Blatt_ObenUnten"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool Passungsliste_SpaltenkopfBold
        {
            get => (bool)this["Passungsliste_SpaltenkopfBold"];
            set => this["Passungsliste_SpaltenkopfBold"] = value;
        }

        /// <summary>
        /// Stored as text and converted with Point's type converter, which reads "0, 0" as X 0 and
        /// Y 0.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("0, 0")]
        public global::System.Drawing.Point Passungsliste_LetztePos
        {
            get => (global::System.Drawing.Point)this["Passungsliste_LetztePos"];
            set => this["Passungsliste_LetztePos"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Passungsliste_Blattposition
        {
            // Returned as stored, without parsing. The text-height and column-width settings below
            // are plain strings too, so any check or conversion is left to the caller.
            get => (string)this["Passungsliste_Blattposition"];
            set => this["Passungsliste_Blattposition"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Passungsliste_NameSymbol
        {
            get => (string)this["Passungsliste_NameSymbol"];
            set => this["Passungsliste_NameSymbol"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Passungsliste_TexthöheSpaltenkopf
        {
            get => (string)this["Passungsliste_TexthöheSpaltenkopf"];
            set => this["Passungsliste_TexthöheSpaltenkopf"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Passungsliste_TexthöheMaß
        {
            get => (string)this["Passungsliste_TexthöheMaß"];
            set => this["Passungsliste_TexthöheMaß"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Passungsliste_TexthöheToleranz
        {
            get => (string)this["Passungsliste_TexthöheToleranz"];
            set => this["Passungsliste_TexthöheToleranz"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Passungsliste_SpaltenbreiteMaß
        {
            get => (string)this["Passungsliste_SpaltenbreiteMaß"];
            set => this["Passungsliste_SpaltenbreiteMaß"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Passungsliste_SpaltenbreiteTol
        {
            get => (string)this["Passungsliste_SpaltenbreiteTol"];
            set => this["Passungsliste_SpaltenbreiteTol"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Passungsliste_TextSpaltenkopfMaß
        {
            get => (string)this["Passungsliste_TextSpaltenkopfMaß"];
            set => this["Passungsliste_TextSpaltenkopfMaß"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Passungsliste_TextSpaltenkopfTol
        {
            get => (string)this["Passungsliste_TextSpaltenkopfTol"];
            set => this["Passungsliste_TextSpaltenkopfTol"] = value;
        }
    }
}
