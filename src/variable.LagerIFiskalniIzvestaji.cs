/*
 * Builds a landscape A4 PDF stock list of goods grouped by warehouse, and starts three printouts
 * on a configured printer. printLager queries artikliview and writes a company header. It then
 * fills an eleven-column table with a heading row per warehouse, item rows, a value subtotal per
 * warehouse and a grand total, saves the PDF under tmpFolder and opens it. The other three methods
 * each attach one PrintPage handler to a new PrintDocument aimed at PrinterName and print.
 * dnevni_periodicni also holds its date range in shared fields only around that print call.
 */
using System;
using System.Linq;
using MySql.Data.MySqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Fields;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using QRCoder;
using MigraDocCore.DocumentObjectModel.Shapes.Charts;

using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Net.Http;

using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using Newtonsoft.Json.Linq;
using MetroFramework;
using PdfSharpCore.Pdf;
using System.Security.Policy;
using Cyrillic.Convert;
using System.Linq.Expressions;

namespace serviceVehicle
{
    internal partial class variable
    {
        /// <summary>
        /// Opens one connection and uses it for both readers, so the first reader must be closed
        /// before the second command runs. The PDF layout is built fully in memory, rendered and
        /// saved only at the end.
        /// </summary>
        public void printLager()
        {
             // The tick count gives each run its own file name, so a PDF still open in a viewer is
             // not overwritten.
             string filePath = DateTime.Now.Ticks.ToString() + ".pdf";

             // Keeps goods with positive stock or any input, output or reservation. A negative
             // stock with no movement is left out. Ordering by idMag keeps each warehouse's rows
             // together, which the grouping loop below depends on; without it one warehouse could
             // get several headings and subtotals.
             string sql = "select * from artikliview  where ( _trenutnoStanje > 0 or _ukupnoUlaz != 0 or _ukupnoIzlaz!=0 OR _rezervisano != 0 ) and roba = 'Y' order by idMag, naziv";
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                conn.Open();
                Document doc = new Document();
                doc.DefaultPageSetup.PageFormat = PageFormat.A4;
                doc.DefaultPageSetup.Orientation = MigraDocCore.DocumentObjectModel.Orientation.Landscape;
                doc.DefaultPageSetup.TopMargin = "1.0cm";
                doc.DefaultPageSetup.LeftMargin = "0.5cm";
                doc.DefaultPageSetup.RightMargin = "0.5cm";
                doc.DefaultPageSetup.BottomMargin = "0.5cm";
                doc.DefaultPageSetup.FooterDistance = "0.7cm";

                Section sec = doc.AddSection();
                Paragraph pF = sec.Footers.Primary.AddParagraph();
                pF.Format.Alignment = ParagraphAlignment.Center;
                pF.Format.Font.Size = 7;
                pF.AddText("Power by invoiceapp.example * https://invoiceapp.example * EMail:info@invoiceapp.example  ");
                pF.AddText("\r\nStrana ");
                pF.AddPageField();
                pF.AddText(" od ");
                pF.AddNumPagesField();

                string naslov = firma;
                // Company line from the class fields; naslov is assigned but only name is written
                // into the paragraph.
                string name = firma + ", " + fAdresa + ",  " + fMesto+ " PIB: " + pib + " tr: " + tRacun + " telefon: " + telefon;
                Paragraph p = sec.AddParagraph();
                p.AddText(name);
                p.AddLineBreak();

                MySqlCommand sqlCommand = new MySqlCommand(sql, conn);
                MySqlDataReader rdr = null;
                // This first reader's single Read result is not used for any text, and it is
                // closed before the table query reruns the same SQL.
                rdr = sqlCommand.ExecuteReader();
                rdr.Read();
                p.AddLineBreak();
                p = sec.AddParagraph();
                p.Format.Alignment = ParagraphAlignment.Left;
                p.Format.Font.Size = 8;
                p.AddFormattedText("Štampano ", TextFormat.Italic);
                // The date field is filled in by the renderer, so it shows when the PDF is
                // rendered, not when the query ran.
                p.AddDateField("dd.MM.yyyy HH:mm");
           
                name = string.Format("Lager lista artikala ");
                p = sec.AddParagraph();
                p.Format.SpaceBefore = "0.4cm";
                p.Format.Font.Size = 11;
                p.Format.Alignment = ParagraphAlignment.Center;
                p.AddFormattedText(name, TextFormat.Bold);
                rdr.Close();
                p = sec.AddParagraph();
                p.AddLineBreak();
                p.AddLineBreak();
   
                MigraDocCore.DocumentObjectModel.Tables.Table table = sec.AddTable();
                table.Style = "Table";
                // Table text is two points smaller than the shared print font size fonSizePrn.
                table.Format.Font.Size = fonSizePrn - 2;
                table.Format.Font.Name = "Blogger Sans";
                table.Borders.Color = Colors.Black;
                table.Borders.Width = 0.1;
                table.Borders.Left.Width = 0.1;
                table.Borders.Right.Width = 0.1;
                table.Rows.LeftIndent = 0;

                // Eleven columns in all, matching cell indexes 0 to 10 used by every row below.
                // Text columns are left-aligned and numeric ones right-aligned.
                MigraDocCore.DocumentObjectModel.Tables.Column column = table.AddColumn("1.8cm");
                column.Format.Alignment = ParagraphAlignment.Left;

                column = table.AddColumn("1.8cm");
                column.Format.Alignment = ParagraphAlignment.Left;

                
                column = table.AddColumn("4.cm");
                column.Format.Alignment = ParagraphAlignment.Left;
                column = table.AddColumn("4.cm");
                column.Format.Alignment = ParagraphAlignment.Left;
                
                column = table.AddColumn("1.0cm");
                column.Format.Alignment = ParagraphAlignment.Left;
 
              
                column = table.AddColumn("2.7cm");
                column.Format.Alignment = ParagraphAlignment.Right;
                column = table.AddColumn("2.7cm");
                column.Format.Alignment = ParagraphAlignment.Right;
                column = table.AddColumn("2.0cm");
                column.Format.Alignment = ParagraphAlignment.Right;
                column = table.AddColumn("2.7cm");
                column.Format.Alignment = ParagraphAlignment.Right;
                column = table.AddColumn("2.7cm");
                column.Format.Alignment = ParagraphAlignment.Right;
                column = table.AddColumn("3.1cm");
                column.Format.Alignment = ParagraphAlignment.Right;
                

                Row row = table.AddRow();
                // A heading-format row is repeated at the top of each page the table spans.
                row.HeadingFormat = true;
                row.Format.Alignment = ParagraphAlignment.Center;
                row.Format.Font.Bold = true;
                row.Cells[0].AddParagraph("RB");
                row.Cells[1].AddParagraph("ID Art");
                row.Cells[2].AddParagraph("Naziv");
                row.Cells[3].AddParagraph("Dop.N | Kat.br.");
                row.Cells[4].AddParagraph("JM");
                row.Cells[5].AddParagraph("Ulaz");
                row.Cells[6].AddParagraph("Izlaz");
                row.Cells[7].AddParagraph("Rezervisano");
                row.Cells[8].AddParagraph("Trenutno");
                row.Cells[9].AddParagraph("Cena");
                row.Cells[10].AddParagraph("Vrednost");

                sqlCommand = new MySqlCommand(sql, conn);
                rdr = sqlCommand.ExecuteReader();

                // brojac numbers items across all warehouses without restarting. idMag holds the
                // current group key, with an empty string meaning no group yet. vrednost is the
                // running value of the current warehouse and sumMag the total of all warehouses.
                int brojac = 0;
                string idMag = "";
                double sumMag =0;
                double vrednost = 0;

                if (rdr.HasRows)
                {
                  
                    while (rdr.Read())
                    {
                        // A change of idMag starts a new warehouse group. The first row always
                        // differs from the empty starting key.
                        if (idMag != rdr["idMag"].ToString())
                        {
                            // Writes the subtotal of the previous warehouse before the header of
                            // the next one. Resetting vrednost here keeps each subtotal limited to
                            // its own group. Every group but the first has a previous one to close,
                            // whatever its value.
                            if(idMag != "")
                            {
                                row = table.AddRow();
                                // MergeRight 9 spans cells 0 to 9, leaving cell 10 for the
                                // subtotal value.
                                row.Cells[0].MergeRight = 9;
                                row.Cells[0].AddParagraph("Ukupno");
                                row.Cells[10].AddParagraph(vrednost.ToString("0.00"));
                                vrednost = 0;
                            }
                            
                            idMag = rdr["idMag"].ToString();
                            row = table.AddRow();
                            row.Format.Font.Bold = true;
                            // MergeRight 10 spans all eleven columns for the warehouse heading.
                            row.Cells[0].MergeRight = 10;
                            row.Cells[0].AddParagraph("Magacin: " + rdr["nazivMagacina"].ToString() + " / Lokacija: " + rdr["lokacija"].ToString());
                        }
                        row = table.AddRow();
                        row.Cells[0].AddParagraph((++brojac).ToString());
                        row.Cells[1].AddParagraph(rdr["id"].ToString());
                        row.Cells[2].AddParagraph(rdr["naziv"].ToString());
                        // Supplementary name and catalogue number share one cell, separated by a
                        // line break.
                        row.Cells[3].AddParagraph(rdr["dopunskiNaziv"].ToString() +"\r\n" + rdr["kataloskiBroj"].ToString());
                        row.Cells[4].AddParagraph(rdr["jm"].ToString());
                        double txtUKUPNO = toDouble(rdr["_ukupnoUlaz"].ToString());
                        double txtIzlaz = toDouble(rdr["_ukupnoIzlaz"].ToString());
                        double txtRez = toDouble(rdr["_rezervisano"].ToString());
                        double txtTrenutno = toDouble(rdr["_trenutnoStanje"].ToString());
                        double txtCena = toDouble(rdr["prodajnaCenaPDV"].ToString());
                        // Quantities show three decimals and money values two, using the current
                        // culture's N format.
                        row.Cells[5].AddParagraph(txtUKUPNO.ToString("N3"));
                        row.Cells[6].AddParagraph(txtIzlaz.ToString("N3"));
                        row.Cells[7].AddParagraph(txtRez.ToString("N3"));
                        row.Cells[8].AddParagraph(txtTrenutno.ToString("N3"));
                        row.Cells[9].AddParagraph(txtCena.ToString("N2"));
                        // Row value is current stock times the price column, e.g. stock 2.5 at
                        // price 120 gives 300.00. It is added to both the warehouse subtotal and
                        // the grand total.
                        double raz = toDouble(rdr["_trenutnoStanje"].ToString()) * toDouble(rdr["prodajnaCenaPDV"].ToString());
                        row.Cells[10].AddParagraph(raz.ToString("N2"));
                        vrednost = vrednost + raz;
                        sumMag = sumMag + raz;

                    }
                }
                rdr.Close();
                // Closes the last warehouse group, whose subtotal the loop never writes because no
                // later idMag follows it. With no rows at all this still adds a subtotal of 0.00.
                row = table.AddRow();
                row.Cells[0].MergeRight = 9;
                row.Cells[0].AddParagraph("Ukupno");
                row.Cells[10].AddParagraph(vrednost.ToString("N2"));

                // Grand total over every printed item, written in bold after the last subtotal.
                row = table.AddRow();
                row.Format.Font.Bold = true;
                row.Cells[0].MergeRight = 9;
                row.Cells[0].AddParagraph("Ukupno za Magacine");
                row.Cells[10].AddParagraph(sumMag.ToString("N2"));
              
                doc.UseCmykColor = true;
                // The true argument makes the renderer use Unicode text, so letters such as Š in
                // the labels render.
                MigraDocCore.Rendering.PdfDocumentRenderer pdfRenderer = new MigraDocCore.Rendering.PdfDocumentRenderer(true)
                {
                    Document = doc
                };
                pdfRenderer.RenderDocument();
                pdfRenderer.Save(tmpFolder + filePath);
                // Hands the saved PDF path to Process.Start to open it. The connection is closed
                // afterwards, and the using block disposes it even if rendering throws.
                Process.Start(tmpFolder + filePath);
                conn.Close();

                }

        }
        /// <summary>
        /// Printing is driven by the PrintPage event: Print calls printPresekStanja for each page
        /// on the printer named in PrinterName.
        /// </summary>
        public void presek_stanja()
        {
        
            PrintDocument printDoc = new PrintDocument();
            printDoc.PrinterSettings.PrinterName = PrinterName;
            printDoc.PrintPage += new PrintPageEventHandler(printPresekStanja);
            printDoc.Print();
        }
        /// <summary>
        /// Same pattern as presek_stanja, with printDnevniIzvestaj drawing the pages.
        /// </summary>
        public void dnevni_promet()
        {
            PrintDocument printDoc = new PrintDocument();
            printDoc.PrinterSettings.PrinterName = PrinterName;
            printDoc.PrintPage += new PrintPageEventHandler(printDnevniIzvestaj);
            printDoc.Print();
        }
        /// <summary>
        /// The date strings are passed on as given; no parsing or range check happens here.
        /// </summary>
        public void dnevni_periodicni(string odDatuma, string doDatuma)
        {
            // Stores the range in shared fields just before Print so it is in place while the
            // PrintPage handler runs.
            _odDatuma = odDatuma;
            _doDatuma = doDatuma;
            PrintDocument printDoc = new PrintDocument();
            printDoc.PrinterSettings.PrinterName = PrinterName;
            printDoc.PrintPage += new PrintPageEventHandler(printPeriodicniIzvestaj);
            printDoc.Print();
            // Clears the range after printing so a later report does not reuse these dates. If
            // Print throws, this reset is skipped.
            _odDatuma = "";
            _doDatuma = "";
        }
    }
}
