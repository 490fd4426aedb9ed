/*
 * These xUnit tests build files of each listed type in a test folder, index that folder, and check
 * that a search finds each file by a word from it. Two more tests end a run early, one by stopping
 * it from inside its first progress message and one by throwing from the handler. Each then checks
 * that the next run still completes and can search. The tests use Write, Index, Search, Docs and
 * Root from the TestFolders base class.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using fulltextsearch.lib.FileSearch;
using Lucene.Net.QueryParsers.Classic;
using NPOI.HSSF.UserModel;
using UglyToad.PdfPig.Writer;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Core;
using Xunit;

namespace fulltextsearch.Tests
{
    public class IndexSearchTests : TestFolders
    {
        [Fact]
        public void EachListedTypeIsFoundByItsContents()
        {
            // Thousands of like terms: the term index that holds them must be built right.
            string txt = Write("notes.txt", "the marmalade recipe " + string.Join(" ", Enumerable.Range(1, 3000).Select(i => "item" + i)));
            // Search later checks that the style, script and comment words are absent, and that
            // the decoded entity makes "café" match.
            string html = Write("page.html", "<html><head><style>p { color: red }</style><script>var hiddenscript;</script></head>"
                + "<body><!-- hiddencomment --><p>A pelican at the caf&eacute;</p></body></html>");
            // The PDF lies in a subfolder, so finding it shows that nested folders are indexed
            // too.
            string pdf = Path.Combine(Docs, "sub", "report.pdf");
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            builder.AddPage(595, 842).AddText("Seen a walrus today", 12, new PdfPoint(50, 700), builder.AddStandard14Font(Standard14Font.Helvetica));
            Directory.CreateDirectory(Path.GetDirectoryName(pdf));
            File.WriteAllBytes(pdf, builder.Build());
            string xls = Path.Combine(Docs, "sheet.xls");
            HSSFWorkbook workbook = new HSSFWorkbook();
            workbook.CreateSheet("first");
            // Only row 3, cell 2 of the second sheet holds a value, and the first sheet is empty,
            // so finding "giraffe" shows that every sheet is read.
            workbook.CreateSheet("second").CreateRow(3).CreateCell(2).SetCellValue("giraffe");
            using (FileStream file = File.Create(xls)) workbook.Write(file);
            string doc = Path.Combine(Docs, "memo.doc");
            File.Copy("data/memo.doc", doc);
            string ppt = Path.Combine(Docs, "slides.ppt");
            File.Copy("data/slides.ppt", ppt);
            // This .doc holds plain text rather than a Word file, yet it is still counted and is
            // found by its file name.
            string fake = Write("fake.doc", "plain text named like a word file");
            Write("other.htm", "an ocelot");
            // ".TXT" must still match notes.txt, and the empty entry between the semicolons adds
            // no file to the count.
            FolderSettings.AddIndexFolder(Docs, ".TXT;.html;.pdf;;.xls;.doc;.ppt");

            // The seven files are the txt, html, pdf, xls, doc and ppt files and fake.doc.
            // other.htm is left out because .htm is not in the list.
            Assert.Equal("Indexing Complete,7 files indexed.", Index());

            Assert.Equal(new[] { txt }, Search("marmalade"));
            // item2999 is among the last of the 3,003 words, well under the field limit of 10,000
            // terms.
            Assert.Equal(new[] { txt }, Search("item2999"));
            Assert.Equal(new[] { html }, Search("pelican"));
            Assert.Equal(new[] { html }, Search("café"));
            Assert.Empty(Search("hiddenscript OR hiddencomment OR color"));
            Assert.Equal(new[] { pdf }, Search("walrus"));
            Assert.Equal(new[] { xls }, Search("giraffe"));
            // The searches expect the copied data files to contain "quokka" and "narwhal".
            Assert.Equal(new[] { doc }, Search("quokka"));
            Assert.Equal(new[] { ppt }, Search("narwhal"));
            Assert.Equal(new[] { fake }, Search("fake.doc"));
            Assert.Empty(Search("ocelot"));
        }

        [Fact]
        public void SearchErrorsAreThrownToTheCaller()
        {
            // No indexing run has happened in this test yet, so the search must throw an
            // IOException to its caller.
            Assert.ThrowsAny<IOException>(() => new MySearcher().Search("anything"));

            Assert.StartsWith("Indexing Complete", Index());
            // An unclosed quote is a syntax error in the classic query parser, and its
            // ParseException must not be swallowed.
            Assert.Throws<ParseException>(() => new MySearcher().Search("\"unclosed"));
        }

        [Fact]
        public void StoppedRunLeavesTheIndexFreeForTheNext()
        {
            string txt = Write("notes.txt", "the marmalade recipe");
            FolderSettings.AddIndexFolder(Docs, ".txt");
            MyIndexer stopped = new MyIndexer();
            ManualResetEventSlim started = new ManualResetEventSlim();
            // StopIndex is called from inside the first progress message, so the run is stopped
            // while it is still working.
            stopped.IndexingInfoShow += (sender, e) => { started.Set(); stopped.StopIndex(); };
            stopped.StartIndex();
            Assert.True(started.Wait(60000));
            // IsRunning must drop back to false, or Form1 would refuse every later run.
            Assert.True(SpinWait.SpinUntil(() => !stopped.IsRunning, 60000));

            Assert.StartsWith("Indexing Complete", Index());
            Assert.Equal(new[] { txt }, Search("marmalade"));
        }

        [Fact]
        public void FailedRunLeavesTheIndexFreeForTheNext()
        {
            string txt = Write("notes.txt", "the marmalade recipe");
            FolderSettings.AddIndexFolder(Docs, ".txt");
            MyIndexer failed = new MyIndexer();
            string last = null;
            failed.IndexingInfoShow += (sender, e) =>
            {
                last = e.ProcessInfo;
                // Only the message that begins the folder throws, so the failure happens partway
                // through the run.
                if (last.StartsWith("Indexing " + Docs)) throw new IOException("disk full");
            };
            failed.StartIndex();
            // The error text is expected to come back through a later progress message.
            Assert.True(SpinWait.SpinUntil(() => last != null && last.Contains("disk full"), 60000));
            Assert.True(SpinWait.SpinUntil(() => !failed.IsRunning, 5000));

            Assert.StartsWith("Indexing Complete", Index());
            Assert.Equal(new[] { txt }, Search("marmalade"));
        }
    }
}
