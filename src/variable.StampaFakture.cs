/*
 * Builds a PDF for one row of faktureview (an invoice, a specification or a pro-forma) and returns
 * the path of the file. printFak keeps one MySQL connection open and runs its queries in turn: the
 * document row, the tax-rate table, the line items and, when a work order is linked, that order.
 * Each reader is closed before the next query runs. MigraDocCore lays out the header, dates and
 * customer block, item table, totals, notes, debt message and signature table, plus an optional
 * QR-code page, and PdfSharpCore renders the result into tmpFolder. Three Yes/No message boxes ask
 * the user whether to include the vehicle, work-order and debt sections.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;
using MigraDocCore.Rendering;
using MySql.Data.MySqlClient;
using PdfSharpCore.Pdf;
using QRCoder;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Timers;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace serviceVehicle
{
    partial class variable
    {
        /// <summary>
        /// Returns the full path of the saved PDF whether or not it was opened. lPrint only
        /// controls whether Process.Start is called on the file. isEmail forces the header image
        /// and company line even when __printHeader is not "Y".
        /// </summary>
        public string printFak(string idFak, bool lPrint = true, bool isEmail = false)
        {
            // The file name is the current tick count, so each call writes a new file in tmpFolder
            // instead of overwriting an earlier one.
            string fajlName = DateTime.Now.Ticks.ToString() + ".pdf";
            string __sqlCmnd = "Select * from faktureview where id = @id";
            // The using block disposes the connection even if a query or the rendering throws, so
            // the explicit Close near the end is only the normal path.
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                conn.Open();
                MySqlCommand cmdSQL = new MySqlCommand(__sqlCmnd, conn);
                cmdSQL.Parameters.AddWithValue("@id", idFak);
                MySqlDataReader msSQLdr = null;
                msSQLdr = cmdSQL.ExecuteReader();
                // Only the first row is read, and the fields below are taken from it. id_rn and
                // idPP are copied into strings here because this reader is closed before the later
                // queries run.
                msSQLdr.Read();

                // The culture is used for the money columns and totals, so 1234.5 formatted with
                // "{0:N}" prints as 1.234,50.
                System.Globalization.CultureInfo serbianCulture = new System.Globalization.CultureInfo("sr-Latn-RS");
                double ukups = 0;
                string id_rn = msSQLdr["id_rn"].ToString();
                string idPP = msSQLdr["idPP"].ToString();
                MigraDocCore.DocumentObjectModel.Document doc_ = new MigraDocCore.DocumentObjectModel.Document();
                doc_.DefaultPageSetup.PageFormat = PageFormat.A4;
                doc_.DefaultPageSetup.Orientation = MigraDocCore.DocumentObjectModel.Orientation.Portrait;
                // 4.9cm is the top margin when no header is printed; the header branch below
                // lowers it to 1cm.
                doc_.DefaultPageSetup.TopMargin = "4.9cm";
                doc_.DefaultPageSetup.LeftMargin = "1.2cm";
                doc_.DefaultPageSetup.RightMargin = "1.2cm";
                doc_.DefaultPageSetup.BottomMargin = "1.5cm";
                doc_.DefaultPageSetup.FooterDistance = "0.5cm";

                Section sec_1 = doc_.AddSection();
                // The primary footer repeats on every page as "Strana X od Y". MigraDoc fills the
                // page and page-count fields at render time, and a second line of fixed text
                // follows.
                MigraDocCore.DocumentObjectModel.Paragraph paragraph_foot = sec_1.Footers.Primary.AddParagraph();
                paragraph_foot.Format.Font.Size = 7;
                paragraph_foot.AddText("Strana ");
                paragraph_foot.AddPageField();
                paragraph_foot.AddText(" od ");
                paragraph_foot.AddNumPagesField();
                paragraph_foot.AddLineBreak();
                string stampa_fus = string.Format("Power by billing.example * https://billing.example/ * EMail:info@billing.example ");
                paragraph_foot.AddText(stampa_fus);
                paragraph_foot.Format.Alignment = ParagraphAlignment.Center;

                //Header
                string __hd1 = firma;
                // A single line built from the class's company fields (name, address, place, PIB,
                // account, phone). It is printed under the header image only in the header branch
                // below.
                string __hd2 = firma + ", " + fAdresa + ",  " + fMesto + " PIB: " + pib + " tr: " + tRacun + " telefon: " + telefon;
                // With a header, the top margin shrinks to 1cm and header.jpg is loaded from the
                // current working directory. Running from another directory therefore changes
                // which file is looked up.
                if (__printHeader == "Y" || isEmail)
                {
                    doc_.DefaultPageSetup.TopMargin = "1cm";
                    Table tableHeder = sec_1.AddTable();
                    tableHeder.Format.Font.Name = "Blogger Sans";
                    tableHeder.Borders.Width = 0;
                    tableHeder.Borders.Left.Width = 0;
                    tableHeder.Borders.Right.Width = 0;
                    tableHeder.Rows.LeftIndent = 0;
                    tableHeder.Borders.Bottom.Width = 0;
                    Column columnHeder = tableHeder.AddColumn("20.0cm");
                    columnHeder.Format.Alignment = ParagraphAlignment.Center;
                    Row rowHeder = tableHeder.AddRow();
                    MigraDocCore.DocumentObjectModel.Shapes.Image img = rowHeder.Cells[0].Elements.AddImage(ImageSource.FromFile(Directory.GetCurrentDirectory() + "\\header.jpg"));
                    // A second, empty row is added under the image, which leaves a gap before the
                    // company line.
                    rowHeder = tableHeder.AddRow();
                }
                string __dok = "";
                string __dok1 = "";
                string __datum = "";
                // tipDok selects the title and the signature label. F and G get the issuer label
                // "Dokument izdao", and P gets the pro-forma wording. Any other value leaves both
                // strings empty, so the title is only the number and the signature column has no
                // label.
                if (msSQLdr["tipDok"].ToString() == "F")
                {
                    __dok = "Specifikacija za račun  ";
                    __dok1 = "Dokument  izdao";
                }
                else if (msSQLdr["tipDok"].ToString() == "G")
                {
                    __dok = "Specifikacija računa: ";
                    __dok1 = "Dokument  izdao";
                }
                else if (msSQLdr["tipDok"].ToString() == "P")
                {
                    __dok = "Predračun broj: ";
                    __dok1 = "Predračun izdao";
                }
                // brojDokumenta is kept because the payment sentence near the end always quotes
                // it, whatever the document type.
                string __broj = msSQLdr["brojDokumenta"].ToString();
                // The shown document number is brojFI; a pro-forma, which has none, shows its own
                // brojDokumenta, the number the payment reference near the end uses.
                __dok += (msSQLdr["tipDok"].ToString() == "P" ? __broj : msSQLdr["brojFI"].ToString()) + "\r\n";
                string __komentar = "";
                string __nap = msSQLdr["napomena"].ToString();
                DateTime __datumDok;
                // A date that is missing or does not parse leaves its line empty.
                try
                {
                    __datumDok = Convert.ToDateTime(msSQLdr["datumDok"].ToString());
                    __datum = __datumDok.ToString("dd.MM.yyyy");
                }
                catch
                {
                    __datum = "";
                }
                // __komentar collects the four dates, the place of issue and the responsible
                // person as separate lines. It later fills the left cell of the dates/customer
                // table.
                __komentar += "\r\nDatum dokumenta: " + __datum;

                try
                {
                    __datumDok = Convert.ToDateTime(msSQLdr["datumIzdavanja"].ToString());
                    __datum = __datumDok.ToString("dd.MM.yyyy");
                }
                catch
                {
                    __datum = "";
                }
                __komentar += "\r\nDatum izdavanja: " + __datum;

                try
                {
                    __datumDok = Convert.ToDateTime(msSQLdr["datumPrometa"].ToString());
                    __datum = __datumDok.ToString("dd.MM.yyyy");
                }
                catch
                {
                    __datum = "";
                }
                __komentar += "\r\nDatum prometa: " + __datum;
                try
                {
                    __datumDok = Convert.ToDateTime(msSQLdr["datumValute"].ToString());
                    __datum = __datumDok.ToString("dd.MM.yyyy");
                }
                catch
                {
                    __datum = "";
                }
                __komentar += "\r\nDatum valute: " + __datum;
                __komentar += "\r\nMesto izdavanja: " + msSQLdr["mestoIzdavanja"].ToString();
                __komentar += "\r\nOdgovorno lice: " + __OdgovornoLice;
                // Same condition as the header image: the bold company line is printed only
                // together with the image.
                if (__printHeader == "Y" || isEmail)
                {
                    paragraph_foot = sec_1.AddParagraph();
                    paragraph_foot.Format.Font.Name = "Blogger Sans";
                    paragraph_foot.Format.Font.Size = fonSizePrn - 1;
                    paragraph_foot.Format.Font.Bold = true;
                    paragraph_foot.Format.SpaceBefore = "0.0cm";
                    paragraph_foot.AddFormattedText(__hd2);
                }
                  // The title paragraph holding the document kind and number is always printed,
                  // two points larger than the base print size.
                  paragraph_foot = sec_1.AddParagraph();
                paragraph_foot.Format.Font.Name = "Blogger Sans";
                paragraph_foot.Format.Font.Size = fonSizePrn + 2;
                paragraph_foot.Format.Font.Bold = true;
                paragraph_foot.Format.SpaceBefore = "0.2cm";
                paragraph_foot.AddFormattedText(__dok);
               
                // Create the item table
                Table table_ = sec_1.AddTable();
                table_.Format.Font.Name = "Blogger Sans";
                table_.Borders.Width = 0;
                table_.Borders.Left.Width = 0;
                table_.Borders.Right.Width = 0;
                table_.Rows.LeftIndent = 0;
                table_.Borders.Bottom.Width = 0;


                Column column_ = table_.AddColumn("9.0cm");
                column_.Format.Alignment = ParagraphAlignment.Left;
                column_ = table_.AddColumn("9cm");
                column_.Format.Alignment = ParagraphAlignment.Left;

                paragraph_foot = sec_1.AddParagraph();
                paragraph_foot.Format.SpaceBefore = "0.2cm";

                //Komitent
                string __bl = "\r\nKomintent: " + msSQLdr["nazivfirme"].ToString();
                __bl += "\r\nPIB: " + msSQLdr["pib"].ToString() + " MB: " + msSQLdr["maticniBroj"].ToString();
                __bl += "\r\n" + msSQLdr["adresa"].ToString();
                __bl += "\r\n" + msSQLdr["PTT"].ToString() + " " + msSQLdr["NazivMesta"].ToString();

                __bl += "\r\n \r\n";

                // Create the item table
                Table table_1 = sec_1.AddTable();
                // Dates on the left at 9cm and customer on the right at 10cm. The customer column
                // gets a 1cm left padding that separates its text from the dates.
                table_1.Style = "Table";
                table_1.Format.Font.Size = fonSizePrn - 1;
                table_1.Format.Font.Name = "Blogger Sans";
                table_1.Borders.Width = 0;
                table_1.Rows.LeftIndent = 0;

                // Before you can add a row, you must define the columns
                column_ = table_1.AddColumn("9.0cm");
                column_.Format.Alignment = ParagraphAlignment.Left;

                column_ = table_1.AddColumn("10.0cm");
                column_.Format.Alignment = ParagraphAlignment.Left;

                column_.LeftPadding = "1.0cm";

                Row row_ = table_1.AddRow();
                row_.Format.Font.Name = "Blogger Sans";
                row_.Format.Font.Size = fonSizePrn + 1;
                row_.Cells[0].AddParagraph(__komentar);

                // Only the customer cell gets thin top and bottom rules. The date cell and the
                // table as a whole have zero-width borders.
                Border border = row_.Cells[1].Borders.Top;
                border.Width = 0.2;
                border.Color = Colors.Black;
                border.Style = MigraDocCore.DocumentObjectModel.BorderStyle.Single;
                border = row_.Cells[1].Borders.Bottom;
                border.Width = 0.2;
                border.Color = Colors.Black;
                border.Style = MigraDocCore.DocumentObjectModel.BorderStyle.Single;

                row_.Cells[1].AddParagraph(__bl);

                var par = sec_1.AddParagraph();
                par.Format.Font.Name = "Blogger Sans";
                par.Format.Font.Size = fonSizePrn;
                // The vehicle question must come before the reader is closed below, because the
                // registration, make, type, driver, engine and chassis numbers are read from the
                // still-open document row.
                if (DialogResult.Yes == MessageBox.Show("Odštampati registraciju vozila?", "Service 2024", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    par.Format.SpaceBefore = "0.2cm";
                    string vozilo = "Registracija vozila: " + msSQLdr["reg"].ToString() + " / " + msSQLdr["markaNaziv"].ToString()
                            + " - " + msSQLdr["tipNaziv"].ToString()
                            + " Vozač: " + msSQLdr["vozac"].ToString();

                    vozilo += "\r\nBroj motora: " + msSQLdr["brojMotora"].ToString() + " / Broj šasije: " + msSQLdr["brojSasije"].ToString();
                    par.AddFormattedText(vozilo);

                }

                // The provider allows one open reader per connection, so this reader has to be
                // closed before the tax-rate query executes.
                msSQLdr.Close();
                // Artikli
                par = sec_1.AddParagraph();
                par.AddLineBreak();
                par.AddLineBreak();

                // Create the item table
                Table artikli_ = sec_1.AddTable();
                artikli_.Style = "Table";
                artikli_.Format.Font.Size = fonSizePrn - 1;
                artikli_.Format.Font.Name = "Blogger Sans";
                table_1.Borders.Color = Colors.Black;
                artikli_.Borders.Width = 0.2;
                artikli_.Borders.Left.Width = 0.2;
                artikli_.Borders.Right.Width = 0.2;
                artikli_.Rows.LeftIndent = 0;

                // Before you can add a row, you must define the columns. RB,šifra,naziv,JM,količina,cena,rabat,ukupno,ukupnostavka
                Column coluArtikli = artikli_.AddColumn("0.8cm");
                coluArtikli.Format.Alignment = ParagraphAlignment.Left;
                coluArtikli = artikli_.AddColumn("1.0cm");
                coluArtikli.Format.Alignment = ParagraphAlignment.Left;
                coluArtikli = artikli_.AddColumn("6.5cm");
                coluArtikli.Format.Alignment = ParagraphAlignment.Left;
                coluArtikli = artikli_.AddColumn("1.0cm");
                coluArtikli.Format.Alignment = ParagraphAlignment.Left;
                coluArtikli = artikli_.AddColumn("1.5cm");
                coluArtikli.Format.Alignment = ParagraphAlignment.Right;
                coluArtikli = artikli_.AddColumn("2.0cm");
                coluArtikli.Format.Alignment = ParagraphAlignment.Right;
                coluArtikli = artikli_.AddColumn("0.8cm");
                coluArtikli.Format.Alignment = ParagraphAlignment.Right;
                coluArtikli = artikli_.AddColumn("3.0cm");
                coluArtikli.Format.Alignment = ParagraphAlignment.Right;
                coluArtikli = artikli_.AddColumn("2.5cm");
                coluArtikli.Format.Alignment = ParagraphAlignment.Right;

                row_ = artikli_.AddRow();
                // HeadingFormat makes MigraDoc repeat this header row at the top of each page when
                // the item table breaks across pages.
                row_.HeadingFormat = true;
                row_.Format.Alignment = ParagraphAlignment.Center;
                row_.Format.Font.Bold = true;
                row_.Cells[0].AddParagraph("RB");
                row_.Cells[1].AddParagraph("Šifra");
                row_.Cells[2].AddParagraph("Naziv");
                row_.Cells[3].AddParagraph("JM");
                row_.Cells[4].AddParagraph("Količina");
                row_.Cells[5].AddParagraph("Cena");
                row_.Cells[6].AddParagraph("Rab.");
                row_.Cells[7].AddParagraph("Ukupno");
                row_.Cells[8].AddParagraph("Ukupno stavka");

                // Load poreskestope array - stopa, osn, iznos stope 

                __sqlCmnd = "select * from poreskestope ";
                cmdSQL = new MySqlCommand(__sqlCmnd, conn);
                msSQLdr = cmdSQL.ExecuteReader();
                // Rows of poreskaStopa are indexed by the tax-rate id from column 0 of
                // poreskestope, so ids must fall between 0 and 9. Column 0 of the array holds the
                // rate from table column 2, or -1 when t_allowed is not "Y". Columns 1 and 2
                // accumulate the taxable base and the tax per rate in the item loop.
                double[,] poreskaStopa = new double[10, 3];
                while (msSQLdr.Read())
                {
                    if (msSQLdr["t_allowed"].ToString() == "Y")
                    {
                        // GetInt32 reads by position, so this depends on the column order returned
                        // by "select *" on poreskestope, not on column names.
                        poreskaStopa[msSQLdr.GetInt32(0), 0] = msSQLdr.GetInt32(2);
                    }
                    else
                    {
                        poreskaStopa[msSQLdr.GetInt32(0), 0] = -1;
                    }
                }
                msSQLdr.Close();


                // Lista artikala
                __sqlCmnd = "select * from fakturestavke where idFakture = @idFak";
                cmdSQL = new MySqlCommand(__sqlCmnd, conn);
                cmdSQL.Parameters.AddWithValue("@idFak", idFak);
                msSQLdr = cmdSQL.ExecuteReader();
                int brStavke = 0;
                double ukRabat = 0;
                double rabat = 0;
                double ukRoba = 0;
                double ukUsluga = 0;

                // With no items the table keeps only its header row, and every total below stays
                // 0, so the summary prints 0,00рсд.
                if (msSQLdr.HasRows)
                {
                    while (msSQLdr.Read())
                    {
                        row_ = artikli_.AddRow();
                        row_.Format.Font.Bold = false;
                        // Numbering starts at 1 and follows the order in which the query returns
                        // the rows.
                        row_.Cells[0].AddParagraph((++brStavke).ToString());
                        row_.Cells[1].AddParagraph(msSQLdr["SifraArtikla"].ToString());
                        row_.Cells[2].AddParagraph(msSQLdr["naziv"].ToString());
                        row_.Cells[3].AddParagraph(msSQLdr["jm"].ToString());
                        row_.Cells[4].AddParagraph(toDouble(msSQLdr["kolicina"].ToString()).ToString("0.000"));
                        // The unit price shown is the line total divided by the quantity. For
                        // example, ukupnoStavka 1200 with kolicina 2 gives 600.00. ukupnoStavka
                        // includes tax, since the base is computed below as ukupnoStavka minus
                        // ukupnoPDV.
                        double __cena = (toDouble(msSQLdr["ukupnoStavka"].ToString()) / toDouble(msSQLdr["kolicina"].ToString()));
                        row_.Cells[5].AddParagraph(__cena.ToString("0.00"));
                        row_.Cells[6].AddParagraph(msSQLdr["rabat"].ToString());

                        rabat = 0;
                        if (toDouble(msSQLdr["rabat"].ToString()) > 0)
                        {
                            // The discount amount is quantity × rabat% × cena. For example, 2 ×
                            // (10 / 100 × 500) = 100, which is added to ukRabat. Lines with a zero
                            // or negative rabat add nothing.
                            rabat = toDouble(msSQLdr["kolicina"].ToString()) * (toDouble(msSQLdr["rabat"].ToString()) / 100 * toDouble(msSQLdr["cena"].ToString()));
                            ukRabat += rabat;
                        }
                        // The "Ukupno" column shows the line's net total (without tax), in Serbian
                        // number format: dot for thousands and comma for decimals.
                        row_.Cells[7].AddParagraph(string.Format(serbianCulture, "{0:N}", toDouble(msSQLdr["ukupno"].ToString())));
                        // The last column is the tax-inclusive line total. For example, 1440
                        // prints as 1.440,00.
                        row_.Cells[8].AddParagraph(string.Format(serbianCulture, "{0:N}", toDouble(msSQLdr["ukupnoStavka"].ToString())));

                        ukups = ukups + toDouble(msSQLdr["ukupnoStavka"].ToString());

                        int __posStopa = Convert.ToInt32(toDouble(msSQLdr["idPoreskeStope"].ToString()));
                        // Base and tax are summed per rate. For example, a line with ukupnoStavka
                        // 1200 and ukupnoPDV 200 adds 1000 to column 1 and 200 to column 2 of that
                        // rate's row.
                        poreskaStopa[__posStopa, 1] += (toDouble(msSQLdr["ukupnoStavka"].ToString()) - toDouble(msSQLdr["ukupnoPDV"].ToString()));
                        poreskaStopa[__posStopa, 2] += toDouble(msSQLdr["ukupnoPDV"].ToString());
                        // Each line goes to exactly one of ukRoba or ukUsluga depending on the
                        // roba flag, so their sum equals ukups.
                        if (msSQLdr["roba"].ToString() == "Y")
                        {
                            ukRoba += toDouble(msSQLdr["ukupnoStavka"].ToString());
                        }
                        else
                        {
                            ukUsluga += toDouble(msSQLdr["ukupnoStavka"].ToString());
                        }


                    }
                }

                par = sec_1.AddParagraph();
                par.AddLineBreak();
                string __nap1 = "";
                

                //Saldo
                Table tableSaldo = sec_1.AddTable();
                tableSaldo.Format.Font.Name = "Blogger Sans";
                tableSaldo.Borders.Width = 0;
                tableSaldo.Borders.Left.Width = 0;
                tableSaldo.Borders.Right.Width = 0;
                tableSaldo.Rows.LeftIndent = 0;
                tableSaldo.Borders.Bottom.Width = 0;
                // Five columns: the first three (8cm, 2cm, 3cm) hold no text and push the labels
                // and amounts to the right edge. Labels go in column 3 and amounts in column 4.
                Column columnSaldo = tableSaldo.AddColumn("8.0cm");
                columnSaldo.Format.Alignment = ParagraphAlignment.Left;
                columnSaldo = tableSaldo.AddColumn("2cm");
                columnSaldo.Format.Alignment = ParagraphAlignment.Left;
                columnSaldo = tableSaldo.AddColumn("3cm");
                columnSaldo.Format.Alignment = ParagraphAlignment.Right;
                columnSaldo = tableSaldo.AddColumn("3cm");
                columnSaldo.Format.Alignment = ParagraphAlignment.Right;
                columnSaldo = tableSaldo.AddColumn("3cm");
                columnSaldo.Format.Alignment = ParagraphAlignment.Right;
                Row rowSaldo = tableSaldo.AddRow();
                rowSaldo.Cells[3].MergeRight = 1;
                rowSaldo.Format.Font.Bold = true;
                // The verification link is fetched here but used only at the end, where a result
                // longer than 10 characters adds a page with its QR code.
                string vlLink = verificationLinkInvoice(idFak);
                    // MergeRight = 1 spans the title cell across columns 3 and 4, so
                    // "Specifikacija prometa" sits above both labels and amounts.
                    rowSaldo.Cells[3].MergeRight = 1;
                    rowSaldo.Cells[3].AddParagraph("Specifikacija prometa");
                    rowSaldo.Format.Font.Bold = true;
               
                rowSaldo = tableSaldo.AddRow();
                rowSaldo.Format.Font.Bold = false;
                rowSaldo.Cells[3].AddParagraph("Roba");
                rowSaldo.Cells[4].AddParagraph(string.Format(serbianCulture, "{0:N}", ukRoba) + "рсд");
                rowSaldo = tableSaldo.AddRow();
                rowSaldo.Cells[3].AddParagraph("Usluga");
                rowSaldo.Cells[4].AddParagraph(string.Format(serbianCulture, "{0:N}", ukUsluga) + "рсд");
                rowSaldo = tableSaldo.AddRow();
                rowSaldo.Format.Font.Bold = true;
                rowSaldo.Cells[3].AddParagraph("Za uplatu");
                // The amount to pay is the goods total plus the services total. For example,
                // 1.000,00 and 440,00 give 1.440,00рсд.
                rowSaldo.Cells[4].AddParagraph(string.Format(serbianCulture, "{0:N}", ukRoba + ukUsluga) + "рсд");
                // The remark from the document row is printed only when it is not empty, after two
                // blank lines.
                if (__nap.Length > 0)
                {
                    __nap1 = "Napomena: " + __nap;

                    par = sec_1.AddParagraph();
                    par.AddLineBreak();
                    par.AddLineBreak();
                    par.AddFormattedText(__nap1);
                }

                par = sec_1.AddParagraph();

                // Intervencije

                msSQLdr.Close();
                // A work order is looked up only when id_rn converts to a number greater than 0.
                // Otherwise this block and its question are skipped, and par stays the paragraph
                // added just above.
                if (toInt(id_rn) > 0)
                {
                    __sqlCmnd = "select * from rn where id = @id";
                    cmdSQL = new MySqlCommand(__sqlCmnd, conn);
                    cmdSQL.Parameters.AddWithValue("@id", id_rn);
                    msSQLdr = cmdSQL.ExecuteReader();
                    msSQLdr.Read();
                    par.Format.SpaceBefore = "0.4cm";
                    string __mkv = msSQLdr["manifestacijaKvara"].ToString();
                    string __np = msSQLdr["napomena_prijem"].ToString();
                    string __oi = msSQLdr["opis"].ToString();
                    // An empty intake remark is shown as "NEMA" so that its label is never
                    // followed by nothing.
                    if (__np.Length == 0)
                        __np = "NEMA";
                    // The work-order fields are copied to strings first, so the reader is already
                    // closed while the user answers the question below.
                    msSQLdr.Close();
                    if (DialogResult.Yes == MessageBox.Show("Odštampati manifestaciju, napomenu i opis intervencije?", "Service 2024", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        par = sec_1.AddParagraph();
                        par.Format.Font.Name = "Blogger Sans";
                        par.AddFormattedText("Manifestacija kvara na prijemu: ", TextFormat.Bold);
                        par.AddFormattedText(__mkv, TextFormat.NotBold);
                        par = sec_1.AddParagraph();
                        par.Format.Font.Name = "Blogger Sans";
                        par.AddFormattedText("Posebna napomena na prijemu: ", TextFormat.Bold);
                        par.AddFormattedText(__np);
                        par = sec_1.AddParagraph();
                        par.Format.Font.Name = "Blogger Sans";
                        par.AddFormattedText("Opis intervencije: ", TextFormat.Bold);
                        par.AddFormattedText(__oi);
                        par = sec_1.AddParagraph();
                        // Two empty paragraphs are added, and par ends up on the second one. The
                        // payment and legal text below is then written into it after a blank line.
                        par = sec_1.AddParagraph();
                    }
                }

                
                par.Format.Font.Name = "Blogger Sans";

                // The payment reference uses brojDokumenta, while the title may show brojFI for F
                // and G documents.
                __nap1 = string.Format("Prilikom uplate pozvati se na broj {0}.", __broj);
                __nap1 += "\r\nSvojim potpisom potvrđujemo da smo preuzeli navednu robu u količini i asortimanu.";
                __nap1 += "\r\nZa svaki dan zakašnjenja kupac plaća kamatu po dogovoru ili bančinu kamatu ako nije drugačije ugovoreno.";
                __nap1 += "\r\nProdavac moze bez predhodne opomene utužiti potraživanje.Ovaj dokument ima važnost ugovora.";
                __nap1 += "\r\nU slučaju spora nadležan je Privredni sud u Kragujevcu.Reklamacija je moguća samo po prijemu robe.";
                // pdvBroj chooses between naming the company's VAT registration number and stating
                // that it is not a VAT payer.
                if (pdvBroj.Length > 0)
                {
                    __nap1 += string.Format("\r\n{0} je obveznik PDV-a evidentiran pod brojem {1}.", firma, pdvBroj);
                }
                else
                {
                    __nap1 += string.Format("\r\n{0} NIJE obveznik PDV-a.", firma);
                }

                par.AddFormattedText(__nap1);

                par = sec_1.AddParagraph();
                par.Format.SpaceBefore = "1cm";
                
                // dugovanje runs for the customer from idPP even when the user declines the
                // message. A negative result is a debt. Its absolute value is printed with "N2" in
                // the current culture, not serbianCulture.
                double __dug = dugovanje(idPP);
                string _msgDug = "";
                if (DialogResult.Yes == MessageBox.Show("Odštampati poruku o dugovanju?", "Service 2024", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // Zero and positive balances both get the thank-you sentence. Only a negative
                    // balance gets the reminder with the amount.
                    if (__dug < 0)
                    {
                        _msgDug = string.Format("Poštovani, podsećamo Vas da je sa datum fakturisanja Vaš dug prema nama {0}rsd. Molimo Vas da ga što pre izmirite.", Math.Abs(__dug).ToString("N2"));
                    }
                    else
                    {
                        _msgDug = "Hvala Vam što vaše obaveze prema nama izmirujete na vreme.";
                    }
                    par.Format.Font.Name = "Blogger Sans";
                    par.Format.Font.Bold = true;
                    par.AddFormattedText(_msgDug);
                }
                par = sec_1.AddParagraph();
                par.Format.SpaceBefore = "1cm";
                // Table
                Table table_3 = sec_1.AddTable();
                table_3.Format.Font.Name = "Blogger Sans";
                // The string "8" is turned into a unit by MigraDoc's implicit conversion, which
                // sets this table's font size.
                table_3.Format.Font.Size = "8";
                table_3.Borders.Width = 0;
                table_3.Borders.Left.Width = 0;
                table_3.Borders.Right.Width = 0;
                table_3.Rows.LeftIndent = 0;
                table_3.Borders.Bottom.Width = 0;

                // The three centered columns (5cm, 10cm, 5cm) hold the verification label, the
                // stamp mark "MP" and the issuer label from tipDok. The second row draws signature
                // lines under the outer two.
                Column column_table_3 = table_3.AddColumn("5.0cm");
                column_table_3.Format.Alignment = ParagraphAlignment.Center;

                column_table_3 = table_3.AddColumn("10cm");
                column_table_3.Format.Alignment = ParagraphAlignment.Center;

                column_table_3 = table_3.AddColumn("5cm");
                column_table_3.Format.Alignment = ParagraphAlignment.Center;

                Row row_table_3 = table_3.AddRow();
                row_table_3.Cells[0].AddParagraph("Overa dokumenta");
                row_table_3.Cells[1].AddParagraph("MP");
                row_table_3.Cells[2].AddParagraph(__dok1);

                row_table_3 = table_3.AddRow();
                row_table_3.Cells[0].AddParagraph("\r\n_______________");
                row_table_3.Cells[2].AddParagraph("\r\n_______________");
                msSQLdr.Close();
                // The QR code goes on its own page after a page break. The link is encoded at
                // error-correction level Q, with 20 pixels per module.
                if (vlLink.Length > 10)
                {
                    sec_1.AddPageBreak();
                    par = sec_1.AddParagraph();
                    par.Format.SpaceBefore = "1cm";
                    // link za proveru
                    using QRCodeGenerator qrGenerator = new QRCodeGenerator();
                    using QRCodeData qrCodeData = qrGenerator.CreateQrCode(vlLink, QRCodeGenerator.ECCLevel.Q);
                    using QRCode qrCode = new QRCode(qrCodeData);
                    using Bitmap qrCodeImage = qrCode.GetGraphic(20);
                    // The bitmap is saved as tmp.jpg in the current working directory and loaded
                    // back by path. Every call reuses that same file name.
                    qrCodeImage.Save("tmp.jpg");
                    par.AddFormattedText("Link za proveru validnosti računa");
                    par = sec_1.AddParagraph();
                    MigraDocCore.DocumentObjectModel.Shapes.Image imgLink = par.AddImage(ImageSource.FromFile("tmp.jpg"));
                    imgLink.Width = "180"; 
                    
                }
                // Colors are output as CMYK in the PDF. The unicode flag makes PdfSharpCore embed
                // fonts in Unicode form, so letters such as č, š and ž render.
                doc_.UseCmykColor = true;
                const bool unicode = true;

                PdfDocumentRenderer renderer = new PdfDocumentRenderer(unicode);

                renderer.Document = doc_;
                // RenderDocument lays out all pages before Save. Only then are the page-number
                // fields in the footer known.
                renderer.RenderDocument();

                renderer.Save(tmpFolder + fajlName);

                // With lPrint false the file is only written, which suits callers that attach the
                // returned path to an email instead of opening it.
                if (lPrint)
                    Process.Start(tmpFolder + fajlName);

                conn.Close();
            }

            return tmpFolder + fajlName;
        }
    }
}
