/*
 * Builds a PDF specification for a collective invoice that groups several work orders, and
 * supplies helpers that email a generated file, read a partner's balance and look up a fiscal
 * invoice's verification URL. printZFak reads from one open MySQL connection in a fixed order: the
 * invoice header row from faktureview, then the work-order lines, then the tax-rate table, then
 * the per-line tax data. It lays out each part with MigraDoc, renders the result to a tick-named
 * PDF in tmpFolder and passes that path to Process.Start. Every method takes its connection
 * string, company details and mail settings from fields of the shared partial class. Each reader
 * is closed before the next command runs on the same connection, because a MySQL connection allows
 * only one open reader at a time.
 */
using System;
using System.IO;
using System.Linq;
using MySql.Data.MySqlClient;
using System.Net.Mail;
using System.Windows.Forms;
using MySql.Data.Types;
using System.Data;
using PdfSharpCore.Pdf;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;
using MigraDocCore.Rendering;

namespace serviceVehicle {
    partial class variable {

        /// <summary>
        /// Sends the file at fakName as an attachment. Any failure, including a bad address, SMTP
        /// error or missing file, shows one generic error box and is not rethrown. The message (with
        /// its attachment) and the client are disposed when the try block ends.
        /// </summary>
        public void sendDocToEmail(String fakName, String docName, String toEmail, String brDok) {
            try {
                using MailMessage mm = new MailMessage();
                using SmtpClient sc = new SmtpClient(SmtpServer);
                mm.From = new MailAddress(MailAddress);
                mm.To.Add(toEmail);
                mm.Subject = docName;
                mm.IsBodyHtml = true;
                // The body is sent as HTML, so each line starts with a </br> tag rather than a
                // newline character. The class's reply address, phone, company name, PIB and
                // registration number fill the closing block.
                mm.Body = "Poštovani </br>u prilogu Vam je specifikacija dokument broj " + brDok + " sa objašnjenjem izvedenih radova.";
                mm.Body += "</br>Dokument je automatski generisan i punovažan je bez potpisa i pečata.";
                mm.Body += "</br></br>Molimo Vas da ne odgovarate na ovu email adresu.";
                mm.Body += string.Format("</br>Ukoliko imate bilo kakvih pitanja kontaktirajete nas putem email adrese {0}", reply_email);
                mm.Body += string.Format("</br>ili telefonom na {0}.",telefon);
                mm.Body += "</br></br>Srdačan pozdrav";
                mm.Body += "</br>Vaš " + firma;
                mm.Body += "</br>PIB: " + pib;
                mm.Body += "</br>MB: " + __maticniBroj;
                mm.Body += "</br></br>";

                // Attachment opens the file by its path. A missing or unreadable file throws here
                // and falls to the catch below, so no mail is sent.
                Attachment at = new Attachment(fakName);

                mm.Attachments.Add(at);
                // Port is stored as text and converted with the class's toInt. The same
                // MailAddress is both the sender and the SMTP login name, with Credentials as its
                // password.
                sc.Port = toInt(Port);
                sc.Credentials = new System.Net.NetworkCredential(MailAddress, Credentials);
                sc.EnableSsl = EnableSsl;
                sc.Send(mm);


                // The success box appears only after Send returns. Any exception thrown earlier in
                // the block skips it and shows the error box instead.
                MessageBox.Show("Dokument je poslat na email kupca", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } catch {
                MessageBox.Show("Došlo je do greškle prilikom slanja dokumenta", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        double dugovanje(String idPP) {
            double ret = 0;
            using (MySql.Data.MySqlClient.MySqlConnection conn = new MySqlConnection(connStr)) {
                conn.Open();
                string selStr = "select * from uplate_zbirno_stanje where idPP = @idPP";

                MySqlCommand dataCmd = new MySqlCommand(selStr, conn);
                dataCmd.Parameters.AddWithValue("@idPP", idPP);
                MySqlDataReader dataRd = null;
                dataRd = dataCmd.ExecuteReader();
                dataRd.Read();
                try {
                    ret = toDouble(dataRd["saldo"].ToString());
                } catch {
                }

                dataRd.Close();
            }
            return ret;
        }

        /// <summary>
        /// Looks up the fakture row by id and takes its brojFi. When that number is long enough, it
        /// returns verificationUrl from the racuni row whose invoiceNumber matches. Otherwise it
        /// returns an empty string. A missing row in either table makes the column read throw, and
        /// nothing here catches it.
        /// </summary>
        String verificationLinkInvoice(String id) {
            String linkStr = "";
            using (MySql.Data.MySqlClient.MySqlConnection conn = new MySqlConnection(connStr)) {
                conn.Open();
                string selStr = "select * from fakture where id = @id";

                MySqlCommand dataCmd = new MySqlCommand(selStr, conn);
                dataCmd.Parameters.AddWithValue("@id", id);
                MySqlDataReader dataRd = null;
                dataRd = dataCmd.ExecuteReader();
                dataRd.Read();
                String brojFi = dataRd["brojFi"].ToString();
                dataRd.Close();
                // Only a brojFi longer than five characters triggers the racuni lookup. For
                // example, an empty or five-character value skips the second query and the method
                // returns "".
                if (brojFi.Length > 5) {
                    selStr = "select * from racuni where invoiceNumber = @invoiceNumber";
                    // The connection can be reused for this command because the first reader was
                    // closed just above.
                    dataCmd = new MySqlCommand(selStr, conn);
                    dataCmd.Parameters.AddWithValue("@invoiceNumber", brojFi);
                    dataRd = dataCmd.ExecuteReader();
                    dataRd.Read();
                    linkStr = dataRd["verificationUrl"].ToString();
                    dataRd.Close();
                }
            }
            return linkStr;

        }

        /// <summary>
        /// Renders the collective invoice idFak to a PDF. Sections are added in page order: footer,
        /// optional letterhead, document and partner block, work-order table, VAT and turnover
        /// summary, closing terms, and the signature table. Nothing here is caught, so a missing
        /// invoice row or a bad work-order date stops the method before any file is saved.
        /// </summary>
        public void printZFak(String idFak) {
            // The current tick count gives each run a new file name, so earlier PDFs in tmpFolder
            // are not overwritten.
            String faktureReportPath = DateTime.Now.Ticks.ToString() + ".pdf";
            String upitFaktura = "Select * from faktureview where id = @id";
            using (MySql.Data.MySqlClient.MySqlConnection conn = new MySqlConnection(connStr)) {
                conn.Open();


                MySqlCommand dataCmd = new MySqlCommand(upitFaktura, conn);
                dataCmd.Parameters.AddWithValue("@id", idFak);
                MySqlDataReader dataRd = null;
                dataRd = dataCmd.ExecuteReader();
                // The result of Read is not checked. If the invoice does not exist, the first
                // column read, brojDokumenta further down, throws.
                dataRd.Read();

                // This culture is used only by the {0:N} formats: dot as thousands separator,
                // comma as decimal sign, two decimals. For example, 12345.5 prints as 12.345,50.
                // The "0.00" cells in the item table use the thread's current culture instead.
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("sr-Latn-RS");
                double ukupno = 0.0;
                //Create a new Document (page)
                Document doc = new Document();
                doc.DefaultPageSetup.PageFormat = PageFormat.A4;
                doc.DefaultPageSetup.Orientation = MigraDocCore.DocumentObjectModel.Orientation.Portrait;
                doc.DefaultPageSetup.TopMargin = "1.0cm";
                doc.DefaultPageSetup.LeftMargin = "0.5cm";
                doc.DefaultPageSetup.RightMargin = "0.5cm";
                doc.DefaultPageSetup.BottomMargin = "0.7cm";
                doc.DefaultPageSetup.FooterDistance = "0.7cm";
                // All content goes into this single section, so the primary footer with its page
                // numbering repeats on every page.
                Section sec1 = doc.AddSection();

                MigraDocCore.DocumentObjectModel.Paragraph paragraf = sec1.Footers.Primary.AddParagraph();
                paragraf.Format.Alignment = ParagraphAlignment.Center;
                paragraf.Format.Font.Size = 7;
                paragraf.AddText("Strana ");
                // The page and page-count fields are filled in at render time. They read, for
                // example, "Strana 2 od 3".
                paragraf.AddPageField();
                paragraf.AddText(" od ");
                paragraf.AddNumPagesField();
                paragraf.AddLineBreak();
                String footerString =String.Format("Power by billing.example * https://billing.example/ * EMail:info@billing.example ");
                paragraf.AddText(footerString);

                String pretpFirma = firma ;

                // __printHeader controls the letterhead. "Y" prints header.jpg from the working
                // directory plus a line of company legal data. "N" prints no letterhead and
                // instead pushes the next block 3.9cm down. Any other value gets neither of these.
                if (__printHeader == "Y") {
                    //Ispis napred header - pretplate
                    Table tabNaslov = sec1.AddTable();
                    tabNaslov.Format.Font.Name = "Blogger Sans";

                    tabNaslov.Borders.Width = 0.0;
                    tabNaslov.Borders.Left.Width = 0;
                    tabNaslov.Borders.Right.Width = 0;
                    tabNaslov.Rows.LeftIndent = 0;
                    tabNaslov.Borders.Bottom.Width = 0.0;

                    Column colH = tabNaslov.AddColumn("20.0cm");
                    colH.Format.Alignment = ParagraphAlignment.Center;

                    Row rowH = tabNaslov.AddRow();
                    // The image path is built from the current working directory, not the
                    // executable's folder. The output therefore depends on where the process was
                    // started.
                    MigraDocCore.DocumentObjectModel.Shapes.Image lg = rowH.Cells[0].Elements.AddImage(ImageSource.FromFile(Directory.GetCurrentDirectory() + "\\header.jpg"));
                    rowH = tabNaslov.AddRow();
                    String headerLegalText = firma + ", " + fAdresa + ",  " + fMesto + " PIB: " + pib + " tr: " + tRacun + " telefon: " + telefon;
                    rowH.Cells[0].Elements.AddParagraph(headerLegalText);

                }

                Table tabAdresa = sec1.AddTable();
                tabAdresa.Format.Font.Name = "Blogger Sans";

                tabAdresa.Borders.Width = 0.0;
                tabAdresa.Borders.Left.Width = 0;
                tabAdresa.Borders.Right.Width = 0;
                tabAdresa.Rows.LeftIndent = 0;
                tabAdresa.Borders.Bottom.Width = 0.0;

                Column columA = tabAdresa.AddColumn("10.0cm");
                columA.Format.Alignment = ParagraphAlignment.Left;

                columA = tabAdresa.AddColumn("10cm");
                columA.Format.Alignment = ParagraphAlignment.Left;

                paragraf = sec1.AddParagraph();
                paragraf.Format.SpaceBefore = "0.2cm";
                if (__printHeader=="N") {
                    paragraf.Format.SpaceBefore = "3.9cm";
                }

                // A two-column block: document numbers and dates on the left, the partner's
                // details in a shaded cell on the right. Each column is 10cm, filling the 20cm
                // printable width.
                Table ntab = sec1.AddTable();
                ntab.Style = "Table";
                ntab.Format.Font.Size = fonSizePrn + 1;
                ntab.Format.Font.Name = "Blogger Sans";

                ntab.Borders.Width = 0.0;
                ntab.Rows.LeftIndent = 0;
                Column colA1 = ntab.AddColumn("10.0cm");
                colA1.Format.Alignment = ParagraphAlignment.Left;
                colA1 = ntab.AddColumn("10.0cm");
                colA1.Format.Alignment = ParagraphAlignment.Left;
                colA1.LeftPadding = "1.0cm";

                String datum = "";
                String pNaziv = "Specifikacija: ";
                String potpisIzdao = "Specifikaciju izdao";
                // brDokument is kept because the closing paragraph reuses it as the payment
                // reference.
                String brDokument = dataRd["brojDokumenta"].ToString();

                String hStr= "\r\n" + pNaziv + brDokument + "\r\n";
                DateTime d1;
                // A date that is missing or unparseable leaves its line empty.
                try {
                    d1 = Convert.ToDateTime(dataRd["datumDok"].ToString());
                    datum = d1.ToString("dd.MM.yyyy");

                } catch {
                    datum = "";
                }
                // Each date line is printed even when its value came out empty, so the header
                // always has the same number of lines.
                hStr += "\r\nDatum dokumenta: " + datum;
                try {
                    d1 = Convert.ToDateTime(dataRd["datumIzdavanja"].ToString());
                    datum = d1.ToString("dd.MM.yyyy");

                } catch {
                    datum = "";
                }

                hStr += "\r\nDatum izdavanja: " + datum;
                try {
                    d1 = Convert.ToDateTime(dataRd["datumPrometa"].ToString());
                    datum = d1.ToString("dd.MM.yyyy");

                } catch {
                    datum = "";
                }
                hStr += "\r\nDatum prometa: " + datum;
                try {
                    d1 = Convert.ToDateTime(dataRd["datumValute"].ToString());
                    datum = d1.ToString("dd.MM.yyyy");

                } catch {
                    datum = "";
                }
                hStr += "\r\nDatum valute: " + datum;
                hStr += "\r\nMesto izdavanja: " + dataRd["mestoIzdavanja"].ToString();
                hStr += "\r\nOdgovorno lice: " + __OdgovornoLice;
                hStr += "\r\nPFR Broj: " + dataRd["brojFI"].ToString();


                // The three leading line breaks move the partner block's text down so it lines up
                // with the date lines on the left.
                String komitent = "\r\n\r\n\r\nKomintent: " + dataRd["nazivfirme"].ToString();
                komitent += "\r\nPIB: " + dataRd["pib"].ToString();
                komitent += "\r\n" + dataRd["adresa"].ToString();
                komitent += "\r\n" + dataRd["PTT"].ToString() + " " + dataRd["NazivMesta"].ToString();
                komitent += "\r\n \r\n";
                Row rowA = ntab.AddRow();
                rowA.Cells[0].AddParagraph(hStr);
                rowA.Cells[1].Shading.Color = Colors.WhiteSmoke;
                rowA.Cells[1].Borders.Width = 0;
                rowA.Cells[1].AddParagraph(komitent);


                paragraf = sec1.AddParagraph();
                paragraf.Format.Font.Name = "Blogger Sans";
                paragraf.Format.Font.Size = fonSizePrn;
                // The header reader must be closed here, before the work-order query below opens a
                // new reader on conn.
                dataRd.Close();

                //Ispis tabele Stavki Fakture
                paragraf = sec1.AddParagraph();
                paragraf.AddLineBreak();
                paragraf.AddLineBreak();

                // The column widths 1+2+2+7+2.5+2.5+3 add up to 20cm. That equals the A4 width of
                // 21cm minus the two 0.5cm side margins.
                Table tabFaktStavke = sec1.AddTable();
                tabFaktStavke.Style = "Table";
                tabFaktStavke.Format.Font.Size = fonSizePrn - 1;
                tabFaktStavke.Format.Font.Name = "Blogger Sans";
                ntab.Borders.Color = Colors.Black;
                tabFaktStavke.Borders.Width = 0.2;
                tabFaktStavke.Borders.Left.Width = 0.2;
                tabFaktStavke.Borders.Right.Width = 0.2;
                tabFaktStavke.Rows.LeftIndent = 0;

                Column colFS1 = tabFaktStavke.AddColumn("1.0cm");
                colFS1.Format.Alignment = ParagraphAlignment.Left;
                colFS1 = tabFaktStavke.AddColumn("2.0cm");
                colFS1.Format.Alignment = ParagraphAlignment.Left;
                colFS1 = tabFaktStavke.AddColumn("2cm");
                colFS1.Format.Alignment = ParagraphAlignment.Left;
                colFS1 = tabFaktStavke.AddColumn("7cm");
                colFS1.Format.Alignment = ParagraphAlignment.Left;
                colFS1 = tabFaktStavke.AddColumn("2.5cm");
                colFS1.Format.Alignment = ParagraphAlignment.Right;
                colFS1 = tabFaktStavke.AddColumn("2.5cm");
                colFS1.Format.Alignment = ParagraphAlignment.Right;
                colFS1 = tabFaktStavke.AddColumn("3.0cm");
                colFS1.Format.Alignment = ParagraphAlignment.Right;


                Row rowFSHeder = tabFaktStavke.AddRow();
                // HeadingFormat repeats this title row at the top of every page the table
                // continues onto.
                rowFSHeder.HeadingFormat = true;
                rowFSHeder.Format.Alignment = ParagraphAlignment.Center;
                rowFSHeder.Format.Font.Bold = true;
                rowFSHeder.Cells[0].AddParagraph("RB");
                rowFSHeder.Cells[1].AddParagraph("Broj RN");
                rowFSHeder.Cells[2].AddParagraph("Datum RN");
                rowFSHeder.Cells[3].AddParagraph("Vozilo");
                rowFSHeder.Cells[4].AddParagraph("Ukupno");
                rowFSHeder.Cells[5].AddParagraph("PDV");
                rowFSHeder.Cells[6].AddParagraph("Ukupno za nalog");



                upitFaktura = "select * from zbirneFaktureElementiView where idFakture = @idFakture";

                dataCmd = new MySqlCommand(upitFaktura, conn);
                dataCmd.Parameters.AddWithValue("@idFakture", idFak);
                dataRd = dataCmd.ExecuteReader();

                int redniBroj = 0;
                // An invoice with no work-order lines leaves the table with only its title row.
                if (dataRd.HasRows) {
                    while (dataRd.Read()) {
                        rowFSHeder = tabFaktStavke.AddRow();
                        rowFSHeder.Format.Font.Bold = false;
                        // The counter is incremented before it is printed, so numbering starts at
                        // 1.
                        rowFSHeder.Cells[0].AddParagraph((redniBroj += 1).ToString());
                        rowFSHeder.Cells[1].AddParagraph(dataRd["brojRN"].ToString());
                        // Unlike the header dates, this conversion is not wrapped in a try. An
                        // empty or unparseable datumNaloga throws out of the method.
                        d1 = Convert.ToDateTime(dataRd["datumNaloga"].ToString());
                        String datumRN = d1.ToString("dd.MM.yyyy");
                        String vozilo = "Reg: " + dataRd["reg"].ToString() + " / " + dataRd["markaNaziv"].ToString()+" - "+ dataRd["tipNaziv"].ToString() + "\r\nVozač: " + dataRd["vozac"].ToString();
                        rowFSHeder.Cells[2].AddParagraph(datumRN);
                        rowFSHeder.Cells[3].AddParagraph(vozilo);

                        rowFSHeder.Cells[4].AddParagraph(toDouble(dataRd["ukupno"].ToString()).ToString("0.00"));
                        rowFSHeder.Cells[5].AddParagraph(toDouble(dataRd["ukupnoPDV"].ToString()).ToString("0.00"));
                        // The order total uses the Serbian culture format, for example 1.234,50,
                        // while the two cells above use "0.00".
                        rowFSHeder.Cells[6].AddParagraph(String.Format(culture, "{0:N}", (toDouble(dataRd["ukupnoZaNalog"].ToString()))));

                        ukupno += toDouble(dataRd["ukupnoZaNalog"].ToString());
                    };
                };
                dataRd.Close();

                //nalazim specifikaciju poreskih stopa
                upitFaktura = "select * from poreskestope ";

                dataCmd = new MySqlCommand(upitFaktura, conn);
                dataRd = dataCmd.ExecuteReader();
                // Rows are indexed by the rate id read from column 0 of poreskestope. Cell 0 holds
                // the percent from column 2, or -1 when t_allowed is not "Y". Cells 1 and 2 are
                // filled in the next loop. Every id must lie between 0 and 9 to fit the array.
                double[,] poreskaStopa = new double[10, 3];//0=PDV stopa 1=Suma osnova 2=suma PDV

                while (dataRd.Read()) {
                    if (dataRd["t_allowed"].ToString() == "Y") {
                        // For example, a row (2, …, 20) with t_allowed "Y" stores 20 in
                        // poreskaStopa[2,0]. With any other t_allowed value it stores -1.
                        poreskaStopa[dataRd.GetInt32(0), 0] = dataRd.GetInt32(2);
                    } else {
                        poreskaStopa[dataRd.GetInt32(0), 0] = -1;
                    }
                }
                dataRd.Close();


                double osnovUsluga = 0.0;
                double osnovRobe = 0.0;
                double pdvIznos = 0.0;
                // A second pass over the invoice's per-line data. It builds the VAT breakdown by
                // rate and the goods/services split printed below.
                upitFaktura = "select * from zbirne_fakture_rn where idFakture = @idFakture";

                dataCmd = new MySqlCommand(upitFaktura, conn);
                dataCmd.Parameters.AddWithValue("@idFakture", idFak);
                dataRd = dataCmd.ExecuteReader();

                while (dataRd.Read()) {

                    double jedCena = (toDouble(dataRd["ukupnoStavka"].ToString()) - toDouble(dataRd["ukupnoPDV"].ToString())) / toDouble(dataRd["kolicina"].ToString());
                    jedCena = (toDouble(dataRd["ukupnoStavka"].ToString())) / toDouble(dataRd["kolicina"].ToString());

                    // The item's tax-rate id picks the poreskaStopa row; an id with no row in
                    // poreskestope still collects sums here, but its percent stays 0.
                    int idPPdv = Convert.ToInt32(toDouble(dataRd["idPoreskeStope"].ToString()));
                    // The base is gross minus VAT. For example, a line with ukupnoStavka 120,
                    // ukupnoPDV 20 and rate id 2 adds 100 to poreskaStopa[2,1] and 20 to
                    // poreskaStopa[2,2].
                    poreskaStopa[idPPdv, 1] += toDouble(dataRd["ukupnoStavka"].ToString()) - toDouble(dataRd["ukupnoPDV"].ToString());
                    poreskaStopa[idPPdv, 2] += toDouble(dataRd["ukupnoPDV"].ToString());
                    // Goods and services are summed gross (VAT included), so "Za uplatu" below is
                    // the gross total of all lines, not base plus VAT taken from poreskaStopa.
                    if (dataRd["roba"].ToString() == "Y") {
                        osnovRobe += toDouble(dataRd["ukupnoStavka"].ToString());
                    } else {
                        osnovUsluga += toDouble(dataRd["ukupnoStavka"].ToString());
                    }

                }
                dataRd.Close();

                //ispisujem specifikaciju poreskih stopa
                paragraf = sec1.AddParagraph();
                paragraf.AddLineBreak();


                String ispStr = "";
                double osnova = 0;
                double vrednost = 0.0;
                // The five columns total 9+2+3+3+3 = 20cm. The first column stays empty, which
                // pushes the summary to the right half of the page.
                Table pdvTab = sec1.AddTable();
                pdvTab.Format.Font.Name = "Blogger Sans";

                pdvTab.Borders.Width = 0;
                pdvTab.Borders.Left.Width = 0;
                pdvTab.Borders.Right.Width = 0;
                pdvTab.Rows.LeftIndent = 0;
                pdvTab.Borders.Bottom.Width = 0.0;
                columA = pdvTab.AddColumn("9.0cm");
                columA.Format.Alignment = ParagraphAlignment.Left;
                columA = pdvTab.AddColumn("2cm");
                columA.Format.Alignment = ParagraphAlignment.Left;
                columA = pdvTab.AddColumn("3cm");
                columA.Format.Alignment = ParagraphAlignment.Right;
                columA = pdvTab.AddColumn("3cm");
                columA.Format.Alignment = ParagraphAlignment.Right;
                columA = pdvTab.AddColumn("3cm");
                columA.Format.Alignment = ParagraphAlignment.Right;

                rowA = pdvTab.AddRow();
                // MergeRight = 1 joins cells 3 and 4, so the title spans the last two columns.
                rowA.Cells[3].MergeRight = 1;
                rowA.Format.Font.Bold = true;
                rowA.Cells[3].AddParagraph("Specifikacija PDV-a");
                rowA = pdvTab.AddRow();
                rowA.Format.Font.Bold = false;
                rowA.Cells[1].AddParagraph("Stopa %");
                rowA.Cells[2].AddParagraph("Osnovica");
                rowA.Cells[3].AddParagraph("PDV Iznos");
                rowA.Cells[4].AddParagraph("Ukupno");
                // Only rate ids 1 to 9 are checked. A rate gets a row only when it is allowed
                // (percent not -1) and its summed base is positive. For example, a rate of 20 with
                // base 100 and VAT 20 prints "20%: ", 100,00рсд, 20,00рсд and 120,00рсд.
                for (int iSt = 1; iSt < 10; iSt++) {
                    if ((poreskaStopa[iSt, 0] > -1 && poreskaStopa[iSt, 1] > 0)) {
                        rowA = pdvTab.AddRow();
                        rowA.Format.Font.Bold = false;

                        ispStr = String.Format("{0}%: ", poreskaStopa[iSt, 0]);
                        rowA.Cells[1].AddParagraph(ispStr);
                        rowA.Cells[2].AddParagraph(String.Format(culture, "{0:N}", poreskaStopa[iSt, 1]) + "рсд");
                        rowA.Cells[3].AddParagraph(String.Format(culture, "{0:N}", poreskaStopa[iSt, 2]) + "рсд");
                        // vrednost is the gross amount for this one rate, and it is reset on each
                        // row.
                        vrednost = poreskaStopa[iSt, 2] + poreskaStopa[iSt, 1];
                        osnova = osnova + poreskaStopa[iSt, 1];
                        pdvIznos = pdvIznos + poreskaStopa[iSt, 2];
                        rowA.Cells[4].AddParagraph(String.Format(culture, "{0:N}", vrednost) + "рсд");
                    };
                }
                // Two rows are added back to back. The first stays blank as a spacer before the
                // turnover heading.
                rowA = pdvTab.AddRow();
                rowA = pdvTab.AddRow();
                rowA.Format.Font.Bold = true;
                rowA.Cells[3].MergeRight = 1;
                rowA.Cells[3].AddParagraph("Specifikacija prometa");
                rowA.Format.Font.Bold = true;
                rowA = pdvTab.AddRow();
                rowA.Format.Font.Bold = false;

                rowA.Cells[3].AddParagraph("Roba");
                rowA.Cells[4].AddParagraph(String.Format(culture, "{0:N}", osnovRobe) + "рсд");
                rowA = pdvTab.AddRow();
                rowA.Cells[3].AddParagraph("Usluga");
                rowA.Cells[4].AddParagraph(String.Format(culture, "{0:N}", osnovUsluga) + "рсд");
                rowA = pdvTab.AddRow();
                rowA.Format.Font.Bold = true;
                rowA.Cells[3].AddParagraph("Za uplatu");
                // The amount due is the gross goods total plus the gross services total.
                rowA.Cells[4].AddParagraph(String.Format(culture, "{0:N}", osnovRobe + osnovUsluga) + "рсд");

                paragraf = sec1.AddParagraph();
                paragraf.AddLineBreak();
                paragraf.AddLineBreak();

                //Završni paragraf
                ispStr = String.Format("Prilikom uplate pozvati se na broj {0}.", brDokument);
                ispStr += "\r\nSvojim potpisom potvrđujemo da smo preuzeli navednu robu u količini i asortimanu.";
                ispStr += "\r\nZa svaki dan zakašnjenja kupac plaća kamatu po dogovoru ili bančinu kamatu ako nije drugačije ugovoreno.";
                ispStr += "\r\nProdavac moze bez predhodne opomene utužiti potraživanje.Ovaj dokument ima važnost ugovora.";
                ispStr += "\r\nU slučaju spora nadležan je Privredni sud u Kragujevcu.Reklamacija je moguća samo po prijemu robe.";

                // An empty pdvBroj switches the last sentence to state that the company is not
                // registered for VAT. Otherwise the sentence cites the VAT number.
                if (pdvBroj.Length > 0) {
                    ispStr += String.Format("\r\n{0} je obveznik PDV-a evidentiran pod brojem {1}.", firma, pdvBroj);
                } else {
                    ispStr += String.Format("\r\n{0} NIJE obveznik PDV-a.", firma);
                }
                // The \r\n sequences in ispStr become line breaks inside this single paragraph.
                paragraf.AddFormattedText(ispStr);

                //Ispis tabele za mesto za pecat i overu dokumenta
                paragraf = sec1.AddParagraph();
                paragraf.Format.SpaceBefore = "2cm";

                // The widths 5+10+5 fill the 20cm printable width, placing the seal mark in the
                // middle between the two signature lines.
                Table tabMestoPecatPotpis = sec1.AddTable();
                tabMestoPecatPotpis.Format.Font.Name = "Blogger Sans";
                tabMestoPecatPotpis.Format.Font.Size = "8";
                tabMestoPecatPotpis.Borders.Width = 0.0;
                tabMestoPecatPotpis.Borders.Left.Width = 0;
                tabMestoPecatPotpis.Borders.Right.Width = 0;
                tabMestoPecatPotpis.Rows.LeftIndent = 0;
                tabMestoPecatPotpis.Borders.Bottom.Width = 0.0;

                Column colTMPT = tabMestoPecatPotpis.AddColumn("5.0cm");
                colTMPT.Format.Alignment = ParagraphAlignment.Center;
                colTMPT = tabMestoPecatPotpis.AddColumn("10cm");
                colTMPT.Format.Alignment = ParagraphAlignment.Center;
                colTMPT = tabMestoPecatPotpis.AddColumn("5cm");
                colTMPT.Format.Alignment = ParagraphAlignment.Center;

                Row rowTMPT = tabMestoPecatPotpis.AddRow();
                rowTMPT.Cells[0].AddParagraph("Overa dokumenta");
                rowTMPT.Cells[1].AddParagraph("MP");
                rowTMPT.Cells[2].AddParagraph(potpisIzdao);
                rowTMPT = tabMestoPecatPotpis.AddRow();
                rowTMPT.Cells[0].AddParagraph("\r\n_______________");
                rowTMPT.Cells[2].AddParagraph("\r\n_______________");

                dataRd.Close();

                doc.UseCmykColor = true;

                // The true argument makes the renderer embed fonts with Unicode encoding, which
                // the Cyrillic "рсд" suffix and the Serbian Latin letters need.
                PdfDocumentRenderer pdr = new PdfDocumentRenderer(true);
                pdr.Document = doc;
                pdr.RenderDocument();
                // tmpFolder is joined to the file name by plain concatenation, so it must already
                // end with a path separator.
                pdr.Save(tmpFolder + faktureReportPath);
                System.Diagnostics.Process.Start(tmpFolder + faktureReportPath);



                conn.Close();

            }
        }

    }
}
