/*
 * Manages collective invoices: rows in the fakture table with type 'Z', each built from work
 * orders in rn that are linked through elzbirnefakture. The handlers share the form fields
 * selectedRow (the current invoice id), selectSt (the linked rn id picked in the items grid), idRN
 * and idKupca. These fields are set outside the methods shown here, and every database step opens
 * its own MySqlConnection. Adding or removing a work order, or editing the header, ends in
 * odradiZaduzenjePP. That method first recomputes the stored totals through saberiNalog and then
 * rewrites the invoice's ledger row in uplate. Grids are refreshed through rnShow and rnStShow.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MetroFramework;
using ComponentFactory.Krypton.Toolkit;
using MySql.Data.MySqlClient;
using MetroFramework.Controls;
using System.Linq;



namespace serviceVehicle
{
    public partial class zbirneFakture : KryptonForm
    {

        /// <summary>
        /// Saves the edited header of the selected invoice, then rebuilds its ledger row so that
        /// row picks up the new partner and dates.
        /// </summary>
        private void izmeniNalog_Click(object sender, EventArgs e)
        {

            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            MessageBoxIcon icon = MessageBoxIcon.Question;

            // The dates stay as text. The SQL parses them with STR_TO_DATE and MySQL's 'EUR'
            // format, which is day.month.year, so the date controls must display dd.MM.yyyy.
            string brojDok, datumDokumenta, datumIzdavanja, datumPrometa, datumValute, napomena, mestoIzdavanja, tp;

            brojDok = getBrojFak.Text.Trim();
            datumDokumenta = this.datumDokumenta.Text;
            datumIzdavanja = this.datumIzdavanja.Text;
            datumPrometa = this.datumPrometa.Text;
            datumValute = this.datumValute.Text;
            napomena = this.napomena.Text.Trim();
            mestoIzdavanja = this.mestoIzdavanja.Text;
            // The tip column is always written as "Z" here, the same marker searchButton_Click
            // filters on with tipDok = 'Z'.
            tp = "Z";

            // Both the invoice number and idKupca must be non-empty. idKupca is not filled in this
            // method; it becomes the new idPP of the invoice.
            if (brojDok.Length > 0 && idKupca.Length > 0)
            { 
                DialogResult result;

                result = MessageBox.Show("Da li se odobrava upis?", "Service 2024", buttons, icon);

                if (result == DialogResult.Yes)
                {
                    using (MySqlConnection cn2 = new MySqlConnection(variable.connStr))
                    {
                        // The row is found by selectedRow. Every header column is overwritten,
                        // including idPP, so picking another partner here moves the invoice to
                        // that partner.
                        string sql = "update  fakture set idPP = @idPP,  datumDok = STR_TO_DATE(@datumDok, GET_FORMAT(DATE, 'EUR')), datumIzdavanja = STR_TO_DATE(@datumIzdavanja, GET_FORMAT(DATE, 'EUR')), datumPrometa = STR_TO_DATE(@datumPrometa, GET_FORMAT(DATE, 'EUR')), datumValute = STR_TO_DATE(@datumValute, GET_FORMAT(DATE, 'EUR')), brojDokumenta = @brojDok, mestoIzdavanja = @mestoIzdavanja, napomena = @napomena, tip = @tip where id = @id ";
                        cn2.Open();

                        MySqlCommand cmd2 = new MySqlCommand(sql, cn2);
                        cmd2.Parameters.AddWithValue("@idPP", idKupca);
                        cmd2.Parameters.AddWithValue("@datumDok", datumDokumenta);
                        cmd2.Parameters.AddWithValue("@datumIzdavanja", datumIzdavanja);
                        cmd2.Parameters.AddWithValue("@datumPrometa", datumPrometa);
                        cmd2.Parameters.AddWithValue("@datumValute", datumValute);
                        cmd2.Parameters.AddWithValue("@brojDok", brojDok);
                        cmd2.Parameters.AddWithValue("@mestoIzdavanja", mestoIzdavanja);
                        cmd2.Parameters.AddWithValue("@napomena", napomena);
                        cmd2.Parameters.AddWithValue("@tip", tp);
                        cmd2.Parameters.AddWithValue("@id", selectedRow);
                        MySqlDataReader reader = null;
                        // ExecuteReader runs the UPDATE. The reader returns no rows and is closed
                        // straight away.
                        reader = cmd2.ExecuteReader();
                        cmd2 = null;


                        reader.Close();
                        // This must run after the UPDATE, because odradiZaduzenjePP reads
                        // brojDokumenta, idPP and the dates back from fakture to build the uplate
                        // row.
                        odradiZaduzenjePP();
                        // Called with null sender and arguments, once the save has succeeded.
                        odustaniNalog_Click(null, null);


                        MessageBox.Show(String.Format("Podaci zbirne fakture broj {0} su uspešno izmenjeni.", brojDok), "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }

                }
            }  else
                {
                    MessageBox.Show("Nisu ispunjeni obavezni parametri za otvaranje radnog naloga.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            
                
        }


        /// <summary>
        /// Reloads the partner selection box through napuniPPBox.
        /// </summary>
        private void metroButton3_Click(object sender, EventArgs e)
        {
            napuniPPBox();
        

        }

        /// <summary>
        /// Fills the invoice grid with type 'Z' invoices from faktureview, newest id first,
        /// narrowed by the search text when there is any.
        /// </summary>
        private void searchButton_Click(object sender, EventArgs e)
        {
            string qSearch = searchBar.Text.Trim();
            string sql = null;
            if (qSearch.Length > 0)
            {
                // The escaped text goes into every LIKE pattern, and the same text is also tried
                // as a day.month.year date against datumDok and datumValute. For example,
                // "15.03.2024" can match by date, while "0012" can only match through the text
                // columns.
                sql = String.Format("select * from faktureview where (brojDokumenta like '%{0}%' or datumDok like STR_TO_DATE('{0}', GET_FORMAT(DATE,'EUR'))  or datumValute like STR_TO_DATE('{0}', GET_FORMAT(DATE,'EUR')) or nazivfirme like '%{0}%' or pib like '%{0}%' or ukupnoDok like '%{0}%' or nazivMagacina like '%{0}%') and tipDok = 'Z'   order BY id DESC ", MySqlHelper.EscapeString(qSearch));
            }
            else
            {
                // An empty search box lists every type 'Z' invoice. The qSearch argument has no
                // placeholder in this string, so it has no effect.
                sql = String.Format("select * from faktureview  where tipDok = 'Z'  order BY id DESC ", qSearch);
            }
            rnShow(sql);
        }

        /// <summary>
        /// When the days field loses focus, datumValute is set to datumDokumenta plus that many
        /// days. An empty field leaves datumValute as it was.
        /// </summary>
        private void brojDana_Leave(object sender, EventArgs e)
        {


            string br = brojDana.Text.Trim();
            if (br.Length > 0)
            {
                // Convert.ToDateTime parses with the current culture. The Substring(0, 10) on the
                // next lines keeps only the date part, which assumes that culture writes dates as
                // dd.MM.yyyy. Example: 01.03.2024 plus 30 days gives "31.03.2024 00:00:00", which
                // is cut to "31.03.2024".
                DateTime dt = Convert.ToDateTime(datumDokumenta.Text);

                dt = dt.AddDays(myVar.toDouble(br));

                datumValute.Text = ((dt.Date.ToString()).Substring(0, 10));
                
                
            }



        }
        /// <summary>
        /// posebna za zaduzenje PP
        /// </summary>
        private void odradiZaduzenjePP()
        {
            // Writes the invoice's single charge entry in uplate, with tip 'F' and the invoice
            // total in potrazuje.
            using (MySqlConnection cn = new MySqlConnection(variable.connStr))
            {
                cn.Open();

                MySqlCommand command;
                MySqlDataReader reader = null;

                // saberiNalog runs first so that fakture holds fresh totals and ukupno equals the
                // current sum of ukupnoZaNalog. As a side effect it also refreshes the invoice
                // grid.
                double ukupno = saberiNalog();

                string sql = "Select * from fakture where id = @id";
                command = new MySqlCommand(sql, cn);
                command.Parameters.AddWithValue("@id", selectedRow);
                reader = command.ExecuteReader();
                // Assumes the selected invoice row exists. Read() is not checked before the
                // columns are read.
                reader.Read();
                string brojDok = reader["brojDokumenta"].ToString();
                string idPP = reader["idPP"].ToString();
                DateTime date = new DateTime();
                string dDok = "";
                string dIz = "";
                string dPr = "";

                // The three dates are parsed in the order shown. If one fails, it and the ones
                // after it stay "". For example, a bad datumIzdavanja keeps dDok but leaves dIz
                // and dPr empty, and those reach STR_TO_DATE as empty strings.
                try
                {
                    // Despite its name, dDok holds datumValute. It is written to
                    // datumDospecaObaveze, dIz goes to datumKnjizenja, and dPr (which holds
                    // datumDok) goes to datumDokumenta.
                    date = Convert.ToDateTime(reader["datumValute"].ToString());
                    dDok = date.ToString("dd.MM.yyyy");

                    date = Convert.ToDateTime(reader["datumIzdavanja"].ToString());
                    dIz = date.ToString("dd.MM.yyyy");

                    date = Convert.ToDateTime(reader["datumDok"].ToString());
                    dPr = date.ToString("dd.MM.yyyy");

                } catch
                {

                }

                reader.Close();

                // The old charge entry for this invoice is deleted before the new one is inserted.
                // Repeated calls therefore replace the entry instead of adding another. Both
                // statements run in one command and share @id.
                sql = "delete from uplate where tip = 'F' and idDokVeze=@id and idFakture = @id; ";

                sql += "Insert into uplate ( idPP, datumDokumenta, datumKnjizenja,opisDokumenta, brDokVeze,idDokVeze,duguje, potrazuje, napomena, datumDospecaObaveze, tip, idFakture ) Values (@idPP, STR_TO_DATE(@dPr, GET_FORMAT(DATE,'EUR')), STR_TO_DATE(@dIz, GET_FORMAT(DATE,'EUR')), @opis, @brDok, @id, 0, @potrazuje, '', STR_TO_DATE(@dDok, GET_FORMAT(DATE,'EUR')), 'F', @id )";



                command = null;
                command = new MySqlCommand(sql, cn);
                command.Parameters.AddWithValue("@id", selectedRow);
                command.Parameters.AddWithValue("@idPP", idPP);
                command.Parameters.AddWithValue("@dPr", dPr);
                command.Parameters.AddWithValue("@dIz", dIz);
                // The description is built from a fixed text and the invoice number.
                command.Parameters.AddWithValue("@opis", "Faktura/gotovinski racun broj " + brojDok);
                command.Parameters.AddWithValue("@brDok", brojDok);
                // The invoice total goes to potrazuje and duguje is fixed at 0. Payments booked in
                // metroButton7_Click use the opposite column.
                command.Parameters.AddWithValue("@potrazuje", ukupno);
                command.Parameters.AddWithValue("@dDok", dDok);
                reader = command.ExecuteReader();

                reader.Close();
                cn.Close();

            }
        }

        /// <summary>
        /// Recomputes the selected invoice's totals from zbirneFaktureElementiView, stores them in
        /// fakture, refreshes the grid and returns the sum of ukupnoZaNalog.
        /// </summary>
        private double saberiNalog()
        {
            double ukupno = 0;
            double ukupnoPDV = 0;
            double ukupnoNalog = 0;

            using (MySqlConnection cn = new MySqlConnection(variable.connStr))
            {

                // The three sums cover every element row whose idFakture equals selectedRow. With
                // no rows, SUM returns NULL.
                string sql = "select sum(ukupno) as ukupno, sum(ukupnoPDV) as ukupnoPDV, sum(ukupnoZaNalog) as ukupnoStavka  from zbirneFaktureElementiView where idFakture = @id";

                cn.Open();

                MySqlCommand command = new MySqlCommand(sql, cn);
                command.Parameters.AddWithValue("@id", selectedRow);
                MySqlDataReader reader = command.ExecuteReader();
                reader.Read();

                try
                {
                    // A NULL sum makes GetDouble throw. The empty catch then leaves that value and
                    // the ones after it at 0, so an invoice with no elements returns 0.
                    ukupno = reader.GetDouble(0);
                    ukupnoPDV = reader.GetDouble(1);
                    ukupnoNalog = reader.GetDouble(2);
                }
                catch
                { }


                reader.Close();

                // The recomputed values overwrite the stored totals, even when they are zeros from
                // the catch above.
                sql = "update fakture set ukupno = @ukupno, ukupnoPDV = @ukupnoPDV, ukupnoDok = @ukupnoDok where id = @id";

                command = new MySqlCommand(sql, cn);
                command.Parameters.AddWithValue("@ukupno", ukupno);
                command.Parameters.AddWithValue("@ukupnoPDV", ukupnoPDV);
                command.Parameters.AddWithValue("@ukupnoDok", ukupnoNalog);
                command.Parameters.AddWithValue("@id", selectedRow);
                reader = command.ExecuteReader();

                command = null;
                reader.Close();
                // Reloads the invoice grid so it shows the new totals. Every caller of saberiNalog
                // gets this refresh too.
                rnShow(null);
            }

            return ukupnoNalog;
        }

        /// <summary>
        /// Deletes the selected invoice, but only when it has no elements left.
        /// </summary>
        private void obrisiNalog_Click(object sender, EventArgs e)
        {
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            MessageBoxIcon icon = MessageBoxIcon.Question;

            // The && stops saberiNalog from running when nothing is selected. Otherwise a total of
            // 0 is the test for "no elements". The call also rewrites the stored totals before the
            // user confirms.
            if (!String.IsNullOrEmpty(selectedRow) && saberiNalog() == 0)
            {
                ukupnoNalogText.Text = "";

                DialogResult result;

                result = MessageBox.Show("Da li sre sigurni da želite da obrišete izabranu fakturu ?", "Service 2024", buttons, icon);

                if (result == DialogResult.Yes)
                {
                    using (MySqlConnection cn2 = new MySqlConnection(variable.connStr))
                    {
                        // Only the fakture row is deleted here. Linked rows in other tables are
                        // not touched by this statement.
                        string sql = "delete from fakture where id = @id;  ";
                        cn2.Open();

                        MySqlCommand cmd2 = new MySqlCommand(sql, cn2);
                        cmd2.Parameters.AddWithValue("@id", selectedRow);
                        MySqlDataReader reader = null;
                        reader = cmd2.ExecuteReader();
                        cmd2 = null;


                        reader.Close();

                        // Both selections are cleared before the grids reload, so rnStShow runs
                        // with no invoice and no item selected.
                        selectedRow = null;
                        selectSt = null;

                        rnShow(null);
                        rnStShow();

                        MessageBox.Show("Faktura uspešno obrisana.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                }
            }
            else
            {
                MessageBox.Show("Niste izabrali RN ili postoje stavke u RN. Brisanje otkazano.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Dispose closes this form and releases its controls.
        /// </summary>
        private void closeAll_Click(object sender, EventArgs e)
        {
            
                
                Dispose();
            
        }

        /// <summary>
        /// Opens the fiscal receipt panel for the selected invoice. Nothing happens while no
        /// invoice with a positive id is selected.
        /// </summary>
        private void stampaFI_Click(object sender, EventArgs e)
        {
            if (myVar.toInt(selectedRow) > 0)
            {
                fiBoxPanel.Visible = true;
                // The collective invoice's number and its total are shown as the document number
                // and its value.
                labelFI.Text = "Dokument broj: " + getBrojFak.Text + " Vrednost: " + saberiNalog().ToString("N2");
            }
        }

        /// <summary>
        /// Hides the fiscal receipt panel without printing.
        /// </summary>
        private void metroButton5_Click(object sender, EventArgs e)
        {
            fiBoxPanel.Visible = false;
        }

        /// <summary>
        /// Hides the work order picker panel.
        /// </summary>
        private void metroButton6_Click(object sender, EventArgs e)
        {
            artBox.Visible = false;
        }

        /// <summary>
        /// Opens the work order picker and fills rnBox with the work orders of the invoice's
        /// partner that can still be added.
        /// </summary>
        private void dodajNalog_Click(object sender, EventArgs e)
        {
            if (myVar.toDouble(selectedRow) > 0)
            {
                

                artBox.Visible = true;

                using (MySqlConnection cn = new MySqlConnection(variable.connStr))
                {
                    cn.Open();
                    try
                    {

                        string sql = "Select * from fakture where id = @id;";
                        MySqlCommand command = new MySqlCommand(sql, cn);
                        command.Parameters.AddWithValue("@id", selectedRow);
                        MySqlDataReader reader = null;
                        reader = command.ExecuteReader();
                        reader.Read();

                        // The partner of the invoice decides which work orders are offered, so
                        // only that partner's orders can be attached.
                        string idPP = reader["idPP"].ToString();



                        reader.Close();


                        // Only orders with status 'N' and stanjeNaloga 'Z' are listed. addRN_Click
                        // sets status to 'Z' and obrisiStavku_Click sets it back to 'N', so an
                        // order shows here only while it is not on an invoice.
                        sql = "Select * from rn where idPP = @idPP and status='N' and stanjeNaloga='Z';";


                        command = new MySqlCommand(sql, cn);
                        command.Parameters.AddWithValue("@idPP", idPP);
                        reader = command.ExecuteReader();

                        rnBox.Items.Clear();
                        rnBox.ResetText();

                        string id = "";
                        string rn = "";

                        int i = 0;

                        // These assignments use the empty id and rn values and reset the box's
                        // selection and text before it is filled.
                        rnBox.SelectedItem = id;
                        rnBox.SelectedText = rn;
                        rnBox.Text = rn;

                        // strArrayRN runs parallel to rnBox.Items. Entry i holds the rn id of the
                        // item at index i, whose visible text is "brojRN - ukupnoZaNalog".
                        strArrayRN = new string[999];


                        while (reader.Read())
                        {
                            id = reader["id"].ToString();
                            rn = reader["brojRN"].ToString() + " - " + reader["ukupnoZaNalog"].ToString();

                            strArrayRN[i++] = id;
                            rnBox.Items.Add(rn);

                        }

                    }
                    catch
                    {

                    }
                    cn.Close();
                }
            }
        }

        /// <summary>
        /// Attaches the work order in idRN to the selected invoice, updates stock and the ledger
        /// entry, and reloads both grids.
        /// </summary>
        private void addRN_Click(object sender, EventArgs e)
        {
            
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            MessageBoxIcon icon = MessageBoxIcon.Question;


            // idRN must parse to a positive number. It is not set in this method.
            if (myVar.toDouble(idRN) > 0)
            {

                DialogResult result;

                result = MessageBox.Show("Da li se odobrava upis?", "Service 2024", buttons, icon);

                if (result == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;


                    using (MySqlConnection cn = new MySqlConnection(variable.connStr))
                    {

                        // The link row in elzbirnefakture is what zbirneFaktureElementiView and
                        // rnStShow use to tie the order to this invoice.
                        string sql = "insert into elzbirnefakture (idFakture, idRN) values (@idFakture, @idRN)";
                        cn.Open();

                        MySqlCommand command = new MySqlCommand(sql, cn);
                        command.Parameters.AddWithValue("@idFakture", selectedRow);
                        command.Parameters.AddWithValue("@idRN", idRN);
                        MySqlDataReader reader = command.ExecuteReader();
                        reader.Close();

                        // Marking the order 'Z' takes it out of the list that dodajNalog_Click
                        // builds.
                        sql = "update rn set status = 'Z' where id = @idRN";
                        command = new MySqlCommand(sql, cn);
                        command.Parameters.AddWithValue("@idRN", idRN);
                        reader = command.ExecuteReader();
                        reader.Close();


                        //povecaj ukupno za fi
                        sql = "select * from rn  where id = @idRN";
                        command = new MySqlCommand(sql, cn);
                        command.Parameters.AddWithValue("@idRN", idRN);
                        reader = command.ExecuteReader();
                        reader.Read();

                        double ukupno = myVar.toDouble(reader["ukupno"].ToString());
                        double ukupnoPDV = myVar.toDouble(reader["ukupnoPDV"].ToString());
                        double ukupnoNalog = myVar.toDouble(reader["ukupnoZaNalog"].ToString());
                        reader.Close();

                        // The order's totals are added on top of the invoice's stored totals.
                        // odradiZaduzenjePP below then recomputes them from the view through
                        // saberiNalog, so the final stored values come from that sum.
                        sql = "update fakture set ukupno = ukupno+@ukupno, ukupnoPDV = ukupnoPDV+@ukupnoPDV, ukupnoDok = ukupnoDok+@ukupnoDok where id = @id";
                        command = new MySqlCommand(sql, cn);
                        command.Parameters.AddWithValue("@ukupno", ukupno);
                        command.Parameters.AddWithValue("@ukupnoPDV", ukupnoPDV);
                        command.Parameters.AddWithValue("@ukupnoDok", ukupnoNalog);
                        command.Parameters.AddWithValue("@id", selectedRow);
                        reader = command.ExecuteReader();
                        reader.Close();

                        //  azuriraj robu
                        sql = "select * from rnelm where idRN = @idRN";
                        command = new MySqlCommand(sql, cn);
                        command.Parameters.AddWithValue("@idRN", idRN);
                        reader = command.ExecuteReader();


                        // For each article line of the order, myVar.proracunajZalihu gets the
                        // article id. myVar.checkNiv then gets the invoice id, article id,
                        // quantity and price, with null and 0 as the last two arguments.
                        while (reader.Read())
                        {

                            myVar.proracunajZalihu(reader["idArt"].ToString());

                            myVar.checkNiv(selectedRow, reader["idArt"].ToString(), myVar.toDouble(reader["kolicina"].ToString()), myVar.toDouble(reader["cena"].ToString()), null, 0);

                        }

                        reader.Close();


                        // Runs after the link row exists, so the recomputed total and the
                        // rewritten uplate entry include the added order.
                        odradiZaduzenjePP();

                        artBox.Visible = false;
                        Cursor.Current = Cursors.Default;


                        MessageBox.Show("Radni nalog je uspešno dodat u fakturu", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        rnShow(null);
                        rnStShow();
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation and then passes the selected invoice id to myVar.printZFak.
        /// </summary>
        private void stmpaRN_Click(object sender, EventArgs e)
        {
            if (myVar.toDouble(selectedRow) > 0)
            {
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            MessageBoxIcon icon = MessageBoxIcon.Question;

            DialogResult result;

            result = MessageBox.Show("Da li želite štampu izabrane fakture/gotovinskog računa?", "Service 2024", buttons, icon);

            if (result == DialogResult.Yes)
            {
                myVar.printZFak(selectedRow);
                }
            }

        }

        /// <summary>
        /// Prints the fiscal receipt through stampaj_racun after confirmation. It then clears the
        /// item selection and reloads the items grid.
        /// </summary>
        private void prnFI_Click(object sender, EventArgs e)
        {
            if (myVar.toDouble(selectedRow) > 0)
            {
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                MessageBoxIcon icon = MessageBoxIcon.Question;

                DialogResult result;
                result = MessageBox.Show("Da li želite štampu fiskalnog isečka za izabranu zbirnu fakturu?", "Service 2024", buttons, icon);

                if (result == DialogResult.Yes)
                {
                   stampaj_racun();

                    selectSt = null;
                    rnStShow();

                }
            }
        }

        /// <summary>
        /// Hides the payment panel without booking anything.
        /// </summary>
        private void metroButton4_Click(object sender, EventArgs e)
        {
            panelPlaceno.Visible = false;
        }

        /// <summary>
        /// Books a payment for the selected invoice using the amount in iznosPlacanja and the date
        /// in datumUplate, then hides the payment panel.
        /// </summary>
        private void metroButton7_Click(object sender, EventArgs e)
        {
            if (myVar.toDouble(selectedRow) > 0)
            {
                panelPlaceno.Visible = true;

            using (MySqlConnection cn = new MySqlConnection(variable.connStr))
            {
                string sql = "select * from fakture where id = @id";

                cn.Open();

                MySqlCommand command = new MySqlCommand(sql, cn);
                command.Parameters.AddWithValue("@id", selectedRow);
                MySqlDataReader reader = command.ExecuteReader();
                reader.Read();

                // The amount is taken as typed and goes to duguje, while potrazuje is fixed at 0.
                // This mirrors the charge entry from odradiZaduzenjePP, which puts the invoice
                // total in potrazuje.
                string potrazuje = iznosPlacanja.Text;
                string brojDok = reader["brojDokumenta"].ToString();
                string idPP = reader["idPP"].ToString();
                // datumUplate must be in day.month.year form for STR_TO_DATE with the 'EUR'
                // format.
                string dPlace = datumUplate.Text;

                reader.Close();

                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    MessageBoxIcon icon = MessageBoxIcon.Question;

                    DialogResult result;

                    result = MessageBox.Show("Da li se odobrava upis?", "Service 2024", buttons, icon);

                    if (result == DialogResult.Yes)
                {

                        // The payment row shares tip 'F' and idDokVeze with the charge row but
                        // does not set idFakture, while the delete in odradiZaduzenjePP also
                        // filters on idFakture.
                        sql = "Insert into uplate ( idPP,  datumKnjizenja,opisDokumenta, brDokVeze,idDokVeze,duguje, potrazuje,  tip   ) Values (@idPP, STR_TO_DATE(@dPlace, GET_FORMAT(DATE,'EUR')), @opis, @brDok, @id, @duguje, 0, 'F' )";

                        command = new MySqlCommand(sql, cn);
                        command.Parameters.AddWithValue("@idPP", idPP);
                        command.Parameters.AddWithValue("@dPlace", dPlace);
                        command.Parameters.AddWithValue("@opis", "Uplata po broju dokumenta " + brojDok);
                        command.Parameters.AddWithValue("@brDok", brojDok);
                        command.Parameters.AddWithValue("@id", selectedRow);
                        command.Parameters.AddWithValue("@duguje", potrazuje);
                        reader = command.ExecuteReader();
                        reader.Close();

                        MessageBox.Show("Uplata prognjižena.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    cn.Close();
                }
            
            // The panel is hidden whether or not the user confirmed the payment.
            panelPlaceno.Visible = false;
            }
        }

        /// <summary>
        /// Shows the payment panel and pre-fills the amount with the invoice's stored ukupnoDok,
        /// which means a full payment by default.
        /// </summary>
        private void uplata_Click(object sender, EventArgs e)
        {
            if (myVar.toDouble(selectedRow) > 0)
            {
            panelPlaceno.Visible = true;

                using (MySqlConnection cn = new MySqlConnection(variable.connStr))
                {
                    string sql = "select * from fakture where id = @id";

                    cn.Open();

                    MySqlCommand command = new MySqlCommand(sql, cn);
                    command.Parameters.AddWithValue("@id", selectedRow);
                    MySqlDataReader reader = command.ExecuteReader();
                    reader.Read();

                    iznosPlacanja.Text = reader["ukupnoDok"].ToString();


                    reader.Close();

                    cn.Close();


                }
            }

            
        }

        /// <summary>
        /// Removes the selected work order (selectSt) from the selected invoice. It reopens the
        /// order, recomputes the totals and ledger entry, and deletes matching price-level rows.
        /// </summary>
        private void obrisiStavku_Click(object sender, EventArgs e)
        {
            if (myVar.toDouble(selectSt) > 0)
            {

                // If the order's fiscal receipt is already printed, only a notice is shown. The
                // confirmation prompt follows in either case.
                if (isPrint())
                {
                    MessageBox.Show("Fiskalni isečak za izabrani RN je već odštampan!", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                MessageBoxIcon icon = MessageBoxIcon.Question;

                DialogResult result;

                result = MessageBox.Show("Da li želite da uklonite RN iz zbirne fakture?", "Service 2024", buttons, icon);

                if (result == DialogResult.Yes)
                { 
                    using (MySqlConnection cn = new MySqlConnection(variable.connStr))
                    {
                        // Holds up to 999 article lines of the order, each as article id, price
                        // and quantity.
                        string[,] niv = new string[999, 3];
                        string dok = null;

                        string sql = "select * from fakture where id = @id";
                        cn.Open();

                        MySqlCommand command = new MySqlCommand(sql, cn);
                        command.Parameters.AddWithValue("@id", selectedRow);
                        MySqlDataReader reader = command.ExecuteReader();
                        reader.Read();

                        // The invoice date is kept as dd.MM.yyyy text, because it is later matched
                        // against nivelacije._datumRacuna through STR_TO_DATE with the 'EUR'
                        // format.
                        dok = Convert.ToDateTime(reader["datumDok"].ToString()).ToString("dd.MM.yyyy");


                        reader.Close();

                        // Deleting the link and setting status back to 'N' makes the order
                        // selectable again in dodajNalog_Click.
                        sql = " delete from elzbirnefakture where idFakture = @id and idRN = @idRN; update rn set status = 'N' where id = @idRN;";

                        command = new MySqlCommand(sql, cn);
                        command.Parameters.AddWithValue("@id", selectedRow);
                        command.Parameters.AddWithValue("@idRN", selectSt);
                        reader = command.ExecuteReader();

                        reader.Close();
                        
                        // odradiZaduzenjePP calls saberiNalog itself, so the totals are recomputed
                        // twice here. The stored result is the same.
                        saberiNalog();
                        odradiZaduzenjePP();

                        // Only the first nivelacije row with the invoice's date is used.
                        sql = "select * from nivelacije where _datumRacuna = STR_TO_DATE(@dok, GET_FORMAT(DATE,'EUR')) limit 1";
                        command = new MySqlCommand(sql, cn);
                        command.Parameters.AddWithValue("@dok", dok);
                        reader = command.ExecuteReader();
                        reader.Read();

                        double idNiv = 0;

                        try
                        {
                            // If no row matched, reading "id" throws. idNiv then stays 0 and the
                            // cleanup below is skipped.
                            idNiv = myVar.toDouble(reader["id"].ToString());

                        } catch
                        {
                        }
                        reader.Close();

                            if (idNiv > 0)
                            {
                                sql = "select * from rnelm where idRN = @idRN";
                                command = new MySqlCommand(sql, cn);
                                command.Parameters.AddWithValue("@idRN", selectSt);
                                reader = command.ExecuteReader();

                                int i = 0;

                                while (reader.Read())
                                {

                                    niv[i, 0] = reader["idArt"].ToString();
                                    niv[i, 1] = reader["cena"].ToString();
                                    niv[i, 2] = reader["kolicina"].ToString();
                                    i++;
                                }

                                reader.Close();

                                sql = "";

                                for (int j = 0; j < i; j++)
                                {
                                    // The loop builds one batch with a numbered parameter set per
                                    // line. Example: two lines give the parameters @idArt0,
                                    // @kolicina0, @cena0 and @idArt1, @kolicina1, @cena1, all
                                    // sharing @idNiv.
                                    sql += String.Format(" delete from stnivelacije where idArt = @idArt{0} and kolicina = @kolicina{0} and nMPCena = @cena{0} and idNivelacije = @idNiv;", j);
                                }

                                command = new MySqlCommand(sql, cn);
                                for (int j = 0; j < i; j++)
                                {
                                    command.Parameters.AddWithValue("@idArt" + j, niv[j, 0]);
                                    command.Parameters.AddWithValue("@kolicina" + j, niv[j, 2]);
                                    command.Parameters.AddWithValue("@cena" + j, niv[j, 1]);
                                }
                                command.Parameters.AddWithValue("@idNiv", idNiv);
                                reader = command.ExecuteReader();
                                reader.Close();

                                // myVar.saberiNivelaciju receives the id of the price-level
                                // document after its rows were deleted.
                                myVar.saberiNivelaciju(idNiv.ToString());

                            }

                        MessageBox.Show("RN je uspešno uklonjen iz zbirne fakture!", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    

                    rnShow(null);
                    rnStShow();
                    }

                }

            }
        }

        /// <summary>
        /// Reports whether the first elzbirnefakture row for the selected order has fiskal equal to
        /// "Y". Any other value gives false.
        /// </summary>
        private bool isPrint()
        {
            bool result = false;
            using (MySqlConnection cn = new MySqlConnection(variable.connStr))
            {
                string sql = "select * from elzbirnefakture where idRN = @idRN";
                cn.Open();

                MySqlCommand command = new MySqlCommand(sql, cn);
                command.Parameters.AddWithValue("@idRN", selectSt);
                MySqlDataReader reader = command.ExecuteReader();
                reader.Read();

                if (reader["fiskal"].ToString() == "Y")
                {
                    result = true;
                }

                reader.Close();
                cn.Close();

                
            }

            return result;
        }

        /// <summary>
        /// Hides the fiscal receipt panel without printing.
        /// </summary>
        private void odustani_fiskal_Click(object sender, EventArgs e){ 
            fiBoxPanel.Visible = false;
        }
    }
}
