using System;
using System.IO;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;

namespace fulltextsearch.lib.FileSearch.Documents.Parsers
{
    /// <summary>
    /// Reads the text of Office 97-2003 files: .xls through NPOI's workbook, .doc and .ppt from the
    /// streams of their OLE2 container. A file that is not of its format throws.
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
                    case ".doc":
                        return ParseWord(new POIFSFileSystem(file));
                    case ".ppt":
                        return ParsePowerPoint(new POIFSFileSystem(file));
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

        /// <summary>
        /// The Word text is in the WordDocument stream; the piece table in the Clx of the table
        /// stream tells where each run of it lies and how it is encoded.
        /// </summary>
        private static string ParseWord(POIFSFileSystem container)
        {
            byte[] word = ReadStream(container, "WordDocument");
            // fWhichTblStm, bit 9 of the FIB's flags, names the table stream.
            bool table1 = (BitConverter.ToUInt16(word, 0x0A) & 0x0200) != 0;
            byte[] table = ReadStream(container, table1 ? "1Table" : "0Table");
            // fcClx: the Clx is a run of Prc (0x01) followed by the Pcdt (0x02) holding the PlcPcd.
            int pos = BitConverter.ToInt32(word, 0x01A2);
            while (table[pos] == 0x01)
            {
                pos += 3 + BitConverter.ToInt16(table, pos + 1);
            }
            if (table[pos] != 0x02)
            {
                throw new InvalidDataException("The Clx holds no piece table.");
            }
            // PlcPcd: n + 1 character positions, then n piece descriptors of 8 bytes.
            int pieces = (BitConverter.ToInt32(table, pos + 1) - 4) / 12;
            int cps = pos + 5;
            int pcds = cps + 4 * (pieces + 1);
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < pieces; i++)
            {
                int length = BitConverter.ToInt32(table, cps + 4 * i + 4) - BitConverter.ToInt32(table, cps + 4 * i);
                int fc = BitConverter.ToInt32(table, pcds + 8 * i + 2);
                if ((fc & 0x40000000) != 0)
                {
                    text.Append(Encoding.GetEncoding(1252).GetString(word, (fc & 0x3FFFFFFF) / 2, length));
                }
                else
                {
                    text.Append(Encoding.Unicode.GetString(word, fc, 2 * length));
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// The PowerPoint Document stream is a run of records with an 8-byte header; a container
        /// (version 0xF) holds its records right after its header, so the walk steps into it.
        /// </summary>
        private static string ParsePowerPoint(POIFSFileSystem container)
        {
            byte[] document = ReadStream(container, "PowerPoint Document");
            StringBuilder text = new StringBuilder();
            int pos = 0;
            while (pos + 8 <= document.Length)
            {
                bool isContainer = (document[pos] & 0x0F) == 0x0F;
                int type = BitConverter.ToUInt16(document, pos + 2);
                int length = BitConverter.ToInt32(document, pos + 4);
                pos += 8;
                if (isContainer)
                {
                    continue;
                }
                if (type == 0x0FA0)//TextCharsAtom
                {
                    text.Append(Encoding.Unicode.GetString(document, pos, length)).Append(' ');
                }
                else if (type == 0x0FA8)//TextBytesAtom
                {
                    text.Append(Encoding.GetEncoding(1252).GetString(document, pos, length)).Append(' ');
                }
                pos += length;
            }
            return text.ToString();
        }

        private static byte[] ReadStream(POIFSFileSystem container, string name)
        {
            using (Stream input = container.CreateDocumentInputStream(name))
            {
                MemoryStream bytes = new MemoryStream();
                input.CopyTo(bytes);
                return bytes.ToArray();
            }
        }
    }
}
