/*
 * Builds, for one chosen warehouse and date range, a PDF ledger of invoice turnover that splits
 * each invoice into goods and services, then opens the file. The constructor fills the warehouse
 * combo from the mag table and keeps each row's id in strArrayMag at the same position as its
 * combo item. Picking an item copies that id into idMagacina, and the print handler refuses to run
 * while it is empty. Printing reads firm and warehouse data, walks the matching invoices, and
 * calls ukupnoRoba and ukupnoUsluga once each per invoice. Each helper runs on its own connection
 * while the invoice reader stays open on the print connection.
 */
namespace serviceVehicle

{
    using System;
    using System.Windows.Forms;
    using MySql.Data.MySqlClient;
    using System.Diagnostics;
    using static System.Net.Mime.MediaTypeNames;

    using MigraDocCore.DocumentObjectModel;
    using MigraDocCore.DocumentObjectModel.Tables;
    using MigraDocCore.Rendering;
    using IOSystem = System.IO.File;
    using ComponentFactory.Krypton.Toolkit;

    public partial class kpo : KryptonForm
    {

        /// <summary>
        /// Used only to turn the transactionType column into an int while printing.
        /// </summary>
        private variable myVar = new variable();
        /// <summary>
        /// Id of the selected warehouse as text; an empty string means no choice has been made,
        /// which blocks printing.
        /// </summary>
        private string idMagacina = "";
        /// <summary>
        /// Warehouse ids stored by combo position, so strArrayMag[i] belongs to magBox.Items[i];
        /// napuniMag rebuilds it on every fill.
        /// </summary>
        private string[] strArrayMag = new string[999];

        public kpo()
        {
            InitializeComponent();

            // Forces day.month.year text, because printBtn_Click later cuts the picker's Text at
            // fixed character positions.
            _odDatuma.Format = DateTimePickerFormat.Custom;
            _odDatuma.CustomFormat = "dd.MM.yyyy";
            
            _doDatuma.Format = DateTimePickerFormat.Custom;
            _doDatuma.CustomFormat = "dd.MM.yyyy";


            // Wired before napuniMag fills the list, so every later selection keeps idMagacina in
            // step with the combo.
            magBox.SelectedIndexChanged += magBox_SelectedIndexChanged;
            magBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            magBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

            napuniMag();
        }

        /// <summary>
        /// Disposing the form closes its window.
        /// </summary>
        private void btnZatvori_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Maps the selected row back to its database id through the parallel array filled by
        /// napuniMag.
        /// </summary>
        private void magBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            idMagacina = strArrayMag[magBox.SelectedIndex];

        }


        #region KPO

