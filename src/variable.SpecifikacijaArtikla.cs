/*
 * Builds a PDF report for one article over a date range and opens it. The article's name and
 * catalog number come first, followed by three sections: calculations (kalkulacije), work orders
 * (radni nalozi) and issued invoices (fakture). The sections are read one after another over a
 * single MySQL connection. Each section reads its rows into a MigraDoc table and adds a quantity
 * summary, or prints a "no movement" line when its query returns nothing. The finished document is
 * rendered with PdfSharpCore, saved under tmpFolder and passed to Process.Start.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using MySql.Data.MySqlClient;
using PdfSharpCore.Pdf;
using System;
using System.Diagnostics;


namespace serviceVehicle
{
   internal partial class variable
    {
        /// <summary>
        /// Builds and opens the report; odDatum and doDatum are passed as strings to MySQL
        /// STR_TO_DATE with the EUR format (day.month.year with dots), so callers must supply that
        /// shape. Both bounds are inclusive because every query uses &gt;= and &lt;=.
        /// </summary>
        public void printSpecArt(string odDatum, string doDatum, string idArt)
        {
            // The file name is the current tick count, so repeated calls write new files instead
            // of overwriting an earlier report.
            string filenam = DateTime.Now.Ticks.ToString() + ".pdf";
            string sql = "";
            // The using block disposes the connection even if a query or the rendering throws
            // partway through the report.
            using (MySqlConnection con = new MySqlConnection(connStr))
            {
                con.Open();
                Document document = new Document();
                // Printable width is 21cm A4 minus 0.5cm left and 0.5cm right margins, which gives
                // 20cm; every table's column widths below add up to exactly that.
                document.DefaultPageSetup.PageFormat = PageFormat.A4;
                document.DefaultPageSetup.Orientation = Orientation.Portrait;
                document.DefaultPageSetup.TopMargin = "1.0cm";
                document.DefaultPageSetup.LeftMargin = "0.5cm";
                document.DefaultPageSetup.RightMargin = "0.5cm";
                document.DefaultPageSetup.BottomMargin = "0.5cm";
                document.DefaultPageSetup.FooterDistance = "0.7cm";

                Section section = document.AddSection();

                // The primary footer repeats on every page; the page and page-count fields are
                // filled in by the renderer, giving text like "Strana 2 od 5".
                Paragraph paragraph = section.Footers.Primary.AddParagraph();
                paragraph.Format.Alignment = ParagraphAlignment.Center;
                paragraph.Format.Font.Size = 7;
                paragraph.AddText("Power by vendor.example * https://vendor.example * EMail:info@vendor.example  ");
                paragraph.AddText("\r\nStrana ");
                paragraph.AddPageField();
                paragraph.AddText(" od ");
                paragraph.AddNumPagesField();

                string Title = "";
                string imeFirme = firma;

                // The company header line is assembled from class-level fields filled elsewhere in
                // the partial class; an empty field leaves only its label and separator.
                string SubTitle = firma + ", " + fAdresa + ",  " + fMesto + " PIB: " + pib + " tr: " + tRacun + " telefon: " + telefon;


                paragraph = section.AddParagraph();
                paragraph.AddText(SubTitle);
                paragraph.AddLineBreak();
                paragraph.AddLineBreak();


                paragraph = section.AddParagraph();
                paragraph.Format.Alignment = ParagraphAlignment.Left;
                paragraph.Format.Font.Size = 8;
                paragraph.AddFormattedText("Štampano ", TextFormat.Italic);
                // A date field is evaluated when the document is rendered, so the printed
                // timestamp is the render time in the given day.month.year hour:minute format.
                paragraph.AddDateField("dd.MM.yyyy HH:mm");


                // The embedded CRLF splits the centered bold title into two lines, with the period
                // on the second.
                Title = string.Format("Spesifikacija artikla \r\nza period od {0} do {1}", odDatum, doDatum);

                paragraph = section.AddParagraph();
                paragraph.Format.SpaceBefore = "0.4cm";
                paragraph.Format.Font.Size = 11;
                paragraph.Format.Alignment = ParagraphAlignment.Center;
                paragraph.AddFormattedText(Title, TextFormat.Bold);

                //Query artikla

                sql = "select * from artikli where _unID = @idArt;";
                // A reader must be closed before the next command runs on the same
                // MySqlConnection, because the connector allows only one open reader per
                // connection; each section below therefore closes drART before reusing it.
                MySqlCommand com2 = new MySqlCommand(sql, con);
                com2.Parameters.AddWithValue("@idArt", idArt);
                MySqlDataReader drART = null;
                drART = com2.ExecuteReader();
                // Only the first matching row is used, and the code expects idArt to exist in
                // artikli, since naziv and kataloskiBroj are read right after this call.
                drART.Read();

                paragraph = section.AddParagraph();
                paragraph.Format.SpaceBefore = "0.4cm";
                paragraph.Format.Font.Size = 10;
                paragraph.Format.Alignment = ParagraphAlignment.Left;
                Title = string.Format("Naziv artikla: {0} | Kataloški broj: {1}", drART["naziv"].ToString(), drART["kataloskiBroj"].ToString());
                paragraph.AddFormattedText(Title, TextFormat.NotBold);

                // Closing here frees the connection for the calculations query that follows.
                drART.Close();
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("Analitika po kalkulacijama", TextFormat.NotBold);

                paragraph = section.AddParagraph();
                paragraph.AddLineBreak();

                //Query KALKULACIJE
                sql = "select * from stkalkulacijeview where idArtikla = @idArt and datumDok >=  STR_TO_DATE(@odDatum, GET_FORMAT(DATE, 'EUR')) and datumDok <= STR_TO_DATE(@doDatum, GET_FORMAT(DATE, 'EUR')) order by datumDok";
                com2 = new MySqlCommand(sql, con);
                com2.Parameters.AddWithValue("@idArt", idArt);
                com2.Parameters.AddWithValue("@odDatum", odDatum);
                com2.Parameters.AddWithValue("@doDatum", doDatum);
                // Rows come back ordered by datumDok, so the RB numbering below follows document
                // date order.
                drART = com2.ExecuteReader();


                // Running row number for the current table; it is reset to zero before each later
                // section so every table starts again at 1.
                int rb = 0;


                paragraph = section.AddParagraph();
                paragraph.Format.SpaceBefore = "0.4cm";
                paragraph.Format.Font.Size = 10;
                paragraph.Format.Alignment = ParagraphAlignment.Left;
                paragraph.AddFormattedText("Analitika po kalkulacijama.", TextFormat.NotBold);

                // HasRows is checked before any Read, so an empty result produces the "no
                // movement" sentence instead of a header-only table.
                if (drART.HasRows)
                {



                    Table tabela = section.AddTable();
                    tabela.Style = "Table";
                    // Table text is one point smaller than the shared print size fonSizePrn.
                    tabela.Format.Font.Size = fonSizePrn - 1;
                    tabela.Format.Font.Name = "Blogger Sans";
                    tabela.Borders.Color = Colors.Black;
                    tabela.Borders.Width = 0.1;
                    tabela.Borders.Left.Width = 0.1;
                    tabela.Borders.Right.Width = 0.1;
                    tabela.Rows.LeftIndent = 0;

                    //Kolone

                    Column column = tabela.AddColumn("1.0cm");
                    column.Format.Alignment = ParagraphAlignment.Left;

                    column = tabela.AddColumn("1.8cm");
                    column.Format.Alignment = ParagraphAlignment.Left;
                    column = tabela.AddColumn("1.8cm");
                    column.Format.Alignment = ParagraphAlignment.Left;
                    column = tabela.AddColumn("1.9cm");
                    column.Format.Alignment = ParagraphAlignment.Left;
                    column = tabela.AddColumn("5.0cm");
                    column.Format.Alignment = ParagraphAlignment.Left;
                    column = tabela.AddColumn("2.2cm");
                    column.Format.Alignment = ParagraphAlignment.Right;
                    column = tabela.AddColumn("3.1cm");
                    column.Format.Alignment = ParagraphAlignment.Right;
                    column = tabela.AddColumn("3.2cm");
                    column.Format.Alignment = ParagraphAlignment.Right;

                    Row row = tabela.AddRow();
                    // HeadingFormat makes MigraDoc repeat this row at the top of each page when
                    // the table breaks across pages.
                    row.HeadingFormat = true;
                    row.Format.Alignment = ParagraphAlignment.Center;
                    row.Format.Font.Bold = true;
                    row.Cells[0].AddParagraph("RB");
                    row.Cells[1].AddParagraph("Dat. Kalk.");
                    row.Cells[2].AddParagraph("Broj Kalk.");
                    row.Cells[3].AddParagraph("PIB");
                    row.Cells[4].AddParagraph("Naziv");
                    row.Cells[5].AddParagraph("Količina");
                    row.Cells[6].AddParagraph("Cena sa rab.");
                    row.Cells[7].AddParagraph("Ukupno");

                    // Total purchased quantity over all rows of this table, printed in the summary
                    // after the loop.
                    double kol = 0;


                    while (drART.Read())
                    {
                        row = tabela.AddRow();
                        row.Cells[0].AddParagraph((++rb).ToString());

                        // If datumDok cannot be converted, the exception is swallowed and the date
                        // cell stays empty while the rest of the row is still filled.
                        try
                        {
                            DateTime dt = Convert.ToDateTime(drART["datumDok"].ToString());
                            row.Cells[1].AddParagraph(dt.ToString("dd.MM.yyyy"));
                        }
                        catch { }

                        row.Cells[2].AddParagraph(drART["brojK"].ToString());

                        row.Cells[3].AddParagraph(drART["pib"].ToString());
                        row.Cells[4].AddParagraph(drART["nazivfirme"].ToString());
                        row.Cells[5].AddParagraph(drART["kolicina"].ToString());
                        // Unit price is derived rather than read: ukupno divided by kolicina,
                        // rounded to two decimals, e.g. ukupno 250 and kolicina 4 give 62.5.
                        row.Cells[6].AddParagraph(Math.Round(toDouble(drART["ukupno"].ToString()) / toDouble(drART["kolicina"].ToString()), 2).ToString());
                        row.Cells[7].AddParagraph(drART["ukupno"].ToString());

                        kol = kol + toDouble(drART["kolicina"].ToString());
                    }



                    paragraph = section.AddParagraph();
                    paragraph.Format.SpaceBefore = "0.4cm";
                    paragraph.Format.Font.Size = 10;
                    paragraph.Format.Alignment = ParagraphAlignment.Left;
                    paragraph.AddFormattedText("Specifikacija po Kalkulacijama u jedinici mere", TextFormat.NotBold);
                    paragraph.AddLineBreak();
                    // The total is formatted with the default double ToString, so whole sums print
                    // without decimals, e.g. 3 + 2.5 + 4.5 prints as 10.
                    Title = string.Format("Ukupno je nabavljeno  {0} ", kol);
                    paragraph.AddFormattedText(Title, TextFormat.NotBold);
                }
                else
                {
                    paragraph = section.AddParagraph();
                    paragraph.Format.SpaceBefore = "0.4cm";
                    paragraph.Format.Font.Size = 10;
                    paragraph.Format.Alignment = ParagraphAlignment.Left;
                    paragraph.AddFormattedText("Ne postoji promet artikla za izabrani vremenski period.", TextFormat.NotBold);
                }

                // Closes the calculations reader for both the filled and the empty branch, before
                // the work-order command is executed.
                drART.Close();

                //Query RN
                paragraph = section.AddParagraph();
                paragraph.AddLineBreak();
                paragraph.AddFormattedText("Analitika po radnim nalozima", TextFormat.NotBold);
                // Work orders are filtered and ordered by datumNaloga instead of datumDok, using
                // the same inclusive EUR-format bounds.
                sql = "select * from rnelmview where idArt = @idArt and datumNaloga >=  STR_TO_DATE(@odDatum, GET_FORMAT(DATE, 'EUR')) and datumNaloga <= STR_TO_DATE(@doDatum, GET_FORMAT(DATE, 'EUR')) order by datumNaloga";
                com2 = new MySqlCommand(sql, con);
                com2.Parameters.AddWithValue("@idArt", idArt);
                com2.Parameters.AddWithValue("@odDatum", odDatum);
                com2.Parameters.AddWithValue("@doDatum", doDatum);
                drART = com2.ExecuteReader();

                rb = 0;

                if (drART.HasRows)
                {



                    Table tabela = section.AddTable();
                    tabela.Style = "Table";
                    tabela.Format.Font.Size = fonSizePrn - 1;
                    tabela.Format.Font.Name = "Blogger Sans";
                    tabela.Borders.Color = Colors.Black;
                    tabela.Borders.Width = 0.1;
                    tabela.Borders.Left.Width = 0.1;
                    tabela.Borders.Right.Width = 0.1;
                    tabela.Rows.LeftIndent = 0;

                    //Kolone

                    Column column = tabela.AddColumn("1.0cm");
                    column.Format.Alignment = ParagraphAlignment.Left;

                    column = tabela.AddColumn("1.8cm");
                    column.Format.Alignment = ParagraphAlignment.Left;
                    column = tabela.AddColumn("1.8cm");
                    column.Format.Alignment = ParagraphAlignment.Left;
                    column = tabela.AddColumn("1.9cm");
                    column.Format.Alignment = ParagraphAlignment.Left;
                    column = tabela.AddColumn("4.0cm");
                    column.Format.Alignment = ParagraphAlignment.Left;
                    column = tabela.AddColumn("3.2cm");
                    column.Format.Alignment = ParagraphAlignment.Right;
                    column = tabela.AddColumn("4.1cm");
                    column.Format.Alignment = ParagraphAlignment.Right;
                    column = tabela.AddColumn("1.1cm");
                    column.Format.Alignment = ParagraphAlignment.Center;
                    column = tabela.AddColumn("1.1cm");
                    column.Format.Alignment = ParagraphAlignment.Center;

                    Row row = tabela.AddRow();
                    row.HeadingFormat = true;
                    row.Format.Alignment = ParagraphAlignment.Center;
                    row.Format.Font.Bold = true;
                    row.Cells[0].AddParagraph("RB");
                    row.Cells[1].AddParagraph("Dat. RN");
                    row.Cells[2].AddParagraph("Broj RN");
                    row.Cells[3].AddParagraph("PIB");
                    row.Cells[4].AddParagraph("Naziv");
                    row.Cells[5].AddParagraph("Količina");
                    row.Cells[6].AddParagraph("Cena sa rab.");

                    // Column A/Z shows the raw stanjeNaloga value, and column F/N shows the raw
                    // Status value; both also drive the totals below.
                    row.Cells[7].AddParagraph("A/Z");

                    row.Cells[8].AddParagraph("F/N");



                    // kol counts every row's quantity, kolX only rows whose stanjeNaloga is not
                    // "A", and kolN and kolF split every row by whether status equals "N".
                    double kol = 0;
                    double kolX = 0;
                    double kolF = 0;
                    double kolN = 0;

                    while (drART.Read())
                    {
                        row = tabela.AddRow();
                        row.Cells[0].AddParagraph((++rb).ToString());

                        try
                        {
                            DateTime dt = Convert.ToDateTime(drART["datumNaloga"].ToString());
                            row.Cells[1].AddParagraph(dt.ToString("dd.MM.yyyy"));
                        }
                        catch { }

                        row.Cells[2].AddParagraph(drART["brojRN"].ToString());

                        row.Cells[3].AddParagraph(drART["pib"].ToString());
                        row.Cells[4].AddParagraph(drART["nazivfirme"].ToString());
                        row.Cells[5].AddParagraph(drART["kolicina"].ToString());
                        // Same derived unit price as in the calculations table, here computed from
                        // ukupnoStavka divided by kolicina and rounded to two places.
                        row.Cells[6].AddParagraph(Math.Round(toDouble(drART["ukupnoStavka"].ToString()) / toDouble(drART["kolicina"].ToString()), 2).ToString());

                        row.Cells[7].AddParagraph(drART["stanjeNaloga"].ToString());

                        row.Cells[8].AddParagraph(drART["Status"].ToString());

                        // Both branches add to kol, so kol is the total of all rows; only the else
                        // branch also feeds kolX. Example: rows with states A quantity 2 and Z
                        // quantity 3 give kol 5 and kolX 3.
                        if (drART["stanjeNaloga"].ToString() == "A")
                        {
                            kol += toDouble(drART["kolicina"].ToString());

                        }
                        else
                        {
                            kol = kol + toDouble(drART["kolicina"].ToString());
                            kolX = kolX + toDouble(drART["kolicina"].ToString());
                        }
                        // Exact, case-sensitive string comparison: any value other than "N",
                        // including an empty one, is counted in kolF.
                        if (drART["status"].ToString() == "N")
                        {
                            kolN = kolN + toDouble(drART["kolicina"].ToString());
                        }
                        else
                        {
                            kolF = kolF + toDouble(drART["kolicina"].ToString());
                        }
                    }

                    paragraph = section.AddParagraph();
                    paragraph.Format.SpaceBefore = "0.4cm";
                    paragraph.Format.Font.Size = 10;
                    paragraph.Format.Alignment = ParagraphAlignment.Left;
                    paragraph.AddFormattedText("Specifikacija po RN u jedinici mere", TextFormat.NotBold);
                    paragraph.AddLineBreak();
                    // "Ugrađeno" prints kol (all rows) and "Finalizovana" prints kolX (rows not in
                    // state "A").
                    Title = string.Format("Ugrađeno je {0} | Finalizovana je {1}", kol, kolX);
                    paragraph.AddFormattedText(Title, TextFormat.NotBold);
                    paragraph.AddLineBreak();
                    // kolN plus kolF always equals kol, because every row falls into exactly one
                    // of the two status branches.
                    Title = string.Format("Nefakturisano je {0} | Fakturisano je {1}", kolN, kolF);
                    paragraph.AddFormattedText(Title, TextFormat.NotBold);

                }
                else
                {
                    paragraph = section.AddParagraph();
                    paragraph.Format.SpaceBefore = "0.4cm";
                    paragraph.Format.Font.Size = 10;
                    paragraph.Format.Alignment = ParagraphAlignment.Left;
                    paragraph.AddFormattedText("Ne postoji promet artikla za izabrani vremenski period.", TextFormat.NotBold);
                }

                // Closes the work-order reader so the invoices command can run on the same
                // connection.
                drART.Close();

                //Query FAKTURE
                sql = "select * from fakturestavke where idArt = @idArt and datumDok >=  STR_TO_DATE(@odDatum, GET_FORMAT(DATE, 'EUR')) and datumDok <= STR_TO_DATE(@doDatum, GET_FORMAT(DATE, 'EUR')) order by datumDok";
                com2 = new MySqlCommand(sql, con);
                com2.Parameters.AddWithValue("@idArt", idArt);
                com2.Parameters.AddWithValue("@odDatum", odDatum);
                com2.Parameters.AddWithValue("@doDatum", doDatum);
                drART = com2.ExecuteReader();


                rb = 0;


                paragraph = section.AddParagraph();
                paragraph.Format.SpaceBefore = "0.4cm";
                paragraph.Format.Font.Size = 10;
                paragraph.Format.Alignment = ParagraphAlignment.Left;
                paragraph.AddFormattedText("Analitika po izdatim fakturama.", TextFormat.NotBold);

                // Same empty-result rule as the other sections: no table and no summary when the
                // query returns no rows.
                if (drART.HasRows)
                {



                    Table tabela = section.AddTable();
                    tabela.Style = "Table";
                    tabela.Format.Font.Size = fonSizePrn - 1;
                    tabela.Format.Font.Name = "Blogger Sans";
                    tabela.Borders.Color = Colors.Black;
                    tabela.Borders.Width = 0.1;
                    tabela.Borders.Left.Width = 0.1;
                    tabela.Borders.Right.Width = 0.1;
                    tabela.Rows.LeftIndent = 0;

                    //Kolone

                    Column column = tabela.AddColumn("1.0cm");
                    column.Format.Alignment = ParagraphAlignment.Left;

                    column = tabela.AddColumn("1.8cm");
                    column.Format.Alignment = ParagraphAlignment.Left;
                    column = tabela.AddColumn("1.8cm");
                    column.Format.Alignment = ParagraphAlignment.Left;
                    column = tabela.AddColumn("1.9cm");
                    column.Format.Alignment = ParagraphAlignment.Left;
                    column = tabela.AddColumn("5.0cm");
                    column.Format.Alignment = ParagraphAlignment.Left;
                    column = tabela.AddColumn("2.2cm");
                    column.Format.Alignment = ParagraphAlignment.Right;
                    column = tabela.AddColumn("3.1cm");
                    column.Format.Alignment = ParagraphAlignment.Right;
                    column = tabela.AddColumn("3.2cm");
                    column.Format.Alignment = ParagraphAlignment.Right;

                    Row row = tabela.AddRow();
                    row.HeadingFormat = true;
                    row.Format.Alignment = ParagraphAlignment.Center;
                    row.Format.Font.Bold = true;
                    row.Cells[0].AddParagraph("RB");
                    row.Cells[1].AddParagraph("Dat. Fak.");
                    row.Cells[2].AddParagraph("Broj Fak.");
                    row.Cells[3].AddParagraph("PIB");
                    row.Cells[4].AddParagraph("Naziv");
                    row.Cells[5].AddParagraph("Količina");
                    row.Cells[6].AddParagraph("Cena sa rab.");
                    row.Cells[7].AddParagraph("Ukupno");

                    double kol = 0;


                    while (drART.Read())
                    {
                        row = tabela.AddRow();
                        row.Cells[0].AddParagraph((++rb).ToString());

                        try
                        {
                            DateTime dt = Convert.ToDateTime(drART["datumDok"].ToString());
                            row.Cells[1].AddParagraph(dt.ToString("dd.MM.yyyy"));
                        }
                        catch { }

                        row.Cells[2].AddParagraph(drART["brojDokumenta"].ToString());

                        row.Cells[3].AddParagraph(drART["pib"].ToString());
                        row.Cells[4].AddParagraph(drART["nazivfirme"].ToString());
                        row.Cells[5].AddParagraph(drART["kolicina"].ToString());
                        // Unit price again comes from ukupnoStavka divided by kolicina, rounded to
                        // two decimals.
                        row.Cells[6].AddParagraph(Math.Round(toDouble(drART["ukupnoStavka"].ToString()) / toDouble(drART["kolicina"].ToString()), 2).ToString());
                        row.Cells[7].AddParagraph(drART["ukupnoStavka"].ToString());

                        // Total invoiced quantity, printed as "Ukupno je fakturisano" after the
                        // loop.
                        kol = kol + toDouble(drART["kolicina"].ToString());
                    }

                    paragraph = section.AddParagraph();
                    paragraph.Format.SpaceBefore = "0.4cm";
                    paragraph.Format.Font.Size = 10;
                    paragraph.Format.Alignment = ParagraphAlignment.Left;
                    paragraph.AddFormattedText("Specifikacija po Fakturama u jedinici mere", TextFormat.NotBold);
                    paragraph.AddLineBreak();
                    Title = string.Format("Ukupno je fakturisano  {0} ", kol);
                    paragraph.AddFormattedText(Title, TextFormat.NotBold);
                }
                else
                {
                    paragraph = section.AddParagraph();
                    paragraph.Format.SpaceBefore = "0.4cm";
                    paragraph.Format.Font.Size = 10;
                    paragraph.Format.Alignment = ParagraphAlignment.Left;
                    paragraph.AddFormattedText("Ne postoji promet artikla za izabrani vremenski period.", TextFormat.NotBold);
                }

                // The last reader is closed before rendering, so no reader is left open when the
                // connection is closed.
                drART.Close();


                // CMYK output is set on the document just before rendering and affects only the
                // colors written to the PDF.
                document.UseCmykColor = true;
                //Rendering 

                PdfDocumentRenderer renderer = new PdfDocumentRenderer(true);
                renderer.Document = document;
                renderer.RenderDocument();
                // The path is made by plain concatenation, so tmpFolder must already end with a
                // directory separator.
                renderer.Save(tmpFolder + filenam);
                // The report is opened from the saved file, so Process.Start receives the same
                // path that Save just wrote.
                Process.Start(tmpFolder + filenam);
                con.Close();
            }

        }
        /// <summary>
        /// Normalizes a date string to day.month.year with dots. Parsing uses Convert.ToDateTime
        /// with the current culture, so unparseable input throws FormatException, while a null
        /// string yields DateTime.MinValue and therefore "01.01.0001".
        /// </summary>
        public string DateToString(string dateStr)
        {
            DateTime dt = default(DateTime);
            dt = Convert.ToDateTime(dateStr);
            dateStr = dt.ToString("dd.MM.yyyy");
            return dateStr;
        }
    }
}
