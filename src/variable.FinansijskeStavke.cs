/*
 * Reads financial data from MySQL through the shared connStr and turns it into tax totals, fiscal
 * numbers, tax-id strings and a PDF report. Each method that touches the database opens its own
 * connection, runs its queries one after another on it, and closes it before returning. One method
 * sums net amounts and tax per tax-rate id over every work order linked to an invoice. Another
 * takes the next number from the system counter and writes it on an invoice row. The report method
 * renders bookings for a date range as a detailed part and then a summary part, grouped by partner
 * when no partner is given. Its three queries all take their parameters from one helper, so every
 * query text must use the same parameter names.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using PdfSharpCore.Pdf;

namespace serviceVehicle
{
    partial class variable
    {
        /// <summary>
        /// Builds a 10×3 table indexed by tax-rate id. Column 0 is filled from poreskestope, and
        /// columns 1 and 2 are summed from item lines. The steps run on one connection in order:
        /// first the rates, then the work-order ids linked to invoice idFak, then the items of each
        /// work order. Every id read from the rates table or from the items must fall in 0–9, or
        /// the array index throws.
        /// </summary>
        private double[,] specifikacijaPoreza(string idFak)
        {
            // Every cell starts at 0, so a rate id that isn't in poreskestope keeps 0 in column 0.
            double[,] vrednosti = new double[10, 3];
            using (MySqlConnection connection = new MySqlConnection(connStr))
            {
                connection.Open();
                //redni broj [0 - 9], [0, 0] da li je za obracun, [0,1] osnovica bez pdv, [0,2] iznos po stopi
                string tString = "select * from poreskestope ";
                MySqlCommand cmd = new MySqlCommand(tString, connection);
                MySqlDataReader reader = cmd.ExecuteReader();
                // Holds up to 999 work-order ids; brojac counts how many of them are filled.
                string[] resenja = new string[999];
                while (reader.Read())
                {
                    if (reader["t_allowed"].ToString() == "Y")
                    {
                        // An allowed rate stores the integer from the table's third column. A
                        // disallowed rate stores -1, which differs from the 0 left for ids that
                        // aren't in the table.
                        vrednosti[reader.GetInt32(0), 0] = reader.GetInt32(2);
                    }
                    else
                    {
                        vrednosti[reader.GetInt32(0), 0] = -1;
                    }
                }
                // The reader is closed before the next command because a MySQL connection allows
                // only one open reader at a time.
                reader.Close();
                //dohvati stavke iz te fakture
                tString = "select * from elzbirnefakture where idFakture = @idFakture";
                cmd = new MySqlCommand(tString, connection);
                cmd.Parameters.AddWithValue("@idFakture", idFak);
                reader = cmd.ExecuteReader();
                int brojac = 0;
                while (reader.Read())
                {
                    // The ids are collected first, and the item queries run only after this reader
                    // closes, for the same one-reader rule.
                    resenja[brojac++] = reader["idRN"].ToString();
                }
                reader.Close();
                // Runs one item query per collected work order, reusing the same connection each
                // time.
                for (int i = 0; i < brojac; i++)
                {
                    //dohvati stavke racuna
                    ///broj [x][1] se koristi za iznos neto vrednosti
                    ///       [x][2]        pdv vrednosti

                    tString = "select * from rnelmview where idRN = @idRN";
                    cmd = new MySqlCommand(tString, connection);
                    cmd.Parameters.AddWithValue("@idRN", resenja[i]);
                    reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        double iznosRabatPoJedinici = 0;
                        //ovde ide rabat
                        if (toDouble(reader["rabat"].ToString()) > 0)
                        {
                            iznosRabatPoJedinici = toDouble(reader["kolicina"].ToString()) * (toDouble(reader["rabat"].ToString()) / 100 * toDouble(reader["cena"].ToString()));
                        }
                        //ovde ide neto u bilo kom slucaju
                        double netoJedinica = toDouble(reader["ukupnoStavka"].ToString()) / toDouble(reader["kolicina"].ToString());
                        int ids = Convert.ToInt32(toDouble(reader["idPoreskeStope"].ToString()));
                        // Example: a line with ukupnoStavka 120 and ukupnoPDV 20 under rate id 2
                        // adds 100 to [2,1] and 20 to [2,2]. Lines with the same rate accumulate
                        // across all work orders of the invoice.
                        vrednosti[ids, 1] += toDouble(reader["ukupnoStavka"].ToString()) - toDouble(reader["ukupnoPDV"].ToString());
                        vrednosti[ids, 2] += toDouble(reader["ukupnoPDV"].ToString());
                    }
                    reader.Close();
                }
            }
            return vrednosti;
        }
        /// <summary>
        /// Assigns the next fiscal number. It reads brojFI from the first row of system and adds
        /// one. It then writes that value to the elzbirnefakture rows whose idRN equals idRow,
        /// marking them fiskal 'Y', and writes it back to system. Example: a counter of 41 puts 42
        /// on the invoice rows and in system. It expects system to hold at least one row. The wait
        /// cursor shows from the read until the update returns.
        /// </summary>
        private void azurirajFIRN(string idRow)
        {
            using (MySqlConnection connection = new MySqlConnection(connStr))
            {
                connection.Open();

                string tString = string.Format(" SELECT * from  system");
                MySqlCommand cmd = new MySqlCommand(tString, connection);
                MySqlDataReader reader = cmd.ExecuteReader();
                Cursor.Current = Cursors.WaitCursor;
                reader.Read();
                double brojFI = toDouble(reader["brojFI"].ToString()) + 1;
                reader.Close();
                // Both updates go in one command text and share @brojFI, so the invoice rows and
                // the counter get the same number in a single round trip.
                tString = " update elzbirnefakture set brojFI = @brojFI, fiskal = 'Y' where idRN = @idRN; update system set brojFI = @brojFI; ";
                cmd = new MySqlCommand(tString, connection);
                cmd.Parameters.AddWithValue("@brojFI", brojFI);
                cmd.Parameters.AddWithValue("@idRN", idRow);
                // The batch runs through ExecuteReader, but nothing is read from it, and the
                // reader is closed right away.
                reader = cmd.ExecuteReader();
                reader.Close();
                connection.Close();
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Finds document _id_doc in faktureview and takes its idPP. It reads that partner from
        /// ppview and returns the partner's pib with a numeric prefix chosen from the partner's
        /// data. Example: pib 100200300 with jbkjs 12345 gives "12:100200300:12345". With an empty
        /// jbkjs, country RS gives "10:100200300" and any other country gives "40:100200300". Both
        /// lookups read only the first row returned.
        /// </summary>
        public string seekPibPP(int _id_doc)
        {
            string vratiPib = "";
            using (MySqlConnection connection = new MySqlConnection(connStr))
            {
                connection.Open();
                string tString = "select * from faktureview where id = @id ";
                MySqlCommand cmd = new MySqlCommand(tString, connection);
                cmd.Parameters.AddWithValue("@id", _id_doc);
                MySqlDataReader reader = null;
                reader = cmd.ExecuteReader();
                reader.Read();
                string id_pp_pib = reader["idPP"].ToString();
                reader.Close();
                tString = "select * from ppview where id = @id ";
                cmd = new MySqlCommand(tString, connection);
                cmd.Parameters.AddWithValue("@id", id_pp_pib);
                reader = cmd.ExecuteReader();
                reader.Read();
                // The country code is trimmed and upper-cased, so a stored " rs" also counts as
                // RS.
                string poreskaDrzava = reader["oznaka_drzave"].ToString().Trim().ToUpper();
                string jbkjs = reader["jbkjs"].ToString().Trim();
                string pibo = reader["pib"].ToString().Trim();
                // A non-empty jbkjs takes priority regardless of country.
                if (jbkjs.Length > 0) vratiPib = "12:" + pibo + ":" + jbkjs;
                else
                {
                    // *19.8 dodato zbog provere za mb ako su u pitanju preduzetnici bez MB
                    if (poreskaDrzava == "RS") vratiPib = "10:" + pibo;
                    if (poreskaDrzava != "RS") vratiPib = "40:" + pibo;
                }
                reader.Close();
                connection.Close();
            }
            return vratiPib;
        }
        /// <summary>
        /// Returns true at the first running process whose name contains name. The match is an
        /// ordinal, case-sensitive substring test, so "note" matches "notepad" but not "Notepad".
        /// An empty name matches any process.
        /// </summary>
        public bool IsProcessOpen(string name)
        {
            foreach (Process clsProcess in Process.GetProcesses())
            {
                if (clsProcess.ProcessName.Contains(name))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Binds the three parameters used by the report queries. idPP is bound even in all-partner
        /// mode, where the query text doesn't reference it.
        /// </summary>
        private static void dodajParametreUplata(MySqlCommand cmd, string idPP, string odDatum, string doDatum)
        {
            cmd.Parameters.AddWithValue("@idPP", idPP);
            cmd.Parameters.AddWithValue("@odDatum", odDatum);
            cmd.Parameters.AddWithValue("@doDatum", doDatum);
        }
        /// <summary>
        /// Renders the financial statement PDF and opens it. An empty idPP selects all partners.
        /// odDatum and doDatum are strings that MySQL parses with STR_TO_DATE and the EUR date
        /// format (day.month.year with dots), and both bounds are inclusive. The file name comes
        /// from the current tick count.
        /// </summary>
        public void printFinasijskeStavke(string idPP = "", string odDatum = "", string doDatum = "")
        {
            string nazivFajla = DateTime.Now.Ticks.ToString() + ".pdf";
            string tString = "";
            // The single-partner query orders rows by booking date and linked document. The
            // all-partner query orders by idPP first, which keeps each partner's rows together;
            // the partner-break logic below depends on that ordering.
            if (idPP.Length > 0)
            {
                tString = "select * from uplateviewanalitika where idPP = @idPP and datumKnjizenja >= STR_TO_DATE(@odDatum, GET_FORMAT(DATE, 'EUR')) and datumKnjizenja <= STR_TO_DATE(@doDatum, GET_FORMAT(DATE, 'EUR'))order by datumKnjizenja, brDokVeze";
            }
            else
            {
                tString = "select * from uplateviewanalitika where datumKnjizenja >= STR_TO_DATE(@odDatum, GET_FORMAT(DATE, 'EUR')) and datumKnjizenja <= STR_TO_DATE(@doDatum, GET_FORMAT(DATE, 'EUR'))order by idPP, datumKnjizenja, brDokVeze";
            }
            using (MySqlConnection connection = new MySqlConnection(connStr))
            {
                connection.Open();
                Document dokument = new Document();
                // A4 portrait with 0.5cm side margins leaves 20cm of width. That matches the
                // column widths of both tables: 1+2+2+3.5+6.5+2.5+2.5 and 1+2+3.5+6+2.5+2.5+2.5.
                dokument.DefaultPageSetup.PageFormat = PageFormat.A4;
                dokument.DefaultPageSetup.Orientation = MigraDocCore.DocumentObjectModel.Orientation.Portrait;
                dokument.DefaultPageSetup.TopMargin = "1.0cm";
                dokument.DefaultPageSetup.LeftMargin = "0.5cm";
                dokument.DefaultPageSetup.RightMargin = "0.5cm";
                dokument.DefaultPageSetup.BottomMargin = "1.5cm";
                dokument.DefaultPageSetup.FooterDistance = "0.7cm";
                Section sekcija = dokument.AddSection();
                // The footer repeats on every page and ends with "Strana N od M", built from page
                // and page-count fields that are filled at render time.
                Paragraph paragraf = sekcija.Footers.Primary.AddParagraph();
                paragraf.Format.Alignment = ParagraphAlignment.Center;
                paragraf.Format.Font.Size = 7;
                paragraf.AddText("Power by invoices.example * https://invoices.example * EMail:info@invoices.example  ");
                paragraf.AddText("\r\nStrana ");
                paragraf.AddPageField();
                paragraf.AddText(" od ");
                paragraf.AddNumPagesField();
                // The company header line is built from class fields and is shown once at the top
                // of the first page.
                string naslov = firma + ", " + fAdresa + ",  " + fMesto + " PIB: " + pib + " tr: " + tRacun + " telefon: " + telefon;
                paragraf = sekcija.AddParagraph();
                paragraf.Format.Font.Name = "Blogger Sans";
                paragraf.Format.Font.Bold = true;
                paragraf.AddText(naslov);
                paragraf.AddLineBreak();
                MySqlCommand cmd = new MySqlCommand(tString, connection);
                dodajParametreUplata(cmd, idPP, odDatum, doDatum);
                MySqlDataReader reader = null;
                // This first run of the query only supplies the first row's nazivFirme for the
                // title. It is closed before the table query runs the same text again.
                reader = cmd.ExecuteReader();
                reader.Read();
                paragraf.AddLineBreak();
                paragraf = sekcija.AddParagraph();
                paragraf.Format.Alignment = ParagraphAlignment.Left;
                paragraf.Format.Font.Size = 8;
                paragraf.Format.Font.Name = "Blogger Sans";
                paragraf.AddFormattedText("Štampano ", TextFormat.Italic);
                paragraf.AddDateField("dd.MM.yyyy HH:mm");
                // In single-partner mode the title names the firm from the first row. In
                // all-partner mode it uses a fixed "svi komintenti" wording.
                if (idPP.Length > 0)
                {
                    if (reader.HasRows)
                    {
                        naslov = string.Format("Spesifikacija finansijskog stanja \r\nza period od {0} do {1} za {2} ", odDatum, doDatum, reader["nazivFirme"].ToString());
                    }
                }
                else
                {
                    naslov = string.Format("Spesifikacija finansijskog stanja \r\nza period od {0} do {1} - svi komintenti ", odDatum, doDatum);
                }
                paragraf = sekcija.AddParagraph();
                paragraf.Format.SpaceBefore = "0.4cm";
                paragraf.Format.Font.Size = 11;
                paragraf.Format.Font.Name = "Blogger Sans";
                paragraf.Format.Alignment = ParagraphAlignment.Center;
                paragraf.AddFormattedText(naslov, TextFormat.Bold);
                paragraf.AddLineBreak();
                paragraf.AddLineBreak();
                paragraf.Format.Font.Name = "Blogger Sans";
                paragraf.AddFormattedText("Analitika", TextFormat.NotBold);
                paragraf.AddLineBreak();
                paragraf.AddLineBreak();
                // The reader must be closed here, since the table query below opens a new reader
                // on the same connection.
                reader.Close();
                paragraf = sekcija.AddParagraph();
                paragraf.AddLineBreak();
                paragraf.AddLineBreak();

                // analitika
                Table tabela = sekcija.AddTable();
                tabela.Style = "Table";
                tabela.Format.Font.Size = fonSizePrn;
                tabela.Format.Font.Name = "Blogger Sans";
                tabela.Borders.Color = Colors.Black;
                tabela.Borders.Width = 0.1;
                tabela.Borders.Left.Width = 0.1;
                tabela.Borders.Right.Width = 0.1;
                tabela.Rows.LeftIndent = 0;
                // Seven columns are created: row number, two dates, linked document, description,
                // then debit and credit right-aligned.
                Column kolona = tabela.AddColumn("1.0cm");
                kolona.Format.Alignment = ParagraphAlignment.Left;
                kolona = tabela.AddColumn("2.cm");
                kolona.Format.Alignment = ParagraphAlignment.Left;
                kolona = tabela.AddColumn("2.0cm");
                kolona.Format.Alignment = ParagraphAlignment.Left;
                kolona = tabela.AddColumn("3.5cm");
                kolona.Format.Alignment = ParagraphAlignment.Left;
                kolona = tabela.AddColumn("6.5cm");
                kolona.Format.Alignment = ParagraphAlignment.Left;
                kolona = tabela.AddColumn("2.5cm");
                kolona.Format.Alignment = ParagraphAlignment.Right;
                kolona = tabela.AddColumn("2.5cm");
                kolona.Format.Alignment = ParagraphAlignment.Right;
                Row red = tabela.AddRow();
                // HeadingFormat makes MigraDoc repeat this row at the top of every page the table
                // spans.
                red.HeadingFormat = true;
                red.Format.Alignment = ParagraphAlignment.Center;
                red.Format.Font.Bold = true;
                red.Cells[0].AddParagraph("RB");
                red.Cells[1].AddParagraph("Dat. dok");
                red.Cells[2].AddParagraph("Dat. knjiž.");
                red.Cells[3].AddParagraph("Br. dok. veze");
                red.Cells[4].AddParagraph("Opis");
                red.Cells[5].AddParagraph("Duguje");
                red.Cells[6].AddParagraph("Potražuje");
                cmd = new MySqlCommand(tString, connection);
                dodajParametreUplata(cmd, idPP, odDatum, doDatum);
                reader = cmd.ExecuteReader();
                // rb runs through the whole table and isn't reset at partner breaks. duguje and
                // potrazuje are per-partner in all-partner mode and cover the whole range
                // otherwise.
                int rb = 0;
                string trenutniPP = "";
                double duguje = 0;
                double potrazuje = 0;
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // A partner break happens only in all-partner mode, when idPP changes. For
                        // the first partner there is nothing to total, so the row just added
                        // becomes the partner's heading row.
                        if (idPP.Length == 0 && trenutniPP != reader["idPP"].ToString())
                        {
                            red = tabela.AddRow();
                            red.Format.Font.Bold = true;
                            red.Format.Font.Name = "Blogger Sans";
                            // Closes the previous partner with a totals row and then a balance
                            // row. Example: 1500 debit and 1000 credit give 1500.00 and 1000.00,
                            // then 500.00 under Duguje. With 1000 debit and 1200 credit, -200.00
                            // appears under Potražuje. A zero balance leaves the row empty, and it
                            // becomes the next heading row.
                            if (trenutniPP.Length > 0)
                            {
                                red.Cells[5].AddParagraph(duguje.ToString("0.00"));
                                red.Cells[6].AddParagraph(potrazuje.ToString("0.00"));
                                red = tabela.AddRow();
                                red.Format.Font.Bold = true;
                                if (duguje - potrazuje > 0)
                                {
                                    red.Cells[5].AddParagraph((duguje - potrazuje).ToString("0.00"));
                                    red = tabela.AddRow();
                                }
                                else if (duguje - potrazuje < 0)
                                {
                                    red.Cells[6].AddParagraph((duguje - potrazuje).ToString("0.00"));
                                    red = tabela.AddRow();
                                }
                            }
                            trenutniPP = reader["idPP"].ToString();
                            duguje = 0;
                            potrazuje = 0;
                            // MergeRight 6 spans cell 0 across all seven columns for the partner's
                            // pib and name.
                            red.Cells[0].MergeRight = 6;
                            red.Format.Font.Bold = true;
                            red.Format.Font.Name = "Blogger Sans";
                            red.Cells[0].AddParagraph("\r\n" + reader["pib"].ToString() + " " + reader["nazivfirme"].ToString());
                        }
                        red = tabela.AddRow();
                        red.Cells[0].AddParagraph((++rb).ToString());
                        // An unparseable date leaves its cell blank instead of stopping the
                        // report.
                        try
                        {
                            DateTime datum = Convert.ToDateTime(reader["datumDokumenta"].ToString());
                            red.Cells[1].AddParagraph(datum.ToString("dd.MM.yyyy"));
                        }
                        catch
                        {
                        }
                        try
                        {
                            DateTime datum = Convert.ToDateTime(reader["datumKnjizenja"].ToString());
                            red.Cells[2].AddParagraph(datum.ToString("dd.MM.yyyy"));
                        }
                        catch
                        {
                        }
                        red.Cells[3].AddParagraph(reader["brDokVeze"].ToString());
                        red.Cells[4].AddParagraph(reader["opisDokumenta"].ToString());
                        red.Cells[5].AddParagraph(reader["duguje"].ToString());
                        red.Cells[6].AddParagraph(reader["potrazuje"].ToString());
                        duguje += toDouble(reader["duguje"].ToString());
                        potrazuje += toDouble(reader["potrazuje"].ToString());
                    }
                }
                reader.Close();
                // The closing totals get a row of their own, as at a partner break.
                red = tabela.AddRow();
                red.Format.Font.Bold = true;
                red.Format.Font.Name = "Blogger Sans";
                red.Cells[5].AddParagraph(duguje.ToString("0.00"));
                red.Cells[6].AddParagraph(potrazuje.ToString("0.00"));
                red = tabela.AddRow();
                red.Format.Font.Bold = true;
                // The final balance follows the same sign rule as at a partner break. No row is
                // added after it, because nothing follows in the table.
                if (duguje - potrazuje > 0)
                {
                    red.Cells[5].AddParagraph((duguje - potrazuje).ToString("0.00"));
                }
                else if (duguje - potrazuje < 0) red.Cells[6].AddParagraph((duguje - potrazuje).ToString("0.00"));
                // The page break stays inside the same section, so the summary starts on a new
                // page and keeps the footer.
                dokument.LastSection.AddPageBreak();

                // sintetika
                paragraf = sekcija.AddParagraph();
                paragraf.Format.SpaceBefore = "0.4cm";
                paragraf.Format.Font.Size = 11;
                paragraf.Format.Alignment = ParagraphAlignment.Center;
                paragraf.AddFormattedText(naslov, TextFormat.Bold);
                paragraf.AddLineBreak();
                paragraf.AddLineBreak();
                paragraf.AddFormattedText("Sintetika", TextFormat.NotBold);
                paragraf.AddLineBreak();
                paragraf.AddLineBreak();
                paragraf = sekcija.AddParagraph();
                // The summary uses the same filters and ordering as the detailed part, but reads
                // from uplateviewsintetika.
                if (idPP.Length > 0)
                {
                    tString = "select * from uplateviewsintetika where idPP = @idPP and datumKnjizenja >= STR_TO_DATE(@odDatum, GET_FORMAT(DATE, 'EUR')) and datumKnjizenja <= STR_TO_DATE(@doDatum, GET_FORMAT(DATE, 'EUR'))order by datumKnjizenja, brDokVeze";
                }
                else
                {
                    tString = "select * from uplateviewsintetika where datumKnjizenja >= STR_TO_DATE(@odDatum, GET_FORMAT(DATE, 'EUR')) and datumKnjizenja <= STR_TO_DATE(@doDatum, GET_FORMAT(DATE, 'EUR'))order by idPP, datumKnjizenja, brDokVeze";
                }
                paragraf.AddLineBreak();
                paragraf.AddLineBreak();
                // Like the detailed table, this one has seven columns, but it has no booking date
                // and adds a right-aligned Saldo column.
                Table sintetika = sekcija.AddTable();
                sintetika.Style = "Table";
                sintetika.Format.Font.Size = fonSizePrn;
                sintetika.Format.Font.Name = "Blogger Sans";
                sintetika.Borders.Color = Colors.Black;
                sintetika.Borders.Width = 0.1;
                sintetika.Borders.Left.Width = 0.1;
                sintetika.Borders.Right.Width = 0.1;
                sintetika.Rows.LeftIndent = 0;
                Column kolonaS = sintetika.AddColumn("1.0cm");
                kolonaS.Format.Alignment = ParagraphAlignment.Left;
                kolonaS = sintetika.AddColumn("2.cm");
                kolonaS.Format.Alignment = ParagraphAlignment.Left;
                kolonaS = sintetika.AddColumn("3.5cm");
                kolonaS.Format.Alignment = ParagraphAlignment.Left;
                kolonaS = sintetika.AddColumn("6.0cm");
                kolonaS.Format.Alignment = ParagraphAlignment.Left;
                kolonaS = sintetika.AddColumn("2.5cm");
                kolonaS.Format.Alignment = ParagraphAlignment.Right;
                kolonaS = sintetika.AddColumn("2.5cm");
                kolonaS.Format.Alignment = ParagraphAlignment.Right;
                kolonaS = sintetika.AddColumn("2.5cm");
                kolonaS.Format.Alignment = ParagraphAlignment.Right;
                Row zaglavlje = sintetika.AddRow();
                // This heading row also repeats on each page the summary table spans.
                zaglavlje.HeadingFormat = true;
                zaglavlje.Format.Alignment = ParagraphAlignment.Center;
                zaglavlje.Format.Font.Bold = true;
                zaglavlje.Format.Font.Name = "Blogger Sans";
                zaglavlje.Cells[0].AddParagraph("RB");
                zaglavlje.Cells[1].AddParagraph("Dat. dok");
                zaglavlje.Cells[2].AddParagraph("Br. dok. veze");
                zaglavlje.Cells[3].AddParagraph("Opis");
                zaglavlje.Cells[4].AddParagraph("Duguje");
                zaglavlje.Cells[5].AddParagraph("Potražuje");
                zaglavlje.Cells[6].AddParagraph("Saldo");
                cmd = new MySqlCommand(tString, connection);
                dodajParametreUplata(cmd, idPP, odDatum, doDatum);
                reader = cmd.ExecuteReader();
                // The counters and the partner tracker are reset, so the summary sums start from
                // zero independently of the detailed part.
                rb = 0;
                trenutniPP = "";
                duguje = 0;
                potrazuje = 0;
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // A break in the summary gives the previous partner one "Ukupno" row. That
                        // row is merged across the first four columns (MergeRight 3) and carries
                        // the totals and the signed difference under Saldo. Example: 1500 and 1000
                        // give 500.00; 1000 and 1200 give -200.00.
                        if (idPP.Length == 0 && trenutniPP != reader["idPP"].ToString())
                        {
                            if (trenutniPP.Length > 0)
                            {
                                red = sintetika.AddRow();
                                red.Format.Font.Name = "Blogger Sans";
                                red.Format.Font.Bold = true;
                                red.Cells[0].MergeRight = 3;
                                red.Cells[0].AddParagraph("Ukupno");
                                red.Cells[4].AddParagraph(duguje.ToString("0.00"));
                                red.Cells[5].AddParagraph(potrazuje.ToString("0.00"));
                                red.Cells[6].AddParagraph((duguje - potrazuje).ToString("0.00"));
                            }
                            red = sintetika.AddRow();
                            red.Format.Font.Bold = true;
                            red.Format.Font.Name = "Blogger Sans";
                            trenutniPP = reader["idPP"].ToString();
                            duguje = 0;
                            potrazuje = 0;
                            // The partner heading spans all seven summary columns, as in the
                            // detailed table.
                            red.Cells[0].MergeRight = 6;
                            red.Format.Font.Bold = true;
                            red.Cells[0].AddParagraph("\r\n" + reader["pib"].ToString() + " " + reader["nazivfirme"].ToString());
                        }
                        red = sintetika.AddRow();
                        red.Format.Font.Name = "Blogger Sans";
                        red.Cells[0].AddParagraph((++rb).ToString());
                        try
                        {
                            DateTime datum = Convert.ToDateTime(reader["datumDokumenta"].ToString());
                            red.Cells[1].AddParagraph(datum.ToString("dd.MM.yyyy"));
                        }
                        catch
                        {
                        }
                        red.Cells[2].AddParagraph(reader["brDokVeze"].ToString());
                        red.Cells[3].AddParagraph(reader["opisDokumenta"].ToString());
                        red.Cells[4].AddParagraph(reader["duguje"].ToString());
                        red.Cells[5].AddParagraph(reader["potrazuje"].ToString());
                        // Saldo for each row comes straight from the view and isn't computed here.
                        red.Cells[6].AddParagraph(reader["saldo"].ToString());
                        duguje += toDouble(reader["duguje"].ToString());
                        potrazuje += toDouble(reader["potrazuje"].ToString());
                    }
                }
                reader.Close();
                // This last "Ukupno" row closes the final partner, or the whole range in
                // single-partner mode. With no rows at all it shows 0.00 in all three amount
                // cells.
                red = sintetika.AddRow();
                red.Format.Font.Bold = true;
                red.Format.Font.Name = "Blogger Sans";
                red.Cells[0].MergeRight = 3;
                red.Cells[0].AddParagraph("Ukupno");
                red.Cells[4].AddParagraph(duguje.ToString("0.00"));
                red.Cells[5].AddParagraph(potrazuje.ToString("0.00"));
                red.Cells[6].AddParagraph((duguje - potrazuje).ToString("0.00"));
                dokument.UseCmykColor = true;
                // The renderer is created with Unicode text enabled, which the headings need for
                // letters such as š and ž.
                PdfDocumentRenderer renderer = new PdfDocumentRenderer(true);
                renderer.Document = dokument;
                renderer.RenderDocument();
                // The path is tmpFolder and the name joined by plain concatenation, so tmpFolder
                // must end with a separator. The saved file is then opened with Process.Start.
                renderer.Save(tmpFolder + nazivFajla);
                Process.Start(tmpFolder + nazivFajla);
                connection.Close();
            }
        }
    }
}