        /// <summary>
        /// Loads every warehouse ordered by id and shows each one as "naziv - lokacija". The first
        /// reader row goes to combo index 0 and array index 0, the second to index 1, and so on.
        /// </summary>
        private void napuniMag()
        {
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();

                MySqlCommand cmd = new MySqlCommand("SELECT * FROM mag   order by id", conn);

                MySqlDataReader reader = cmd.ExecuteReader();

                magBox.Items.Clear();
                magBox.ResetText();
                string tmpMag;
                string tmpMagacin;

                int brojacMag = 0;
                // Clears the old choice and array together with the combo items, so a stale id
                // cannot survive a reload.
                idMagacina = "";
                strArrayMag = new string[999];
                while (reader.Read())
                {
                    tmpMag = reader["id"].ToString();
                    tmpMagacin = reader["naziv"].ToString()
                        + " - " + reader["lokacija"].ToString();
                    strArrayMag[brojacMag++] = tmpMag;
                    magBox.Items.Add(tmpMagacin);

                }
                conn.Close();
            }
        }



        /// <summary>
        /// Returns the sum of ukupno over the goods lines (roba = 'Y') of one invoice. When there
        /// are no such lines SUM yields NULL, GetDouble throws, and the empty catch leaves the
        /// result at 0.
        /// </summary>
        private double ukupnoRoba(string id)
        {
            double povrat = 0;
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                string tmpCMD =
                    " select sum(ukupno) as ukupno from st_racuni_view where id_racuna = @id and roba = 'Y' ";

                MySqlCommand cmd = new MySqlCommand(tmpCMD, conn);
                cmd.Parameters.AddWithValue("@id", id);


                MySqlDataReader reader = cmd.ExecuteReader();

                reader.Read();
                try {

                    povrat = reader.GetDouble(0);
                } catch {
                }

                reader.Close();
                conn.Close();
            }

            return povrat;

        }

        /// <summary>
        /// Same as ukupnoRoba but sums service lines (roba = 'N'); an invoice with no service lines
        /// gives 0.
        /// </summary>
        private double ukupnoUsluga(string id)
        {
            double povrat = 0;
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                string tmpCMD =
                    " select sum(ukupno) as ukupno from st_racuni_view where id_racuna = @id and roba = 'N' ";

                MySqlCommand cmd = new MySqlCommand(tmpCMD, conn);
                cmd.Parameters.AddWithValue("@id", id);


                MySqlDataReader reader = cmd.ExecuteReader();

                reader.Read();
                try {

                    povrat = reader.GetDouble(0);
                } catch {
                }

                reader.Close();
                conn.Close();
            }

            return povrat;

        }

        /// <summary>
        /// Asks for confirmation, then builds and opens the PDF report. Without a chosen warehouse
        /// it only shows a notice.
        /// </summary>
        private void printBtn_Click(object sender, EventArgs e)
        {

            String poruka;
            String title;
            MessageBoxButtons buttons;
            MessageBoxIcon icon;
            DialogResult dialogResult;

            string fajl;
            string instalacija;


            poruka = "Da li želite štampu KPO?";
            title = "Service 2024";
            // The PDF is named after the current tick count.
            fajl = System.DateTime.Now.Ticks.ToString() + ".pdf";


            // The wait cursor is set before the confirmation dialog and put back at the end on
            // every path.
            Cursor.Current = Cursors.WaitCursor;

            if (idMagacina != "")
            {
                buttons = MessageBoxButtons.YesNo;
                icon = MessageBoxIcon.Question;
                dialogResult = MessageBox.Show(poruka, title, buttons, icon);

                if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                {

                    instalacija = variable.tmpFolder;

                    // Create a MigraDoc document

                    string firma = variable.firma;

                    string tmpSql = "Select * from mag where id = @id";
                    ;
                    MySqlConnection conn = new MySqlConnection(variable.connStr);

                    conn.Open();

                    MySqlCommand cmd = new MySqlCommand(tmpSql, conn);
                    cmd.Parameters.AddWithValue("@id", idMagacina);


                    MySqlDataReader reader = cmd.ExecuteReader();

                    // Reads only the first matching warehouse row.
                    reader.Read();

                    string tmpMagacin = reader["naziv"].ToString();
                    reader.Close();

                    tmpSql = "select * from system";
                    cmd = new MySqlCommand(tmpSql, conn);

                    reader = cmd.ExecuteReader();

                    reader.Read();
                    // The header text is the configured firm name plus PIB and MB, taken from the
                    // first row of the system table.
                    firma = firma + "\r\nPIB:" + reader["pib"].ToString() + "  MB:" + reader["mb"].ToString();
                    reader.Close();



                    MigraDocCore.DocumentObjectModel.Document document = new Document();



                    #region Style



                    #endregion
                    #region Page setup

                    // A4 is 21cm wide, and with 1cm left and right margins 19cm is usable, exactly
                    // the 1+9+3+3+3 cm of the five table columns below.
                    document.DefaultPageSetup.PageFormat = PageFormat.A4;
                    document.DefaultPageSetup.Orientation = MigraDocCore.DocumentObjectModel.Orientation.Portrait;
                    document.DefaultPageSetup.TopMargin = "1.5cm";
                    document.DefaultPageSetup.LeftMargin = "1.0cm";
                    document.DefaultPageSetup.RightMargin = "1.0cm";
                    document.DefaultPageSetup.BottomMargin = "1.5cm";
                    document.DefaultPageSetup.FooterDistance = "0.7cm";


                    #endregion
                    #region Section

                    Section section = document.AddSection();

                    #endregion
                    #region Header footer
                    // Footer
                    var paragraph = section.Footers.Primary.AddParagraph();
                    paragraph.Format.Alignment = ParagraphAlignment.Right;
                    paragraph.Format.Font.Size = 6;

                    String Link = "Power by service * http://vendor.example/auto-servis/ *";
                    Link += "EMail:info@vendor.example  ";
                    paragraph.AddText(Link);
                    paragraph.AddLineBreak();
                    // Produces "Strana X od Y", with the current page and total page count filled
                    // in at render time.
                    paragraph.AddText("Strana ");
                    paragraph.AddPageField();
                    paragraph.AddText(" od ");
                    paragraph.AddNumPagesField();


                    // Header

                    paragraph = section.AddParagraph();
                    paragraph.Format.Alignment = ParagraphAlignment.Left;
                    paragraph.Format.Font.Size = 10;
                    paragraph.AddFormattedText(firma, TextFormat.Bold);
                    paragraph.AddLineBreak();
                    paragraph.Format.Font.Size = 8;
                    paragraph.AddFormattedText("Štampano ", TextFormat.Italic);
                    // A date field, so the printed timestamp is the render time, not a value
                    // stored in the document.
                    paragraph.AddDateField("dd.MM.yyyy HH:mm");


                    paragraph = section.AddParagraph();
                    paragraph.Format.SpaceBefore = "0.4cm";
                    paragraph.Format.Font.Size = 12;
                    paragraph.Format.Font.Name = "Blogger Sans";
                    paragraph.Format.Alignment = ParagraphAlignment.Center;
                    paragraph.AddFormattedText("Knjiga o ostvarenom prometu", TextFormat.Bold);

                    paragraph = section.AddParagraph();
                    paragraph.Format.SpaceBefore = "0.4cm";
                    paragraph.Format.Font.Size = 10;
                    paragraph.Format.Alignment = ParagraphAlignment.Center;
                    paragraph.AddFormattedText("Od datuma " + _odDatuma.Text + " do datuma " + _doDatuma.Text, TextFormat.Bold);

                    paragraph.AddLineBreak();
                    paragraph.AddLineBreak();
                    paragraph.AddLineBreak();


                    #endregion


                    #region Tabela stavke


                    MigraDocCore.DocumentObjectModel.Tables.Table table = section.AddTable();
                    table.Style = "Table";
                    table.Format.Font.Name = "Blogger Sans";
                    table.Format.Font.Size = 9;

                    table.Borders.Width = 0.1;
                    table.Borders.Left.Width = 0;
                    table.Borders.Right.Width = 0;
                    table.Rows.LeftIndent = 0;

                    // Columns in order: running row number, date and description, goods, services,
                    // and their sum.
                    Column col1 = table.AddColumn("1.0cm");
                    col1.Format.Alignment = ParagraphAlignment.Left;

                    col1 = table.AddColumn("9.0cm");
                    col1.Format.Alignment = ParagraphAlignment.Left;

                    col1 = table.AddColumn("3.0cm");
                    col1.Format.Alignment = ParagraphAlignment.Right;

                    col1 = table.AddColumn("3.cm");
                    col1.Format.Alignment = ParagraphAlignment.Right;

                    col1 = table.AddColumn("3.0cm");
                    col1.Format.Alignment = ParagraphAlignment.Right;


                    Row row = table.AddRow();
                    // A heading row is repeated at the top of every page the table spills onto.
                    row.HeadingFormat = true;
                    row.Format.Alignment = ParagraphAlignment.Center;
                    row.Format.Font.Bold = true;


                    row.Cells[0].AddParagraph("");

                    row.Cells[1].AddParagraph("Datum i opis knjiženja");

                    row.Cells[2].AddParagraph("Od prodaje proizvoda");
                    row.Cells[3].AddParagraph("Od prodaje usluge");
                    row.Cells[4].AddParagraph("Svega prihodi");

                    

                    // Rebuilds "dd.MM.yyyy" picker text as yyyyMMdd for the query, e.g.
                    // "05.03.2024" becomes "20240305". This depends on the custom format set in
                    // the constructor.
                    string tmpOdDatuma = _odDatuma.Text.Substring(6, 4) + _odDatuma.Text.Substring(3, 2) + _odDatuma.Text.Substring(0, 2);
                    string tmpDoDatuma = _doDatuma.Text.Substring(6, 4) + _doDatuma.Text.Substring(3, 2) + _doDatuma.Text.Substring(0, 2);


                    // brRedova numbers every invoice row; brojacReda counts rows since the last
                    // carry-over block.
                    int brRedova = 0;
                    double ukupanPromet = 0;
                    double ukupanPrometUsluge = 0;


                    reader.Close();
                    // Turnover of the rows since the last carry-over block, kept apart from the
                    // cumulative ukupanPromet/ukupanPrometUsluge.
                    double dotadasnjiPromet = 0;
                    double dotadasnjuUsluge = 0;

                    // Rows before the first carry-over block. After that block the limit becomes
                    // 32, so a page-sized chunk fits under the repeated header.
                    int brojacMax = 29;
                   
                    // Selects invoices of the chosen warehouse within the range, limited to
                    // invoiceType 0 or 4. Both bounds are inclusive and compared against the
                    // yyyyMMdd strings.
                    tmpSql =
                        "SELECT * from racuni_view where (_datum >= @odDatuma and _datum <= @doDatuma and id_magacina = @idMagacina) and (invoiceType = 0 or invoiceType = 4) ";

                                       
                    cmd = new MySqlCommand(tmpSql, conn);
                    cmd.Parameters.AddWithValue("@odDatuma", tmpOdDatuma);
                    cmd.Parameters.AddWithValue("@doDatuma", tmpDoDatuma);
                    cmd.Parameters.AddWithValue("@idMagacina", idMagacina);
                    reader = cmd.ExecuteReader();
                    int brojacReda=0;
                    while (reader.Read())
                    {

                        // Each invoice costs two extra queries, each on a new connection, because
                        // the print connection is still busy with this reader.
                        double tmpRobaPlus = ukupnoRoba(reader["id"].ToString()); 
                        double tmpUslugaPlus = ukupnoUsluga(reader["id"].ToString());

                        int transactionType = myVar.toInt(reader["transactionType"].ToString());

                        brRedova++;
                        brojacReda++;
                        row = table.AddRow();
                        row.Format.Font.Bold = false;
                        row.Cells[0].AddParagraph(brRedova.ToString());

                        string rowInfoKomitent = reader["nazivfirme"].ToString();
                        // An empty customer name is replaced by a line break, so the description
                        // cell still has a second line.
                        if (rowInfoKomitent.Length == 0)
                        {
                            rowInfoKomitent = "\n\r";
                        }

                        // transactionType 0 adds to the running totals and prints positive
                        // amounts. Any other value subtracts them and prints negated amounts
                        // marked STORNO.
                        if (transactionType == 0)
                        {
                            dotadasnjiPromet = dotadasnjiPromet + tmpRobaPlus;
                            dotadasnjuUsluge = dotadasnjuUsluge + tmpUslugaPlus;
                            // The date shown is the first ten characters of the __datum column.
                            row.Cells[1].AddParagraph("Račun/Datum: " + reader["invoiceNumber"].ToString() + " / "
                                + reader["__datum"].ToString().Substring(0, 10) + "\r\n"
                                + rowInfoKomitent);

                            row.Cells[2].AddParagraph(tmpRobaPlus.ToString("N2"));
                            row.Cells[3].AddParagraph(tmpUslugaPlus.ToString("N2"));
                            row.Cells[4].AddParagraph((tmpRobaPlus + tmpUslugaPlus).ToString("N2"));
                        }
                        else
                        {
                            dotadasnjiPromet = dotadasnjiPromet - tmpRobaPlus;
                            dotadasnjuUsluge = dotadasnjuUsluge - tmpUslugaPlus;
                            row.Cells[1].AddParagraph("Račun/Datum: " + reader["invoiceNumber"].ToString() + " / "
                                + reader["__datum"].ToString().Substring(0, 10) + "\r\n"
                                + rowInfoKomitent + " - STORNO");

                            row.Cells[2].AddParagraph((-1.00 * tmpRobaPlus).ToString("N2")); 
                            row.Cells[3].AddParagraph((-1.00 * tmpUslugaPlus).ToString("N2"));
                            row.Cells[4].AddParagraph((-1.00 * (tmpRobaPlus + tmpUslugaPlus)).ToString("N2"));

                        }


                        
                        // After brojacMax rows, two bold rows are added: "Svega za prenos" closes
                        // the chunk and "Donos" opens the next, both with the cumulative totals.
                        // Example: 70 invoices give rows 1–29, a block, 30–61, a block, then 62–70
                        // before the final rows.
                        if (brojacReda == brojacMax)
                        {
                            row = table.AddRow();
                            row.Format.Font.Bold = true;
                            
                            // The chunk's subtotal is folded into the cumulative totals before
                            // they are printed. The subtotal is then reset, so no amount is
                            // counted twice.
                            ukupanPromet = ukupanPromet + dotadasnjiPromet;
                            ukupanPrometUsluge = ukupanPrometUsluge + dotadasnjuUsluge;
                            

                            row.Cells[0].AddParagraph();
                            row.Cells[1].AddParagraph("\r\nSvega za prenos");
                            row.Cells[2].AddParagraph("\r\n" + ukupanPromet.ToString("N2"));
                            row.Cells[3].AddParagraph("\r\n" + ukupanPrometUsluge.ToString("N2"));
                            row.Cells[4].AddParagraph("\r\n" + (ukupanPromet + ukupanPrometUsluge).ToString("N2"));



                            row = table.AddRow();
                            row.Format.Font.Bold = true;
                            row.Cells[0].AddParagraph();
                            row.Cells[1].AddParagraph("\r\nDonos");
                            row.Cells[2].AddParagraph("\r\n" + ukupanPromet.ToString("N2"));
                            row.Cells[3].AddParagraph("\r\n" + ukupanPrometUsluge.ToString("N2"));
                            row.Cells[4].AddParagraph("\r\n" + (ukupanPromet + ukupanPrometUsluge).ToString("N2"));
                            
                            dotadasnjiPromet = 0;
                            dotadasnjuUsluge = 0;
                            brojacReda = 0;
                            // Every chunk after the first holds 32 rows.
                            brojacMax = 32;

                        }

                    }

                    // The last partial page is added into the running totals first, so the closing
                    // row, like the page-break rows, and the "Ukupno" row below show the total for
                    // the whole range.
                    ukupanPromet = ukupanPromet + dotadasnjiPromet;
                    ukupanPrometUsluge = ukupanPrometUsluge + dotadasnjuUsluge;
                    row = table.AddRow();
                    row.Format.Font.Bold = true;
                    row.Cells[0].AddParagraph();
                    row.Cells[1].AddParagraph("\r\nSvega za prenos");
                    row.Cells[2].AddParagraph("\r\n" + ukupanPromet.ToString("N2"));
                    row.Cells[3].AddParagraph("\r\n" + ukupanPrometUsluge.ToString("N2"));
                    row.Cells[4].AddParagraph("\r\n" + (ukupanPromet + ukupanPrometUsluge).ToString("N2"));

                    row = table.AddRow();
                    row.Format.Font.Bold = true;
                    row.Cells[0].AddParagraph();
                    row.Cells[1].AddParagraph("\r\nUkupno");
                    row.Cells[2].AddParagraph("\r\n" + ukupanPromet.ToString("N2"));
                    row.Cells[3].AddParagraph("\r\n" + ukupanPrometUsluge.ToString("N2"));
                    row.Cells[4].AddParagraph("\r\n" + (ukupanPromet + ukupanPrometUsluge).ToString("N2"));


                    


                    #endregion


                    #region Render
                    document.UseCmykColor = true;
                    // Unicode rendering lets characters such as Š and č in the texts appear in the
                    // PDF.
                    const bool unicode = true;

                    PdfDocumentRenderer pdfRenderer =
                    new PdfDocumentRenderer(unicode);

                    pdfRenderer.Document = document;

                    pdfRenderer.RenderDocument();

                    // The folder and file name are joined directly, so variable.tmpFolder must end
                    // with a path separator.
                    pdfRenderer.Save(instalacija + fajl);

                    // Hands the saved PDF to the shell, which opens it with whatever program
                    // handles .pdf files.
                    Process.Start(instalacija + fajl);

                    conn.Close();


                    #endregion

                }

            }
            else
            {
                // Display the MessageBox.
                buttons = MessageBoxButtons.OK;
                icon = MessageBoxIcon.Information;
                poruka = "Morate izabrati magacin za koji želite da odštampate KPO!";
                MessageBox.Show(poruka, title, buttons, icon);
            }

            Cursor.Current = Cursors.Default;
        }
        #endregion


    }
}
