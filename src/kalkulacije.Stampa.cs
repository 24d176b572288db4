/*
 * Builds and opens a landscape A4 PDF of the calculation whose id is in selectedRow, after the
 * user confirms a Yes/No prompt. The header row from kalkulacijeview supplies the title, supplier
 * and note lines. The item rows from stkalkulacijeview fill a 14-column table, while the loop sums
 * invoice value, discounts, margin, costs and tax base, and groups amounts by VAT rate in
 * pdvPoStopama. The header row is then read again for its stored totals, which sit beside the
 * loop's sums in the totals row. A VAT-by-rate table and a signature table follow, and the PDF is
 * saved to a tick-named file in variable.tmpFolder and opened; with no row chosen, only a warning
 * is shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;using Control = System.Windows.Forms.Control;


namespace serviceVehicle
{
    public partial class kalkulacije : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        private void printN_Click(object sender, EventArgs e)
        {
            // The prompt text and caption are reused by the no-selection branch, which overwrites
            // message before showing it.
            string message = "Da li želite štampu izabrane kalkulacije?";
            string caption = "Service 2024";
            // DateTime.Now.Ticks counts 100-nanosecond intervals, so two prints from the same
            // folder get different names unless they start within the same tick.
            string imefajla = DateTime.Now.Ticks.ToString() + ".pdf";
            // These four totals run across all item rows. Only fakUkupno, declared further down,
            // sits next to them as a loop total; the others hold the discount, margin, cost and
            // tax-base sums shown in the totals row.
            double Rabatukupno = 0;
            double Marzaukupno = 0;
            double Trosk_uk = 0;
            double Porosnovicaukupno = 0;
            // Rows are indexed by the integer VAT rate, so every rate must lie in 0 to 98 to fit.
            // Columns 0 to 4 are filled inside the item loop and read back by the VAT summary
            // loop.
            double[,] pdvPoStopama = new double[99, 5];
            // selectedRow is the id of the chosen calculation; 0 is treated as no selection and
            // leads to the warning branch.
            if (selectedRow != 0)
            {
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                MessageBoxIcon icon = MessageBoxIcon.Question;
                DialogResult result = MessageBox.Show(message, caption, buttons, icon);
                if (result == DialogResult.Yes)
                {
                    string tmp = variable.tmpFolder;
                    string fr = variable.firma;

                    string cmdText =
                        @"Select * from kalkulacijeview where id = @id";

                    // This connection and reader serve the header query first and then the item
                    // query, one reader at a time.
                    MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr);
                    conn.Open();
                    MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(cmdText, conn); // SQL izraz
                    cmd.Parameters.AddWithValue("@id", selectedRow);
                    MySql.Data.MySqlClient.MySqlDataReader rd = cmd.ExecuteReader();
                    // Only the first row is used, so the id is expected to match a header row; all
                    // title and supplier fields below read from this position.
                    rd.Read();

                    bool Naseljen_Broj = true;

                    if (Naseljen_Broj == true)
                    {
                        // The document model is built fully in memory here; nothing is laid out or
                        // written until RenderDocument and Save at the end.
                        MigraDocCore.DocumentObjectModel.Document doc = new MigraDocCore.DocumentObjectModel.Document();
                        doc.DefaultPageSetup.PageFormat = MigraDocCore.DocumentObjectModel.PageFormat.A4;
                        // The page is A4 landscape (29.7 cm wide) with 1 cm side margins, leaving
                        // 27.7 cm. The item table's column widths add up to 27.5 cm, so it just
                        // fits.
                        doc.DefaultPageSetup.Orientation = MigraDocCore.DocumentObjectModel.Orientation.Landscape;
                        doc.DefaultPageSetup.TopMargin = "1.5cm";
                        doc.DefaultPageSetup.LeftMargin = "1.0cm";
                        doc.DefaultPageSetup.RightMargin = "1.0cm";
                        doc.DefaultPageSetup.BottomMargin = "1.5cm";
                        doc.DefaultPageSetup.FooterDistance = "0.7cm";
                        // Add a section to the document
                        MigraDocCore.DocumentObjectModel.Section section = doc.AddSection();

                        // Add paragraph for page number
                        MigraDocCore.DocumentObjectModel.Paragraph paragraph = section.Footers.Primary.AddParagraph();

                        // The footer belongs to the section's primary footer, so it repeats on
                        // every page. The page number and page count fields are filled in at
                        // render time.
                        paragraph.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        paragraph.Format.Font.Size = 6;
                        string copyrite = "Power by service * http://servis-portal.example/auto-servis/ *";
                        copyrite = copyrite + "EMail:info@servis-portal.example  ";
                        paragraph.AddText(copyrite);
                        paragraph.AddLineBreak();
                        paragraph.AddText("Strana ");
                        paragraph.AddPageField();
                        paragraph.AddText(" od ");
                        paragraph.AddNumPagesField();
                        paragraph = section.AddParagraph();
                        paragraph.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Left;
                        paragraph.Format.Font.Size = 10;
                        paragraph.AddFormattedText(fr, MigraDocCore.DocumentObjectModel.TextFormat.Bold);
                        paragraph.AddLineBreak();
                        paragraph.Format.Font.Size = 8;
                        paragraph.AddFormattedText("Štampano ", MigraDocCore.DocumentObjectModel.TextFormat.Italic);
                        // The date field is evaluated when the PDF is rendered, so it shows the
                        // print time, not the calculation date.
                        paragraph.AddDateField("dd.MM.yyyy HH:mm");
                        paragraph = section.AddParagraph();
                        paragraph.Format.Font.Name = "Blogger Sans";
                        paragraph.Format.SpaceBefore = "0.4cm";
                        paragraph.Format.Font.Size = 12;
                        paragraph.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Center;
                        // The date comes back as text and is parsed by Convert.ToDateTime with the
                        // current culture, then reformatted as day.month.year for the title.
                        DateTime tmpDate = Convert.ToDateTime(rd["datumDok"].ToString());
                        paragraph.AddFormattedText("Kalkulacija broj " + rd["brojKCeo"].ToString() + " od " + tmpDate.ToString("dd.MM.yyyy"), MigraDocCore.DocumentObjectModel.TextFormat.Bold);
                        paragraph = section.AddParagraph();
                        paragraph.Format.Font.Name = "Blogger Sans";
                        paragraph.Format.Font.Size = 10;
                        paragraph.Format.SpaceBefore = "0.4cm";
                        paragraph.AddFormattedText("Dobavljač: " + rd["nazivfirme"].ToString() + " PIB: " + rd["pib"].ToString(), MigraDocCore.DocumentObjectModel.TextFormat.NotBold);
                        paragraph.AddLineBreak();
                        DateTime tmpDate1 = Convert.ToDateTime(rd["datumUlDok"].ToString());
                        // The incoming document number is concatenated without ToString, which
                        // gives the same text for non-null values.
                        paragraph.AddFormattedText("Otpremnica/Faktura broj: " + rd["brojUlDokumenta"] + " Datum Otpremnice/Fakture : " + tmpDate1.ToString("dd.MM.yyyy"), MigraDocCore.DocumentObjectModel.TextFormat.NotBold);
                        paragraph = section.AddParagraph();
                        paragraph.Format.Font.Size = 10;
                        paragraph.Format.SpaceBefore = "0.4cm";
                        paragraph.AddFormattedText("Napomena: " + rd["napomena"].ToString(), MigraDocCore.DocumentObjectModel.TextFormat.NotBold);
                        // Three line breaks leave vertical space between the note and the item
                        // table.
                        paragraph.AddLineBreak();
                        paragraph.AddLineBreak();
                        paragraph.AddLineBreak();
                        // Create a table
                        MigraDocCore.DocumentObjectModel.Tables.Table table = section.AddTable();
                        table.Style = "Table";
                        table.Format.Font.Name = "Blogger Sans";
                        table.Format.Font.Size = 9;
                        table.Borders.Width = 0.1;
                        table.Borders.Left.Width = 0.1;
                        table.Borders.Right.Width = 0.1;
                        table.Rows.LeftIndent = 0;
                        // Before you can add a row, you must define the columns
                        MigraDocCore.DocumentObjectModel.Tables.Column column = table.AddColumn("0.7cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Left; 
                        column = table.AddColumn("2cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Left;
                        column = table.AddColumn("4.0cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Left;
                        column = table.AddColumn("1.1cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        column = table.AddColumn("2.0cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        column = table.AddColumn("2cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        column = table.AddColumn("1.7cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        column = table.AddColumn("2.0cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        column = table.AddColumn("2.0cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        column = table.AddColumn("2.0cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        column = table.AddColumn("2.0cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        column = table.AddColumn("2.0cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        column = table.AddColumn("2.0cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        column = table.AddColumn("2.0cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;

                        // Create the header of the table

                        MigraDocCore.DocumentObjectModel.Tables.Row row;

                        row = table.AddRow();
                        // HeadingFormat marks both header rows as table headings, so MigraDoc
                        // repeats them at the top of each page the table spans.
                        row.HeadingFormat = true;
                        row.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Center;
                        row.Format.Font.Bold = true;
                        row.Cells[0].AddParagraph("RB");
                        row.Cells[1].AddParagraph("ID/Šifra");
                        row.Cells[2].AddParagraph("Naziv artikla");
                        row.Cells[3].AddParagraph("% PDV");
                        row.Cells[4].AddParagraph("Količina");
                        row.Cells[5].AddParagraph("Fak Cena bez PDV");
                        row.Cells[6].AddParagraph("Rabati");
                        row.Cells[7].AddParagraph("Pred. PDV");
                        row.Cells[8].AddParagraph("RUC");
                        row.Cells[9].AddParagraph("Man. Troš.");
                        row.Cells[10].AddParagraph("Por. Osn.");
                        row.Cells[11].AddParagraph("Obrač. PDV");
                        row.Cells[12].AddParagraph("MP Cena");
                        row.Cells[13].AddParagraph("MP Vrednost");
                        // The second heading row only numbers the columns 1 to 14.
                        row = table.AddRow();
                        row.HeadingFormat = true;
                        row.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Center;
                        row.Format.Font.Bold = true;
                        row.Cells[0].AddParagraph("1.");
                        row.Cells[1].AddParagraph("2.");
                        row.Cells[2].AddParagraph("3.");
                        row.Cells[3].AddParagraph("4.");
                        row.Cells[4].AddParagraph("5.");
                        row.Cells[5].AddParagraph("6.");
                        row.Cells[6].AddParagraph("7.");
                        row.Cells[7].AddParagraph("8.");
                        row.Cells[8].AddParagraph("9.");
                        row.Cells[9].AddParagraph("10.");
                        row.Cells[10].AddParagraph("11.");
                        row.Cells[11].AddParagraph("12.");
                        row.Cells[12].AddParagraph("13.");
                        row.Cells[13].AddParagraph("14.");

                        // The items are selected by idKalkulacije, the same selectedRow used for
                        // the header.
                        cmdText = @"Select * from stkalkulacijeview where idKalkulacije = @id";
                        cmd = new MySql.Data.MySqlClient.MySqlCommand(cmdText, conn);
                        cmd.Parameters.AddWithValue("@id", selectedRow);

                        // The header reader must be closed before ExecuteReader on the same
                        // connection, because a MySQL connection allows only one open reader at a
                        // time.
                        rd.Close();
                        rd = cmd.ExecuteReader();
                        // i numbers the printed rows from 1. It is reset and reused later as the
                        // VAT-rate slot index.
                        int i = 0;
                        double ruc;
                        double ucena = 0;
                        double rab4 = 2;
                        double rab3 = 0;
                        double rab2 = 0;
                        double fakUkupno = 0;

                        // Each numeric cell stacks up to three paragraphs: the per-unit value, a
                        // blank line, then the value times quantity (column 5 of the reader). The
                        // columns differ in which of these they show.
                        while (rd.Read())
                        {
                            i = i + 1;
                            row = table.AddRow();
                            row.Format.Font.Bold = false;
                            row.Cells[0].AddParagraph(Convert.ToString(i));
                            row.Cells[1].AddParagraph(rd["sifraArtikla"].ToString());
                            row.Cells[2].AddParagraph(rd["naziv"].ToString());
                            row.Cells[3].AddParagraph(rd["procenatPoreza"].ToString()); //pdv
                            // Quantity is shown to three decimals, for example 2.5 as 2.500.
                            row.Cells[4].AddParagraph(Math.Round(rd.GetDouble(5), 3).ToString("0.000"));
                            row.Cells[5].AddParagraph(Math.Round(rd.GetDouble(6), 3).ToString("0.000"));
                            row.Cells[5].AddParagraph("");
                            row.Cells[5].AddParagraph(Math.Round(rd.GetDouble(6) * rd.GetDouble(5), 2).ToString("0.00"));
                            // fakUkupno adds each line's invoice value already rounded to cents,
                            // so the total matches the sum of the printed line values.
                            fakUkupno = fakUkupno + Math.Round(rd.GetDouble(6) * rd.GetDouble(5), 2);
                            // The three discount percentages are printed from the named columns;
                            // the arithmetic below reads them by position, as columns 11, 12 and
                            // 13.
                            row.Cells[6].AddParagraph(rd["rabat1"].ToString() + "%");
                            row.Cells[6].AddParagraph(rd["rabat2"].ToString() + "%");
                            row.Cells[6].AddParagraph(rd["rabat3"].ToString() + "%");
                            // Reset per item to the invoice price so the discount chain starts
                            // fresh. A first discount that cannot be read then leaves the price
                            // undiscounted, not 0.
                            ucena = rd.GetDouble(6);
                            // Each discount multiplies the running price by (1 - percent/100). For
                            // example, a price of 100 with discounts of 10, 5 and 0 gives 100 *
                            // 0.9 = 90, then 90 * 0.95 = 85.5, then 85.5 * 1 = 85.5. If a column
                            // can't be read as a double, its catch leaves ucena as the previous
                            // step left it, which is the same as a 0% discount.
                            try
                            {
                                rab2 = 1 - rd.GetDouble(11) / 100;
                                ucena = rd.GetDouble(6) * rab2;
                            }
                            catch
                            {

                            }
                            // The second discount compounds on the price after the first, not on
                            // the original price.
                            try
                            {
                                rab3 = 1 - rd.GetDouble(12) / 100;
                                ucena = ucena * rab3;
                            }
                            catch
                            {

                            }
                            try
                            {
                                rab4 = 1 - rd.GetDouble(13) / 100;
                                ucena = ucena * rab4;
                            }
                            catch
                            {

                            }
                            // The discount amount per line is (invoice price - net price) times
                            // quantity, and it stays unrounded. With the 100 to 85.5 example and a
                            // quantity of 2, it adds 29.
                            Rabatukupno = Rabatukupno + (rd.GetDouble(6) - ucena) * rd.GetDouble(5);
                            // Input VAT per unit comes from column 7. Its line value is also the
                            // basis for slot 2 of the VAT summary below.
                            row.Cells[7].AddParagraph(Math.Round(rd.GetDouble(7), 2).ToString("0.00"));
                            row.Cells[7].AddParagraph("");
                            row.Cells[7].AddParagraph(Math.Round(rd.GetDouble(7) * rd.GetDouble(5), 2).ToString("0.00"));

                            // Markup percent is the tax base less the per-unit cost over the
                            // discounted net price, as the form shows it. For example, a base of 124,
                            // a cost of 4 and a net of 100 give ((124 - 4) / 100 - 1) * 100 = 20%. It
                            // is rounded to variable._zaokruzenje decimals.
                            ruc = Math.Round(((rd.GetDouble(14) - rd.GetDouble(9)) / ucena - 1) * 100, variable._zaokruzenje);
                            // The percent is printed first; ruc is then reused for the per-unit
                            // margin amount.
                            row.Cells[8].AddParagraph(ruc.ToString("0.00") + "%");

                            // The margin amount is the tax base less the net price less the
                            // per-unit cost. For example, 124 - 100 - 4 = 20 per unit, and with a
                            // quantity of 3 the line shows 60.
                            ruc = rd.GetDouble(14) - ucena - rd.GetDouble(9);
                            row.Cells[8].AddParagraph(Math.Round(ruc, 2).ToString());
                            row.Cells[8].AddParagraph(Math.Round(ruc * rd.GetDouble(5), 2).ToString());

                            // Marzaukupno adds the unrounded line margin, so the printed total can
                            // differ by a cent from the sum of the rounded line values.
                            Marzaukupno = Marzaukupno + ruc * rd.GetDouble(5);
                            // Column 10 is printed as the per-unit cost ("Man. Troš."). The margin
                            // above subtracts column 9 instead.
                            row.Cells[9].AddParagraph(Math.Round(rd.GetDouble(10), 2).ToString("0.00"));
                            row.Cells[9].AddParagraph("");
                            row.Cells[9].AddParagraph(Math.Round(rd.GetDouble(10) * rd.GetDouble(5), 2).ToString("0.00"));
                            // The cost total, like the invoice and tax-base totals, adds values
                            // already rounded to cents.
                            Trosk_uk = Trosk_uk + Math.Round(rd.GetDouble(10) * rd.GetDouble(5), 2);

                            row.Cells[10].AddParagraph(Math.Round(rd.GetDouble(14), 2).ToString("0.00"));
                            row.Cells[10].AddParagraph("");
                            row.Cells[10].AddParagraph(Math.Round(rd.GetDouble(14) * rd.GetDouble(5), 2).ToString("0.00"));
                            Porosnovicaukupno = Porosnovicaukupno + Math.Round(rd.GetDouble(14) * rd.GetDouble(5), 2);

                            row.Cells[11].AddParagraph(Math.Round(rd.GetDouble(15), 2).ToString("0.00"));
                            row.Cells[11].AddParagraph("");
                            row.Cells[11].AddParagraph(Math.Round(rd.GetDouble(15) * rd.GetDouble(5), 2).ToString("0.00"));
                            // The retail price and retail value are printed as single values,
                            // without the three-line stacking.
                            row.Cells[12].AddParagraph(Math.Round(rd.GetDouble(16), 2).ToString("0.00"));
                            row.Cells[13].AddParagraph(Math.Round(rd.GetDouble(17), 2).ToString("0.00"));

                            // The VAT summary is indexed by the integer VAT rate. Slot 0 holds the
                            // rate itself (0 for a 0% line, so that slot is told used by its net value). Columns 1
                            // to 4 accumulate net value, input VAT, tax base and computed VAT
                            // across all items with that rate.
                            pdvPoStopama[rd.GetInt32(3), 0] = rd.GetInt32(3);
                            // Slot 1 collects the discounted net value (net price times quantity).
                            // It is added unrounded and rounded only when printed.
                            pdvPoStopama[rd.GetInt32(3), 1] = pdvPoStopama[rd.GetInt32(3), 1] + ((ucena * rd.GetDouble(5)));
                            pdvPoStopama[rd.GetInt32(3), 2] = pdvPoStopama[rd.GetInt32(3), 2] + rd.GetDouble(7) * rd.GetDouble(5);
                            pdvPoStopama[rd.GetInt32(3), 3] = pdvPoStopama[rd.GetInt32(3), 3] + rd.GetDouble(14) * rd.GetDouble(5);
                            pdvPoStopama[rd.GetInt32(3), 4] = pdvPoStopama[rd.GetInt32(3), 4] + rd.GetDouble(15) * rd.GetDouble(5);
                        }

                        // The header row is read again here because its totals (columns 8, 9, 11
                        // and 12) are needed after the item reader has been consumed. The first
                        // connection (and its reader) is closed before conn takes the new one.
                        cmdText = @"Select * from kalkulacijeview where id = @id";
                        // The header query runs on a new connection and is read once more for the
                        // stored totals used in the totals row.
                        conn.Close();
                        conn = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr);
                        conn.Open();
                        cmd = new MySql.Data.MySqlClient.MySqlCommand(cmdText, conn); // SQL izraz
                        cmd.Parameters.AddWithValue("@id", selectedRow);
                        rd.Close();
                        rd = cmd.ExecuteReader();
                        // As with the first read, only the first header row is used; the header
                        // columns 8, 9, 11 and 12 below read from it.
                        rd.Read();

                        // The totals row fills only the columns that have a total. Column 5 stacks
                        // invoice amount, discount, net goods and a grand total, and columns 0, 3,
                        // 4, 6 and 12 stay empty.
                        row = table.AddRow();
                        row.Format.Font.Bold = false;
                        row.Cells[1].AddParagraph("Ukupno");
                        row.Cells[2].AddParagraph("Fakturni iznos");
                        row.Cells[2].AddParagraph("Rabat");
                        row.Cells[2].AddParagraph("Neto roba ");
                        row.Cells[2].AddParagraph("Ukupno");

                        row.Cells[5].AddParagraph(fakUkupno.ToString("0.00"));
                        row.Cells[5].AddParagraph((Rabatukupno).ToString("0.00"));
                        // Net goods is the invoice total less the discount total. For example, 500
                        // - 50 = 450.
                        row.Cells[5].AddParagraph((fakUkupno- Rabatukupno).ToString("0.00"));
                        // The grand total adds the header's column 8 to net goods. For example,
                        // net goods of 450 and a column 8 value of 90 print 540.00.
                        row.Cells[5].AddParagraph(Math.Round(rd.GetDouble(8) + (fakUkupno - Rabatukupno), 2).ToString("0.00"));

                        row.Cells[7].AddParagraph(Math.Round(rd.GetDouble(9), 2).ToString("0.00"));
                        // The margin, cost and tax-base totals come from the item loop, while
                        // input VAT, computed VAT and retail value come from the stored header
                        // row.
                        row.Cells[8].AddParagraph(Marzaukupno.ToString("0.00"));
                        row.Cells[9].AddParagraph(Trosk_uk.ToString("0.00"));
                        row.Cells[10].AddParagraph(Porosnovicaukupno.ToString("0.00"));
                        row.Cells[11].AddParagraph(Math.Round(rd.GetDouble(11), 2).ToString("0.00"));
                        row.Cells[13].AddParagraph(Math.Round(rd.GetDouble(12), 2).ToString("0.00"));
                        // This paragraph sits between the item table and the VAT table as spacing.
                        paragraph = section.AddParagraph();
                        paragraph.Format.Font.Size = 10;
                        paragraph.Format.SpaceBefore = "0.4cm";

                        // Create a table for footer
                        MigraDocCore.DocumentObjectModel.Tables.Table table1 = section.AddTable();
                        table1.Style = "footer";
                        table1.Format.Font.Name = "Blogger Sans";
                        table1.Format.Font.Size = 9;
                        table1.Borders.Width = 0.1;
                        table1.Borders.Left.Width = 0.1;
                        table1.Borders.Right.Width = 0.1;
                        table1.Rows.LeftIndent = 0;
                        // Before you can add a row, you must define the columns

                        column = table1.AddColumn("1.5cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        column = table1.AddColumn("3cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        column = table1.AddColumn("3cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        column = table1.AddColumn("3.0cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        column = table1.AddColumn("3cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;

                        row = table1.AddRow();
                        row.HeadingFormat = true;
                        row.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        row.Format.Font.Bold = false;
                        row.Cells[0].AddParagraph("% Por");
                        row.Cells[1].AddParagraph("Pr PDV Osnovica");
                        row.Cells[2].AddParagraph("Pr PDV Iznos");
                        row.Cells[3].AddParagraph("Uk PDV Osnovica");
                        row.Cells[4].AddParagraph("Uk PDV Izn");
                        // These grand totals add the rounded per-rate values, so the Ukupno row
                        // equals the sum of the printed rows. For example, 10.004 and 5.004 print
                        // as 10.00 and 5.00 and total 15.00, not 15.01.
                        double ukpor_os = 0;
                        double ukpor_izn = 0;
                        double ukpor_obr_os = 0;
                        double ukpor_obr_izn = 0;
                        i = 0;
                        // Scans every slot, so summary rows come out in ascending rate order. Only
                        // slots that hold a rate above zero or a net value (a 0% line) get a row.
                        while (i < 99)
                        {
                            // A slot with rate 0 is still printed when its net value is nonzero,
                            // so a 0% line shows, while untouched slots with all zeros are
                            // skipped.
                            if (pdvPoStopama[i, 0] > 0 || pdvPoStopama[i, 1] != 0)
                            {
                                // If building a rate row fails, the catch skips the rest of that
                                // row, including its share of the totals, and the loop moves on to
                                // the next slot.
                                try
                                {
                                    row = table1.AddRow();
                                    row.Cells[0].AddParagraph(pdvPoStopama[i, 0].ToString() + "%");
                                    // Here Math.Round(...).ToString() uses the default format, so
                                    // whole amounts print without decimals (15 rather than 15.00),
                                    // unlike the item table's "0.00".
                                    row.Cells[1].AddParagraph(Math.Round(pdvPoStopama[i, 1], 2).ToString());
                                    row.Cells[2].AddParagraph(Math.Round(pdvPoStopama[i, 2], 2).ToString());
                                    row.Cells[3].AddParagraph(Math.Round(pdvPoStopama[i, 3], 2).ToString());
                                    row.Cells[4].AddParagraph(Math.Round(pdvPoStopama[i, 4], 2).ToString());
                                    ukpor_os += Math.Round(pdvPoStopama[i, 1], 2);
                                    ukpor_izn += Math.Round(pdvPoStopama[i, 2], 2);
                                    ukpor_obr_os += Math.Round(pdvPoStopama[i, 3], 2);
                                    ukpor_obr_izn += Math.Round(pdvPoStopama[i, 4], 2);
                                }
                                catch
                                {

                                }
                            }
                            i++;
                        }
                        // The closing row shows the four sums built in the loop above.
                        row = table1.AddRow();
                        row.Cells[0].AddParagraph("Ukupno: ");
                        row.Cells[1].AddParagraph(ukpor_os.ToString());
                        row.Cells[2].AddParagraph(ukpor_izn.ToString());
                        row.Cells[3].AddParagraph(ukpor_obr_os.ToString());
                        row.Cells[4].AddParagraph(ukpor_obr_izn.ToString());

                        // paragraph still refers to the spacer added before table1, so this break
                        // is added above the VAT table, not below it.
                        paragraph.AddLineBreak();

                        // This new spacer goes after the VAT table, ahead of the signature table.
                        paragraph = section.AddParagraph();
                        paragraph.Format.Font.Size = 10;
                        paragraph.Format.SpaceBefore = "0.4cm";

                        // Create a table for signatures
                        MigraDocCore.DocumentObjectModel.Tables.Table table2 = section.AddTable();
                        table2.Style = "footer";
                        table2.Format.Font.Size = 9;
                        table2.Format.Font.Name = "Blogger Sans";
                        // Zero border widths leave the signature block without lines, except for
                        // the underscores typed into the cells.
                        table2.Borders.Width = 0;
                        table2.Borders.Left.Width = 0;
                        table2.Borders.Right.Width = 0;
                        table2.Rows.LeftIndent = 0;
                        // Before you can add a row, you must define the columns

                        column = table2.AddColumn("6.5cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        column = table2.AddColumn("6.5cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        column = table2.AddColumn("6.5cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;
                        column = table2.AddColumn("6.5cm");
                        column.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Right;

                        row = table2.AddRow();
                        row.HeadingFormat = true;
                        row.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Center;
                        row.Format.Font.Bold = false;
                        row.Cells[0].AddParagraph("Uradio");
                        row.Cells[1].AddParagraph("Robu naručio");
                        row.Cells[2].AddParagraph("Robu primio");
                        row.Cells[3].AddParagraph("Odgovorno lice");
                        // Each underscore row gives a blank line under its caption for a
                        // handwritten signature.
                        row = table2.AddRow();
                        row.Cells[0].AddParagraph("________________________");
                        row.Cells[1].AddParagraph("________________________");
                        row.Cells[2].AddParagraph("________________________");
                        row.Cells[3].AddParagraph("________________________");

                        doc.UseCmykColor = true;

                        // Passing true makes the renderer write Unicode text, which the Serbian
                        // letters such as š, č and ž need in the PDF.
                        MigraDocCore.Rendering.PdfDocumentRenderer pdfRenderer = new MigraDocCore.Rendering.PdfDocumentRenderer(true);
                        // Associate the MigraDoc document with a renderer
                        pdfRenderer.Document = doc;

                        // Layout and render document to PDF
                        pdfRenderer.RenderDocument();

                        // The folder and file name are joined by plain concatenation, so
                        // variable.tmpFolder must end with a path separator.
                        pdfRenderer.Save(tmp + imefajla);
                        // The saved file is opened through Process.Start with its path.
                        System.Diagnostics.Process.Start(tmp + imefajla);
                        // This closes the second connection, which was left open while the PDF was
                        // built and saved.
                        conn.Close();
                    }
                    else
                    {
                        MessageBox.Show("Nisu popunjeni svi podaci da bi mogla da se odštampa kalkulacija", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // This branch runs when selectedRow is 0, before any database or document work,
                // and only shows the warning.
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Asterisk;
                message = "Morate označiti kalkulaciju koju želite da odštampate!";
                MessageBox.Show(message, caption, buttons, icon);
            }
        }
    }
}
