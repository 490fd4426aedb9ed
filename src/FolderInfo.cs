using System.Collections.Generic;

namespace fulltextsearch.lib.FileSearch
{
    /// <summary>
    /// One saved folder and the file types (lower-case, with the dot) indexed in it.
    /// </summary>
    class FolderInfo
    {
        public string folder;
        public List<string> types;

        public FolderInfo(string folder, List<string> types)
        {
            this.folder = folder;
            this.types = types;
        }
    }
}
