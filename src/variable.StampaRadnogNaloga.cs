/*
 * Builds a work-order PDF for one order id and opens it. The order's header row is read from
 * rnview and its item rows from rnelmview, both over one MySQL connection, and the first reader
 * must be closed before the second query runs. The page gets the company header, an order and
 * customer block and a vehicle block, then a numbered item table with a total row, or 20 blank
 * numbered rows when the order has no items. Layout and output depend on shared static settings in
 * variable, such as connStr, __printHeader, fonSizePrn and tmpFolder.
 */
using System.Linq;
using System.Diagnostics;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.IO;
using System.Drawing.Imaging;
using System;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using PdfSharpCore.Pdf;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;
using MigraDocCore.Rendering;
using QRCoder;

namespace serviceVehicle
{
    partial class variable
    {
        public void printRN(string idRN)
        {
            // The file name is the current tick count plus ".pdf", so a ticks value of 1234 gives
            // "1234.pdf" and repeated prints get different names.
            string fajl = System.DateTime.Now.Ticks.ToString() + ".pdf";            
            string s = "Select * from rnview where id = @idRN";
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                MySqlCommand command = new MySqlCommand(s, conn);
                command.Parameters.AddWithValue("@idRN", idRN);


                MySqlDataReader reader = null;
                reader = command.ExecuteReader();

                // Moves to the first row of the header query. The Read result is not checked, and
                // every header field below comes from this row while the reader stays open until
                // the order fields are printed.
                reader.Read();



                // Running sum of each item's ukupnoStavka, printed in the last row of the item
                // table.
                double ukupnoNaloga = 0;



                MigraDocCore.DocumentObjectModel.Document doc = new MigraDocCore.DocumentObjectModel.Document();
                // A4 portrait with 0.5cm side margins leaves 20cm of usable width, which is
                // exactly the width of each table below.
                doc.DefaultPageSetup.PageFormat = PageFormat.A4;
                doc.DefaultPageSetup.Orientation = MigraDocCore.DocumentObjectModel.Orientation.Portrait;
                doc.DefaultPageSetup.TopMargin = "1.0cm";
                doc.DefaultPageSetup.LeftMargin = "0.5cm";
                doc.DefaultPageSetup.RightMargin = "0.5cm";
                doc.DefaultPageSetup.BottomMargin = "0.5cm";
                doc.DefaultPageSetup.FooterDistance = "0.7cm";


                Section sec = doc.AddSection();
                // The footer belongs to the only section, so it repeats on every page.
                Paragraph paragraph = sec.Footers.Primary.AddParagraph();
                paragraph.Format.Alignment = ParagraphAlignment.Center;
                paragraph.Format.Font.Size = 7;
                paragraph.AddText("Power by vendor.example * https://vendor.example * EMail:info@vendor.example  ");



                Table tableh = sec.AddTable();

                tableh.Format.Font.Name = "Blogger Sans";
                tableh.Borders.Width = 0;
                tableh.Borders.Left.Width = 0;
                tableh.Borders.Right.Width = 0;
                tableh.Rows.LeftIndent = 0;

                tableh.Borders.Bottom.Width = 0;


                // One 20cm column spans the full usable width: 21cm minus the two 0.5cm margins.
                Column columnh = tableh.AddColumn("20.0cm");
                columnh.Format.Alignment = ParagraphAlignment.Center;

                Row rowh = tableh.AddRow();

                // With "Y" the image fills the first row and a second row is added, so the company
                // line sits under the image. Otherwise the company line takes the first row.
                if (variable.__printHeader == "Y")
                {
                    // The image path is built from the process's current working directory, not
                    // from the executable's folder.
                    MigraDocCore.DocumentObjectModel.Shapes.Image image = rowh.Cells[0].Elements.AddImage(ImageSource.FromFile(System.IO.Directory.GetCurrentDirectory() + @"\" + "header.jpg"));

                    rowh = tableh.AddRow();
                }
                String txtRed = variable.firma + ", " + variable.fAdresa + ",  " + variable.fMesto + " PIB: " + variable.pib + " tr: " + variable.tRacun + " telefon: " + variable.telefon;

                rowh.Cells[0].Elements.AddParagraph(txtRed);

                Table table = sec.AddTable();

                table.Format.Font.Name = "Blogger Sans";
                table.Borders.Width = 0;
                tableh.Borders.Left.Width = 0;
                tableh.Borders.Right.Width = 0;
                tableh.Rows.LeftIndent = 0;

                table.Borders.Bottom.Width = 0;


                Column column = table.AddColumn("10.0cm");
                column.Format.Alignment = ParagraphAlignment.Left;

                column = table.AddColumn("10cm");
                column.Format.Alignment = ParagraphAlignment.Left;


                // Spacer before the order block. Only "N" widens it to 3.9cm, so any value other
                // than "Y" or "N" prints no image and keeps the 0.2cm gap.
                paragraph = sec.AddParagraph();
                paragraph.Format.SpaceBefore = "0.2cm";
                if (__printHeader == "N")
                {
                    paragraph.Format.SpaceBefore = "3.9cm";
                }

                // Two 10cm columns: the left holds the document number, date and responsible
                // person; the right holds the customer data.
                Table tableRobe = sec.AddTable();
                tableRobe.Style = "Table";
                // The order and customer block prints one point larger than the base print size in
                // fonSizePrn.
                tableRobe.Format.Font.Size = fonSizePrn+1;
                tableRobe.Format.Font.Name = "Blogger Sans";

                tableRobe.Borders.Width = 0;
                tableRobe.Borders.Left.Width = 0;
                tableRobe.Borders.Right.Width = 0;

                tableRobe.Rows.LeftIndent = 0;
                

                Column col = tableRobe.AddColumn("10.0cm");
                col.Format.Alignment = ParagraphAlignment.Left;
                

                col = tableRobe.AddColumn("10.0cm");
                col.Format.Alignment = ParagraphAlignment.Left;


                string txtPoslovnica = "\r\nOtpremnica broj: " + reader["brojRN"].ToString() + "\r\n";

                // The date is converted through its string form, so parsing follows the current
                // culture. It is then printed as day.month.year.
                DateTime dkv = Convert.ToDateTime(reader["datumNaloga"].ToString());

                txtPoslovnica += "\r\nDatum dokumenta: " + dkv.ToString("dd.MM.yyyy");
                txtPoslovnica += "\r\nOdgovorno lice: " + __OdgovornoLice;
                String txtKomintent = "\r\nKomintent: " + reader["nazivfirme"].ToString();
                txtKomintent += "\r\nPIB: " + reader["pib"].ToString();
                txtKomintent += "\r\n" + reader["adresa"].ToString();
                txtKomintent += "\r\n" + reader["t_PTT"].ToString() + " " + reader["t_NazivMesta"].ToString();

                // The trailing blank line pads the customer cell at the bottom.
                txtKomintent += "\r\n" + " " + "\r\n";

                Row row = tableRobe.AddRow();

                row.Cells[0].AddParagraph(txtPoslovnica);

                row.Cells[1].AddParagraph(txtKomintent);

                paragraph = sec.AddParagraph();

                paragraph.Format.Font.Name = "Blogger Sans";
                paragraph.Format.Font.Size = fonSizePrn;
                paragraph.Format.SpaceBefore = "0.2cm";

                String txtTekst = "Registracija vozila: " + reader["reg"].ToString() + " / " + reader["markaNaziv"].ToString() + " Vozač: " + reader["vozac"].ToString();
                txtTekst += "\r\nBroj motora: " + reader["brojMotora"].ToString() + " / Broj šasije: " + reader["brojSasije"].ToString() + " / KM: " + reader["km"].ToString() + " / Gorivo: " + reader["gorivo"].ToString();
                txtTekst += "\r\nManifestacija kvara: " + reader["manifestacijaKvara"].ToString();
                txtTekst += "\r\nNapomena kod prijema vozila na servis: " + reader["napomena_prijem"].ToString();
                txtTekst += "\r\nOpis intervencije: " + reader["opis"].ToString();


                paragraph.AddFormattedText(txtTekst);

                // Closing this reader is required here, because a MySqlConnection allows only one
                // open data reader and the item query below runs on the same connection.
                reader.Close();


                paragraph = sec.AddParagraph();
                paragraph.AddLineBreak();
                paragraph.AddLineBreak();





                Table tableEL = sec.AddTable();

                tableEL.Style = "Table";
                tableEL.Format.Font.Size = fonSizePrn;
                tableEL.Format.Font.Name = "Blogger Sans";

                tableRobe.Borders.Color = Colors.Black;


                // Item table with thin borders. Its column widths are 1 + 2.5 + 6 + 2.5 + 4 + 4,
                // which sums to 20cm.
                tableEL.Borders.Width = 0.1;
                tableEL.Borders.Left.Width = 0.1;
                tableEL.Borders.Right.Width = 0.1;

                tableEL.Rows.LeftIndent = 0;

              


                Column colEl = tableEL.AddColumn("1.0cm");
                colEl.Format.Alignment = ParagraphAlignment.Left;


                colEl = tableEL.AddColumn("2.5cm");
                colEl.Format.Alignment = ParagraphAlignment.Left;

                colEl = tableEL.AddColumn("6.0cm");
                colEl.Format.Alignment = ParagraphAlignment.Left;

                colEl = tableEL.AddColumn("2.5cm");
                colEl.Format.Alignment = ParagraphAlignment.Right;

                colEl = tableEL.AddColumn("4.0cm");
                colEl.Format.Alignment = ParagraphAlignment.Right;

                colEl = tableEL.AddColumn("4.0cm");
                colEl.Format.Alignment = ParagraphAlignment.Right;

                Row rowEl = tableEL.AddRow();

                // HeadingFormat repeats this bold header row at the top of each page when the item
                // list runs past one page.
                rowEl.HeadingFormat = true;
                rowEl.Format.Alignment = ParagraphAlignment.Center;
                rowEl.Format.Font.Bold = true;

                rowEl.Cells[0].AddParagraph("RB");
                rowEl.Cells[1].AddParagraph("Šifra");
                rowEl.Cells[2].AddParagraph("Naziv");
                rowEl.Cells[3].AddParagraph("Količina");
                rowEl.Cells[4].AddParagraph("Cena sa PDV");
                rowEl.Cells[5].AddParagraph("Ukupno sa PDV");
                


                s = "select * from rnelmview where idRN = @idRN";

                command = new MySqlCommand(s, conn);
                command.Parameters.AddWithValue("@idRN", idRN);
                reader = command.ExecuteReader();


               
                int j = 0;
                // HasRows chooses between printing the real items with a total and printing an
                // empty numbered form.
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {

                        rowEl = tableEL.AddRow();
                        rowEl.Format.Font.Bold = false;

                        // The pre-increment numbers rows from 1.
                        rowEl.Cells[0].AddParagraph((++j).ToString());
                        rowEl.Cells[1].AddParagraph( reader["SifraArtikla"].ToString());
                        rowEl.Cells[2].AddParagraph(reader["naziv"].ToString());

                        double kol = toDouble(reader["kolicina"].ToString());
                        double cena = toDouble(reader["cena"].ToString());
                        double ukupno = toDouble(reader["ukupnoStavka"].ToString());
                        rowEl.Cells[3].AddParagraph(kol.ToString("N3"));
                        rowEl.Cells[4].AddParagraph(cena.ToString("N2"));
                        rowEl.Cells[5].AddParagraph(ukupno.ToString("N2"));
                        // The total adds the stored line totals rather than recomputing quantity
                        // times price. For example, lines of 100.00 and 250.50 give 350.50.
                        ukupnoNaloga += toDouble(reader["ukupnoStavka"].ToString());
                    }

                    rowEl = tableEL.AddRow();
                    // The label goes in the Naziv column and the amount in the last column; the
                    // other cells of this row stay empty.
                    rowEl.Cells[2].AddParagraph("Ukupno za nalog");
                    rowEl.Cells[5].AddParagraph(ukupnoNaloga.ToString("N2"));

                }
                else
                {
                    // With no items, j runs from 0 to 20, giving 20 blank rows numbered 1 through
                    // 20. Each cell still gets an empty paragraph.
                    while (j < 20)
                    {
                        rowEl = tableEL.AddRow();
                        rowEl.Format.Font.Bold = false;
                        rowEl.Cells[0].AddParagraph((++j).ToString());
                        rowEl.Cells[1].AddParagraph();
                        rowEl.Cells[2].AddParagraph();
                        rowEl.Cells[3].AddParagraph();
                        rowEl.Cells[4].AddParagraph();
                        rowEl.Cells[5].AddParagraph();
                    }


                }

                paragraph = sec.AddParagraph();
                paragraph.AddLineBreak();
                paragraph.AddLineBreak();



                paragraph.AddFormattedText("Svojim potpisom potvrđujemo da smo preuzeli navednu robu u količini i asortimanu. ");            

                paragraph = sec.AddParagraph();

                paragraph.Format.SpaceBefore = "2cm";

                // The run of non-breaking spaces separates the two signature lines, and no line
                // break can fall inside it.
                paragraph.AddFormattedText("Overa radnog naloga _______________" +
                    "\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0" + "Naručilac radova _________________");

                // Closes the item reader, which was opened in either branch.
                reader.Close();

                doc.UseCmykColor = true;


                // The first argument requests Unicode text, which the Serbian letters need.
                PdfDocumentRenderer pdf = new PdfDocumentRenderer(true);

                pdf.Document = doc;

                pdf.RenderDocument();

                // The path is plain concatenation, so tmpFolder must already end with a directory
                // separator.
                pdf.Save(variable.tmpFolder + fajl);

                


                // Passes the saved file's path to Process.Start to open the new PDF.
                System.Diagnostics.Process.Start(variable.tmpFolder + fajl);

                conn.Close();
            }
        }
    }
}
