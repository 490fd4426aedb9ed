using System;
using System.IO;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace fulltextsearch.lib.FileSearch.Documents.Parsers
{
    /// <summary>
    /// Reads the text of Office 97-2003 files: .xls through NPOI's workbook. A file that is not of
    /// its format throws.
    /// </summary>
    class OfficeParser
    {
        public static string Parse(string path)
        {
            using (FileStream file = File.OpenRead(path))
            {
                switch (Path.GetExtension(path).ToLower())
                {
                    case ".xls":
                        return ParseExcel(new HSSFWorkbook(file));
                }
            }
            return "";
        }

        private static string ParseExcel(HSSFWorkbook workbook)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < workbook.NumberOfSheets; i++)
            {
                foreach (IRow row in workbook.GetSheetAt(i))
                {
                    foreach (ICell cell in row.Cells)
                    {
                        text.Append(cell).Append(' ');
                    }
                }
            }
            return text.ToString();
        }
    }
}
