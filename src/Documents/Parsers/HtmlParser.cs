using System.Net;
using System.Text.RegularExpressions;

namespace fulltextsearch.lib.FileSearch.Documents.Parsers
{
    /// <summary>
    /// Takes the visible text of an HTML page: comments, script and style blocks and tags are
    /// removed, and entities are decoded.
    /// </summary>
    class HtmlParser
    {
        private string html;

        public HtmlParser(string html)
        {
            this.html = html;
        }

        public string ParseText()
        {
            // Tags become spaces, so words on either side of a tag stay apart.
            string text = Regex.Replace(this.html, @"<!--.*?-->|<(script|style)\b.*?</\1\s*>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", " ");
            return WebUtility.HtmlDecode(text);
        }
    }
}
