// Stand-in for the maker's translation library (IT2023Translate and DLL.DLLP): no translation
// table is part of the sources, so Translate gives back the German source text.
namespace IT2023Translate
{
    public static class Translator
    {
        public static string Translate(string text, int id, string parameter1 = "", string parameter2 = "") => text;
        public static string Translate(string text, string tableName) => text;
    }
}

namespace DLL.DLLP
{
    public static class MyDLL
    {
        public static string UebersetzungTabelleName = "Uebersetzung";
    }
}
