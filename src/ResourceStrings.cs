using System;

/// <summary>
/// The build hid the add-in's own strings and numbers behind these two classes. Their tables are
/// not part of the sources and are not to be decoded or filled in (see README), so every call
/// throws.
/// </summary>
internal static class ResourceStrings
{
    internal static string GetString(int id) => throw Verborgen("Zeichenkette", id);

    internal static NotSupportedException Verborgen(string art, int id)
        => new NotSupportedException("Die verborgene Tabelle (" + art + " " + id + ") ist nicht Teil der Quellen.");
}

internal static class ResourceArrays
{
    internal static int GetInt(int id) => throw ResourceStrings.Verborgen("Ganzzahl", id);
    internal static double GetDouble(int id) => throw ResourceStrings.Verborgen("Zahl", id);
    internal static float GetFloat(int id) => throw ResourceStrings.Verborgen("Zahl", id);
}
