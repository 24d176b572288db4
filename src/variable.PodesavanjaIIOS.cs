/*
 * Builds a printable open-items statement (IOS) for one business partner as an A4 PDF with
 * MigraDoc and saves it to disk. printIOS reads sender details and the connection string from the
 * class's static settings and partner details from a MySQL view. It then groups the partner's
 * ledger rows into overdue, unsettled documents and lists them with totals. All queries share one
 * open connection, and each reader is closed before the next command runs. makeDirectory supplies
 * the output folder under the drive root. seek_element is a separate lookup that returns the first
 * row of a string table whose first column matches a name.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using MySql.Data.MySqlClient;
using PdfSharpCore.Pdf;
using System;
using System.IO;

namespace serviceVehicle
{
    partial class variable
    {
        /// <summary>
        /// These static fields are settings shared by the whole process. printIOS reads connStr,
        /// firma, fAdresa, fMesto, pib, __maticniBroj, telefon, mPrometa and fonSizePrn, so connStr
        /// must hold a usable MySQL connection string before it runs. The other fields only feed
        /// text into the PDF and print as blank when empty.
        /// </summary>
        public static string stateControll = "";
        public static string serverAddress = "";
        public static int port = 0;
        public static int tipKase = 1;
        public static string firma = "";
        public static string folderIn = "";
        public static string mPrometa = "";
        public static string folderOut = "";
        public static string tRacun = "";
        public static string tmpFolder = "";
        public static string telefon = "";
        public static string pib = "";
        public static string fAdresa = "";
        public static string fMesto = "";
        public static string __OdgovornoLice = "";
        public static string __maticniBroj = "";
        public static double __TipKase = 1;
        public static int _mKol = 0;
        public static int _production = 1;
        public static int _zaokruzenje = 2;
        public static string invoice = "";
        public static string conn = "";
        public static string _naziv_banke = "";
        public static string connStr = "";
        public static string pdvBroj = "";
        public static string activeProcessName = "";
        public static string activeProcessPath = "";
        public static bool activeProcessCheck = true;
        public static string dataPath = "c:\\DataFolder\\";
        public static string dataBase = null;
        public static string reklama = "N";
        public static string email = "";
        public static string revers = "";
        public static int _fonts = 12;
        public static string __printHeader = "Y";
        public static int fonSizePrn = 12;
        public static string PrinterName = "";
        public static int paperSize = 80;
        private string _odDatuma = "", _doDatuma = "";
        public static int training = 1;
        public static string path_api = "", path_pin = "", pin = "", ApiKey = "", ApiPath = "";
        /// <summary>
        /// Returns the row index whose first column equals naziv_stope, stopping at the first
        /// match, or -1 for a missing name.
        /// </summary>
        int seek_element(string[,] t_vta, string naziv_stope)
        {
            // vrati stays -1 when t_vta has zero rows or when no row matches, so callers must
            // check for -1 before using the result as an index.
            int vrati = -1;
            for (var i = 0; i < t_vta.GetLength(0); i++)
            {
                // String == compares contents ordinally and case-sensitively, so "PDV" does not
                // match "pdv". A null naziv_stope matches a row whose first cell is null.
                if (t_vta[i, 0] == naziv_stope)
                {
                    vrati = i;
                    break;
                }
            }
            return vrati;
        }

        /// <summary>
        /// printIOS builds the whole PDF in one pass: page setup and footer, title, a
        /// sender/partner address table, the open-items table with totals, a request text, and two
        /// signature blocks. It then renders the document and saves it as &lt;partner name without
        /// spaces&gt;.pdf. Nothing is returned; the file on disk is the result.
        /// </summary>
        public void printIOS(string idPP = "")
        {
            string sql = "";
            // An empty idPP selects the query without the partner filter. A non-empty one adds
            // "idPP = @idPP"; either way, rows are limited to nonzero balances that are already
            // due.
            if (idPP.Length > 0)
            {
                sql = "select * from uplateviewsintetika where datumDospecaObaveze <= now() and saldo != 0 and idPP = @idPP ORDER BY datumDokumenta";
            }
            else
            {
                sql = "select * from uplateviewsintetika where datumDospecaObaveze <= now() and saldo != 0  ORDER BY datumDokumenta";
            }

            // The using block disposes the connection even if a query or the render throws partway
            // through, so no connection is left open on failure.
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                Document document = new Document();
                // A4 is 21cm wide; with 0.5cm left and right margins, 20cm is usable. The item
                // table's columns (1+5+2.5+3.5+2.5+2.5+3) and the signature tables' columns
                // (5+10+5) each add up to exactly 20cm.
                document.DefaultPageSetup.PageFormat = PageFormat.A4;
                document.DefaultPageSetup.Orientation = Orientation.Portrait;
                document.DefaultPageSetup.TopMargin = "1.0cm";
                document.DefaultPageSetup.LeftMargin = "0.5cm";
                document.DefaultPageSetup.RightMargin = "0.5cm";
                document.DefaultPageSetup.BottomMargin = "1.5cm";
                document.DefaultPageSetup.FooterDistance = "0.7cm";

                Section section = document.AddSection();
                // The primary footer is repeated on every page. The page and page-count fields are
                // filled in at render time, giving text such as "Strana 2 od 3".
                Paragraph paragraph = section.Footers.Primary.AddParagraph();
                paragraph.Format.Alignment = ParagraphAlignment.Center;
                paragraph.Format.Font.Size = "7";
                paragraph.AddText("Power by invoicing.example * https://invoicing.example * EMail:info@invoicing.example  ");
                paragraph.AddText("\r\n" + "Strana ");
                paragraph.AddPageField();
                paragraph.AddText(" od ");
                paragraph.AddNumPagesField();

                string naslov = "";

                MySqlCommand cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@idPP", idPP);
                MySqlDataReader reader = null;
                reader = cmd.ExecuteReader();
                reader.Read();
                // Sender details come only from the static settings, not from the database. The
                // block is placed in the left cell of the address table further down.
                string podaciPosiljaoca =
                    firma + "\r\n" +
                    "Adresa: " + fAdresa + "\r\n" +
                    "Mesto: " + fMesto + "\r\n" +
                    "PIB: " + pib + "\r\n" +
                    "MB: " + __maticniBroj + "\r\n" +
                    " telefon: " + telefon;
                // paragraph still refers to the footer here, so this break is appended to the
                // footer text, not to the body.
                paragraph.AddLineBreak();

                paragraph = section.AddParagraph();
                paragraph.Format.Alignment = ParagraphAlignment.Left;
                paragraph.Format.Font.Size = "8";
                paragraph.Format.Font.Name = "Blogger Sans";
                paragraph.AddFormattedText("Štampano ", TextFormat.Italic);
                // A date field is evaluated when the document is rendered, so it shows the print
                // time in the given pattern.
                paragraph.AddDateField("dd.MM.yyyy HH:mm");

                // The title carries today's date in local time as dd.MM.yyyy, so it matches the
                // date in the signature block below.
                naslov =
                "USAGLAŠAVANJE POTRAŽIVANJA I OBAVEZA - IZVOD OTVORENIH STAVKI (IOS OBRAZAC)\n\r" +
                @"IZVOD OTVORENIH STAVKI" + "\r\n" +
                "a dan " + DateTime.Now.ToString("dd.MM.yyyy") + "\r\n" +
                " (zahtev za usaglašavanje stanja potraživanja i obaveza)";
                paragraph = section.AddParagraph();
                paragraph.Format.SpaceBefore = "0.4cm";
                paragraph.Format.Font.Size = "11";
                paragraph.Format.Font.Name = "Blogger Sans";
                paragraph.Format.Alignment = ParagraphAlignment.Center;
                paragraph.AddFormattedText(naslov, TextFormat.Bold);
                // A MySqlConnection allows only one open data reader at a time, so this reader
                // must be closed before the partner query below is executed.
                reader.Close();

                paragraph = section.AddParagraph();
                paragraph.AddLineBreak();
                paragraph.AddLineBreak();

                // Header
                sql = "select * from ppview where id= @idPP";
                cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@idPP", idPP);

                reader = cmd.ExecuteReader();
                reader.Read();
                // Removing the spaces gives the file name; for example, "Alfa Trade" becomes
                // AlfaTrade.pdf. A later print for the same partner name writes to the same path.
                string nazivFirme = reader["nazivfirme"].ToString().Replace(" ", "");
                string fajl = nazivFirme + ".pdf";
                // The place line joins ptt and NazivMesta with a space. Each field is taken as
                // text, so a NULL column prints as an empty string.
                string podaciPartnera =
                    reader["nazivfirme"].ToString() + "\r\n" +
                    "Adresa: " + reader["adresa"].ToString() + "\r\n" +
                    "Mesto: " + reader["ptt"].ToString() + " " + reader["NazivMesta"].ToString() + "\r\n" +
                    "PIB: " + reader["pib"].ToString() + "\r\n" +
                    "MB: " + reader["maticniBroj"].ToString();


                // Two address blocks sit side by side: sender on the left, partner on the right.
                // The empty 1cm middle column acts only as a gap, and the zero-width borders keep
                // the table invisible.
                Table tabelaStrana = section.AddTable();
                tabelaStrana.Style = "Table";
                tabelaStrana.Format.Font.Size = fonSizePrn;
                tabelaStrana.Format.Font.Name = "Blogger Sans";

                tabelaStrana.Borders.Color = Colors.Black;
                tabelaStrana.Borders.Width = 0;
                tabelaStrana.Borders.Left.Width = 0;
                tabelaStrana.Borders.Right.Width = 0;
                tabelaStrana.Rows.LeftIndent = 0;

                Column column = tabelaStrana.AddColumn("9.0cm");
                column.Format.Alignment = ParagraphAlignment.Left;
                column = tabelaStrana.AddColumn("1.cm");
                column.Format.Alignment = ParagraphAlignment.Left;
                column = tabelaStrana.AddColumn("9.0cm");
                column.Format.Alignment = ParagraphAlignment.Left;

                Row row = tabelaStrana.AddRow();
                // A row with HeadingFormat is repeated at the top of each page if the table breaks
                // across pages.
                row.HeadingFormat = true;
                row.Format.Alignment = ParagraphAlignment.Left;
                row.Format.Font.Bold = true;
                row.Cells[0].AddParagraph("PRAVNO LICE KOJE ŠALJE IOS\r\n");
                row.Cells[2].AddParagraph("PRAVNO LICE DUŽNIK/POVERILAC");

                row = tabelaStrana.AddRow();
                row.Format.Font.Bold = false;
                row.Format.Font.Name = "Blogger Sans";
                row.Cells[0].AddParagraph(podaciPosiljaoca);
                row.Cells[2].AddParagraph(podaciPartnera);

                paragraph = section.AddParagraph();
                paragraph.AddLineBreak();
                paragraph.AddLineBreak();

                // The item table has seven columns with thin 0.1 borders. The amount columns are
                // right-aligned so the decimals line up.
                Table tabelaStavki = section.AddTable();
                tabelaStavki.Style = "Table";
                tabelaStavki.Format.Font.Size = fonSizePrn;
                tabelaStavki.Format.Font.Name = "Blogger Sans";
                tabelaStavki.Borders.Color = Colors.Black;
                tabelaStavki.Borders.Width = 0.1;
                tabelaStavki.Borders.Left.Width = 0.1;
                tabelaStavki.Borders.Right.Width = 0.1;
                tabelaStavki.Rows.LeftIndent = 0;

                column = tabelaStavki.AddColumn("1.0cm");
                column.Format.Alignment = ParagraphAlignment.Left;
                column = tabelaStavki.AddColumn("5.0cm");
                column.Format.Alignment = ParagraphAlignment.Left;
                column = tabelaStavki.AddColumn("2.5cm");
                column.Format.Alignment = ParagraphAlignment.Left;
                column = tabelaStavki.AddColumn("3.5cm");
                column.Format.Alignment = ParagraphAlignment.Left;
                column = tabelaStavki.AddColumn("2.5cm");
                column.Format.Alignment = ParagraphAlignment.Right;
                column = tabelaStavki.AddColumn("2.5cm");
                column.Format.Alignment = ParagraphAlignment.Right;
                column = tabelaStavki.AddColumn("3cm");
                column.Format.Alignment = ParagraphAlignment.Right;

                // Header
                row = tabelaStavki.AddRow();
                // This header row also repeats on every page, which matters for partners with many
                // open documents.
                row.HeadingFormat = true;
                row.Format.Alignment = ParagraphAlignment.Center;
                row.Format.Font.Bold = true;
                row.Cells[0].AddParagraph("RB");
                row.Cells[1].AddParagraph("Broj dokumenta");
                row.Cells[2].AddParagraph("Datum dokumenta");
                row.Cells[3].AddParagraph("Datum dospeća");
                row.Cells[4].AddParagraph("Duguje");
                row.Cells[5].AddParagraph("Potražuje");
                row.Cells[6].AddParagraph("Saldo (duguje-potražuje)");
                // The partner reader is closed only after its fields have been copied into nazivFirme
                // and podaciPartnera, and before the item query opens its own reader.
                reader.Close();
                // Open items are grouped per linked document (brDokVeze) for this partner. The
                // having clause keeps a document only while its total debit differs from its
                // total credit, and only once the document's own due date has come (payment rows
                // carry no due date, so the group's latest one is the document's, and the document
                // date is the one of the row with a due date). For example,
                // a debit of 1,000.00 with a payment of 400.00 gives one row with a balance of
                // 600.00.
                sql = "select *, sum(duguje) as _duguje, sum(potrazuje) as _potrazuje, max(datumDospecaObaveze) as _datumDospeca, " +
                    "max(if(datumDospecaObaveze is null, null, datumDokumenta)) as _datumDokumenta " +
                    "from uplateview where idPP = @idPP" +
                " GROUP BY brDokVeze, idPP " +
                "having _duguje != _potrazuje and _datumDospeca <= now() ";
                cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@idPP", idPP);
                reader = cmd.ExecuteReader();
                // rb is pre-incremented in the loop, so the first item is numbered 1.
                int rb = 0;
                double ukupnoDuguje = 0, ukupnoPotrazuje = 0;
                while (reader.Read())
                {
                    row = tabelaStavki.AddRow();
                    row.Cells[0].AddParagraph((++rb).ToString());
                    row.Cells[1].AddParagraph(reader["brDokVeze"].ToString());
                    try
                    {
                        // The value is converted through its string form using the current
                        // culture. A NULL becomes "", and Convert.ToDateTime throws
                        // FormatException on it; the catch leaves the date cell empty instead of
                        // aborting the PDF.
                        DateTime dt = Convert.ToDateTime(reader["_datumDokumenta"].ToString());
                        row.Cells[2].AddParagraph(dt.ToString("dd.MM.yyyy"));
                    }
                    catch (Exception e)
                    { }
                    try
                    {
                        // This uses the same fallback for the due date: an unparsable or missing
                        // value leaves column 3 blank.
                        DateTime dt = Convert.ToDateTime(reader["_datumDospeca"].ToString());
                        row.Cells[3].AddParagraph(dt.ToString("dd.MM.yyyy"));
                    }
                    catch (Exception e)
                    { }
                    double duguje = toDouble(reader["_duguje"].ToString());
                    double potrazuje = toDouble(reader["_potrazuje"].ToString());
                    row.Cells[4].AddParagraph(duguje.ToString("N2"));
                    row.Cells[5].AddParagraph(potrazuje.ToString("N2"));
                    // The row balance is debit minus credit. A credit-only document of 250.00
                    // shows -250.00, meaning it is owed to the partner.
                    row.Cells[6].AddParagraph((duguje - potrazuje).ToString("N2"));
                    // The running totals cover only the rows printed above, so the totals row
                    // always matches the listed items.
                    ukupnoDuguje += duguje;
                    ukupnoPotrazuje += potrazuje;
                }
                reader.Close();

                row.Format.Font.Name = "Blogger Sans";
                // The totals row leaves columns 0 to 3 empty. If no item rows were read, it shows
                // 0.00 in all three amount columns.
                row = tabelaStavki.AddRow();

                row.Cells[4].AddParagraph(ukupnoDuguje.ToString("N2"));
                row.Cells[5].AddParagraph(ukupnoPotrazuje.ToString("N2"));
                // The grand balance equals the sum of the per-row balances. For example, rows of
                // 600.00 and -250.00 give 350.00.
                row.Cells[6].AddParagraph((ukupnoDuguje - ukupnoPotrazuje).ToString("N2"));

                // This is the fixed request text asking the partner to confirm or dispute the
                // balances within 8 days by returning a signed copy.
                string s = "Molimo Vas da, saglasno članu 22. Zakona o računovodstvu i članu 12. Pravilnika o " +
                    "načinu i rokovima vršenja popisa i usklađivanja knjigovodstvenog stanja sa stvarnim stanjem, " +
                    "proverite stanje obaveza i potraživanja iskazano u Vašim poslovnim knjigama i da nas o tome obavestite u roku od 8 dana slanjem jednog potpisanog primerka ovog IOS. "
                    ;

                paragraph = section.AddParagraph();
                paragraph.Format.Font.Name = "Blogger Sans";
                paragraph.Format.SpaceBefore = "1cm";
                paragraph.Format.Font.Size = "10";
                paragraph.AddFormattedText(s);

                paragraph = section.AddParagraph();
                paragraph.Format.SpaceBefore = "1cm";
                // This is the sender's signature block: place and date on the left, stamp and
                // signature on the right, with an empty 10cm column between them.
                Table table3 = section.AddTable();
                table3.Format.Font.Name = "Blogger Sans";
                table3.Format.Font.Size = "8";
                table3.Borders.Width = 0;
                table3.Borders.Left.Width = 0;
                table3.Borders.Right.Width = 0;
                table3.Rows.LeftIndent = 0;
                // Before you can add a row, you must define the columns
                table3.Borders.Bottom.Width = 0;

                // Create the item table
                column = table3.AddColumn("5.0cm");
                column.Format.Alignment = ParagraphAlignment.Center;
                column = table3.AddColumn("10cm");
                column.Format.Alignment = ParagraphAlignment.Center;
                column = table3.AddColumn("5cm");
                column.Format.Alignment = ParagraphAlignment.Center;
                row = table3.AddRow();
                row.Cells[0].AddParagraph("Mesto i datum");
                row.Cells[2].AddParagraph("Pečat i potpis odgovornog lica\r\nu pravnom licu");
                row = table3.AddRow();
                // mPrometa supplies the place, followed by today's date in the same format as the
                // title.
                row.Cells[0].AddParagraph(mPrometa + ", " + DateTime.Now.ToString("dd.MM.yyyy"));
                row.Cells[2].AddParagraph("\r\n_______________");

                // This note is for the partner to fill in by hand when disputing the balance, in
                // full or in part.
                s = "NAPOMENA pravnog lica dužnika/ poverioca:\r\n" +
                    "Osporavamo iskazano stanje u CELINI - DELIMIČNO za iznos od dinara ____________________ iz sledećih razloga:"
                    ;

                paragraph = section.AddParagraph();
                paragraph.Format.SpaceBefore = "2cm";
                paragraph.Format.Font.Name = "Blogger Sans";
                paragraph.Format.Font.Size = "10";
                paragraph.AddFormattedText(s);
                paragraph = section.AddParagraph();
                paragraph.Format.SpaceBefore = "2cm";
                // This is the partner's signature block, which mirrors the sender's layout. Both
                // cells are left as blank lines for handwriting.
                Table table1 = section.AddTable();
                table1.Format.Font.Name = "Blogger Sans";
                table1.Format.Font.Size = "8";
                table1.Borders.Width = 0;
                table1.Borders.Left.Width = 0;
                table1.Borders.Right.Width = 0;
                table1.Rows.LeftIndent = 0;
                // Before you can add a row, you must define the columns
                table1.Borders.Bottom.Width = 0;

                // Create the item table
                column = table1.AddColumn("5.0cm");
                column.Format.Alignment = ParagraphAlignment.Center;
                column = table1.AddColumn("10cm");
                column.Format.Alignment = ParagraphAlignment.Center;
                column = table1.AddColumn("5cm");
                column.Format.Alignment = ParagraphAlignment.Center;

                row = table1.AddRow();
                row.Cells[0].AddParagraph("Mesto i datum");
                row.Cells[2].AddParagraph("Pečat i potpis odgovornog lica \r\npravnog lica dužnika/poverioca");
                row = table1.AddRow();
                row.Cells[0].AddParagraph("\r\n_______________");
                row.Cells[2].AddParagraph("\r\n_______________");

                document.UseCmykColor = true;
                const bool unicode = true;
                // Passing true to the renderer makes it write text as Unicode. This is needed so
                // letters such as Š, Ž, č and đ in the labels and data appear correctly in the
                // PDF.
                PdfDocumentRenderer renderer = new PdfDocumentRenderer(unicode);
                renderer.Document = document;
                // RenderDocument lays out all pages and resolves the page fields. It has to run
                // before Save, which writes the laid-out PDF.
                renderer.RenderDocument();
                // The folder is created or found only at save time. A backslash is appended
                // because the file name is joined by plain string concatenation.
                string pathD = makeDirectory() + "\\";
                renderer.Save(pathD + fajl);
                // Closing here is explicit; the surrounding using block would also dispose the
                // connection on the way out.
                conn.Close();
            }
        }
        /// <summary>
        /// makeDirectory finds the root of the drive holding the application's base directory and
        /// ensures a folder named "ios_" plus firma without spaces exists there. It returns the
        /// full path without a trailing separator.
        /// </summary>
        string makeDirectory()
        {
            string directoryBase = AppDomain.CurrentDomain.BaseDirectory;
            string fullPath = Path.GetFullPath(directoryBase); // путь к папке
            string rootPath = Path.GetPathRoot(fullPath);      // корневой диск
            // For example, firma "My Firm" with the application in C:\App\bin\ gives
            // C:\ios_MyFirm.
            string folderName = "ios_" + firma.Replace(" ", "");
            string path = Path.Combine(rootPath, folderName);
            // The existence check creates the folder only on the first call. Later calls just
            // return the same path, so every PDF for this firma lands in one folder.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            return path;
        }

    }
}
