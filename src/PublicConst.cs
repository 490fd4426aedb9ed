using System;
using System.IO;

namespace fulltextsearch.lib.FileSearch
{
    /// <summary>
    /// Where the settings and the index are kept, and the limits of indexing and search. The folders
    /// lie beside the program; they are static fields so that they can be pointed elsewhere.
    /// </summary>
    class PublicConst
    {
        public static string SettingsFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings");
        public static string INDEX_DIR = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "index");
        public static string EncodingType = "utf-8";
        // Lucene's classic limit of terms indexed per field.
        public static int DEFAULT_MAX_FIELD_LENGTH = 10000;
        // The most hits a search lists.
        public static int MAX_HITS = 1000;
    }
}
