/*
 * Adds new articles to the artikli table and books payments against a selected calculation, using
 * controls and fields shared across this partial form class. Two combo boxes are filled from the
 * tax-rate and article-group tables, and parallel string arrays keep each row's id at the same
 * index as its display entry. The fields idStope and idGrp pick which entry is preselected, and
 * together with a free article ID they gate the insert. After a successful insert, or a cancel,
 * the same reset clears the inputs, zeroes both ids and refills both lists. Payments are a
 * two-step flow: button2_Click opens panelPlaceno prefilled from kalkulacijeview, and
 * metroButton7_Click writes one row into uplate.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using MySql.Data.MySqlClient;
namespace serviceVehicle
{
    public partial class kalkulacije : KryptonForm
    {
        /// <summary>
        /// Refills the tax-rate combo ps from poreskestope, reading column 0 as the id, column 1 as
        /// the label and column 2 as the percentage.
        /// </summary>
        void napuniPoreskeStope()
        {
            using (MySqlConnection con = new MySqlConnection(variable.connStr))
            {
                con.Open();
                ps.Items.Clear();
                ps.ResetText();
                // Only rates whose t_allowed is 'Y' are listed, ordered by t_id, so the list order
                // follows the ids.
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM poreskestope  where t_allowed = 'Y' order by t_id", con);
                MySqlDataReader rd = cmd.ExecuteReader();
                // A new 99-slot array is built on every call; because the id and the combo entry
                // are added in the same pass, arrayPStope[k] holds the id of ps item k.
                arrayPStope = new string[99];
                int i = 0;
                double idPoreskeStope = 0;
                string prStopa;
                string procenat;
                while (rd.Read())
                {
                    idPoreskeStope = rd.GetDouble(0);
                    procenat = rd.GetString(2).Trim();
                    prStopa = rd.GetString(1).Trim();
                    arrayPStope[i++] = idPoreskeStope.ToString();
                    ps.Items.Add(prStopa + " - " + procenat);
                    // This preselects the entry matching the current idStope; for example, with
                    // idStope 3 the row with id 3 becomes the shown text, and after a reset to 0
                    // nothing matches unless a row has id 0.
                    if (idPoreskeStope == idStope)
                    {
                        ps.SelectedText = prStopa + " - " + procenat;
                        ps.Text = prStopa + " - " + procenat;
                        ps.SelectedItem = idPoreskeStope.ToString();
                    }
                }
                con.Close();
            }
        }
        /// <summary>
        /// Returns true when an article with the ID typed in boxBarCode already exists, and shows
        /// an error in that case.
        /// </summary>
        bool chekID()
        {
            string id = boxBarCode.Text.Trim();
            bool retVal = false;
            // An empty ID skips the query and returns false, which leaves the decision to the
            // other checks in upisiArt_Click.
            if (id.Length > 0)
            {
                using (MySqlConnection con = new MySqlConnection(variable.connStr))
                {
                    con.Open();
                    try
                    {
                        MySqlCommand cmd = new MySqlCommand("SELECT * FROM artikli where id = @id", con);
                        cmd.Parameters.AddWithValue("@id", id);
                        // After one Read, HasRows is true as soon as any article matches the
                        // parameterised id.
                        MySqlDataReader rd = cmd.ExecuteReader(); rd.Read();
                        if (rd.HasRows) { MessageBox.Show("Izabrani ID artikla je već unešen u bazu podataka! Izaberite drugi ID!", "Service", MessageBoxButtons.OK, MessageBoxIcon.Error); retVal = true; }
                    }
                    catch { }
                    // Any database error is caught above and leaves retVal false, so the insert is
                    // then attempted.
                    con.Close();
                }
            }
            return retVal;
        }
        /// <summary>
        /// Inserts the article described by the form fields after a Yes confirmation, then resets
        /// the entry panel and reruns the barcode lookup.
        /// </summary>
        private void upisiArt_Click(object sender, EventArgs e)
        {
            string id = boxBarCode.Text.Trim();
            string naziv = this.naziv.Text.Trim();
            string dopunskiNaziv = this.dopunskiNaziv.Text.Trim();
            string jm = this.jm.Text.Trim();
            string barCode = this.barCode.Text.Trim();
            // New articles are stored with a price of 0 and roba fixed at 'Y'.
            double prodajnaCenaPdv = 0;
            string kataloskiBr = this.kataloskiBr.Text.Trim();
            string roba = "Y";
            // A duplicate ID makes chekID show its own message, after which the else branch below
            // also shows the generic missing-data message.
            if (chekID() == false && idGrp > 0 && idStope > 0)
            {
                if (DialogResult.Yes == MessageBox.Show("Da li se odabrava upis?", "Service 2024", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    string upit = "insert into artikli (id, naziv, dopunskiNaziv, jm, barCode, idPoreskeStope, idGrupe, kataloskiBroj, prodajnaCenaPDV, roba) values (@id, @naziv, @dopunskiNaziv, @jm, @barCode, @idPoreskeStope, @idGrupe, @kataloskiBroj, @prodajnaCenaPDV, @roba)";
                    using (MySqlConnection con = new MySqlConnection(variable.connStr))
                    {
                        try
                        {
                            con.Open(); MySqlCommand cmd = new MySqlCommand(upit, con);
                            cmd.Parameters.AddWithValue("@id", id);
                            cmd.Parameters.AddWithValue("@naziv", naziv);
                            cmd.Parameters.AddWithValue("@dopunskiNaziv", dopunskiNaziv);
                            cmd.Parameters.AddWithValue("@jm", jm);
                            cmd.Parameters.AddWithValue("@barCode", barCode);
                            cmd.Parameters.AddWithValue("@idPoreskeStope", idStope);
                            cmd.Parameters.AddWithValue("@idGrupe", idGrp);
                            cmd.Parameters.AddWithValue("@kataloskiBroj", kataloskiBr);
                            cmd.Parameters.AddWithValue("@prodajnaCenaPDV", prodajnaCenaPdv);
                            cmd.Parameters.AddWithValue("@roba", roba);
                            // ExecuteReader runs the insert. The success message appears only if
                            // no exception occurred; a failed insert is shown and the form keeps
                            // what was entered.
                            MySqlDataReader rd = cmd.ExecuteReader(); MessageBox.Show("Uspešno upisan slog.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception ex) { MessageBox.Show(ex.Message, "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                        // Reached only after a successful insert, because the catch returns and
                        // leaves the entered values in place.
                        con.Close();
                        splitContainer5.Panel2.Enabled = false;
                        this.naziv.Text = "";
                        this.dopunskiNaziv.Text = "";
                        // "kom" is restored as the default unit of measure.
                        this.jm.Text = "kom";
                        this.barCode.Text = "";
                        this.kataloskiBr.Text = "";
                        // Zeroing both ids before the refills below means neither combo preselects
                        // an entry.
                        idStope = 0;
                        idGrp = 0;
                        lControl = true;
                        napuniPoreskeStope();
                        napuniGrupeArt();
                        btnDodajSt.Enabled = true;
                        // Runs the barcode box's leave handler with null arguments while
                        // boxBarCode still holds the newly stored ID, then moves focus to the
                        // quantity box.
                        boxBarCode_Leave(null, null);
                        boxKolicina.Focus();
                    }
                }
            }
            else { MessageBox.Show("Nisu popunjeni svi parametri za unos podataka. Proverite unete podatke!", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        /// <summary>
        /// Refills boxGrupe from artgroup the same way napuniPoreskeStope fills ps, keeping the ids
        /// in arrayGrpArt at matching indexes.
        /// </summary>
        void napuniGrupeArt()
        {
            using (MySqlConnection con = new MySqlConnection(variable.connStr))
            {
                con.Open();
                boxGrupe.Items.Clear();
                boxGrupe.ResetText();
                // Rows are sorted by naziv, so the array index follows name order, not id order.
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM artgroup order by naziv", con);
                MySqlDataReader rd = cmd.ExecuteReader();
                arrayGrpArt = new string[99];
                int i = 0;
                double idGrupe = 0;
                string gr;
                string ident;
                while (rd.Read())
                {
                    idGrupe = rd.GetDouble(0);
                    // Each list entry shows the group name (column 1) and its id (column 0)
                    // around the dash.
                    ident = rd.GetString(0).Trim();
                    gr = rd.GetString(1).Trim();
                    arrayGrpArt[i++] = idGrupe.ToString();
                    boxGrupe.Items.Add(gr + " - " + ident);
                    // Preselects the group whose id equals idGrp; after a reset to 0 no entry is
                    // chosen unless a group has id 0.
                    if (idGrupe == idGrp)
                    {
                        boxGrupe.SelectedText = gr + " - " + ident;
                        boxGrupe.Text = gr + " - " + ident;
                        boxGrupe.SelectedItem = idGrupe.ToString();
                    }
                }
                con.Close();
            }
        }

        /// <summary>
        /// Cancels article entry with the same reset as a successful insert, but it does not rerun
        /// the barcode lookup and returns focus to the barcode box with its text selected.
        /// </summary>
        private void odustaniArt_Click(object sender, EventArgs e)
        {
            splitContainer5.Panel2.Enabled = false;
            naziv.Text = "";
            dopunskiNaziv.Text = "";
            jm.Text = "kom";
            barCode.Text = "";
            kataloskiBr.Text = "";
            idStope = 0;
            idGrp = 0;
            napuniPoreskeStope();
            napuniGrupeArt();
            btnDodajSt.Enabled = true;
            lControl = true;
            boxBarCode.Focus();
            boxBarCode.SelectAll();
        }

        /// <summary>
        /// Opens the payment panel for the calculation in selectedRow, prefilling the amount from
        /// the razlika column of kalkulacijeview.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            if (selectedRow > 0)
            {
                panelPlaceno.Visible = true;
                using (MySqlConnection conn = new MySqlConnection(variable.connStr))
                {
                    string cmdQuery = string.Format("select * from kalkulacijeview where id = {0}", selectedRow);
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(cmdQuery, conn);
                    MySqlDataReader MyDataReader = cmd.ExecuteReader();
                    MyDataReader.Read();
                    iznosPlacanja.Text = MyDataReader["razlika"].ToString();
                    // The bank defaults to variable._naziv_banke and the statement number is
                    // cleared so the user types it in.
                    banka.Text = variable._naziv_banke;
                    broj_izvoda.Text = "";
                    MyDataReader.Close();
                    conn.Close();
                    broj_izvoda.Focus();
                }
            }
        }

        /// <summary>
        /// Hides the payment panel without writing anything.
        /// </summary>
        private void metroButton4_Click(object sender, EventArgs e)
        {
            panelPlaceno.Visible = false;
        }

        /// <summary>
        /// Books the payment shown in panelPlaceno as a row in uplate linked to the selected
        /// calculation.
        /// </summary>
        private void metroButton7_Click(object sender, EventArgs e)
        {
            if (selectedRow > 0)
            {
                panelPlaceno.Visible = true;
                using (MySqlConnection conn = new MySqlConnection(variable.connStr))
                {
                    string cmdQuery = string.Format("select * from kalkulacije where id = {0}", selectedRow);
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(cmdQuery, conn);
                    MySqlDataReader MyDataReader = cmd.ExecuteReader();
                    MyDataReader.Read();
                    // The amount comes from the text box rather than the database, so any change
                    // the user made to the prefilled razlika is what gets booked.
                    string iznos = iznosPlacanja.Text;
                    string brojUlDokumenta = MyDataReader["brojUlDokumenta"].ToString();
                    string idPP = MyDataReader["idPP"].ToString();
                    string datumKnjizenja = datum_uplate.Text;
                    string broj_izvoda = this.broj_izvoda.Text;
                    // Keeps the first 10 characters of the date text, which must be in dd.MM.yyyy
                    // form to match the 'EUR' date format used in the insert.
                    string datum_izvoda = this.datum_izvoda.Text.Substring(0, 10);
                    string banka = this.banka.Text;
                    // The reader must be closed before the insert reuses conn, since Connector/NET
                    // allows only one open reader per connection.
                    MyDataReader.Close();
                    MessageBoxButtons MessBox = MessageBoxButtons.YesNo; MessageBoxIcon MessageIcon = MessageBoxIcon.Question;
                    DialogResult Drez = MessageBox.Show("Da li se odobrava upis?", "Service 2024", MessBox, MessageIcon);
                    if (Drez == DialogResult.Yes)
                    {
                        // GET_FORMAT(DATE,'EUR') yields '%d.%m.%Y', so both date strings are
                        // parsed as day.month.year; duguje is fixed at 0 and tip at 'K'.
                        cmdQuery = "Insert into uplate " +
"( idPP,  datumKnjizenja," +
"opisDokumenta, brDokVeze," +
"idDokVeze,duguje, potrazuje,  tip, idKalkulacije, broj_izvoda, datum_izvoda, banka   ) " +
"Values (@idPP, STR_TO_DATE(@datumKnjizenja, GET_FORMAT(DATE,'EUR')), @opisDokumenta, @brDokVeze, @idDokVeze, 0, @potrazuje, 'K', @idKalkulacije, @broj_izvoda, STR_TO_DATE(@datum_izvoda, GET_FORMAT(DATE,'EUR')), @banka )";
                        cmd = new MySqlCommand(cmdQuery, conn);
                        cmd.Parameters.AddWithValue("@idPP", idPP);
                        cmd.Parameters.AddWithValue("@datumKnjizenja", datumKnjizenja);
                        cmd.Parameters.AddWithValue("@opisDokumenta", "Uplata po prijemnom dokumentu broj " + brojUlDokumenta);
                        cmd.Parameters.AddWithValue("@brDokVeze", brojUlDokumenta);
                        // selectedRow is stored as both idDokVeze and idKalkulacije.
                        cmd.Parameters.AddWithValue("@idDokVeze", selectedRow);
                        cmd.Parameters.AddWithValue("@potrazuje", myVar.toDouble(iznos));
                        cmd.Parameters.AddWithValue("@idKalkulacije", selectedRow);
                        cmd.Parameters.AddWithValue("@broj_izvoda", broj_izvoda);
                        cmd.Parameters.AddWithValue("@datum_izvoda", datum_izvoda);
                        cmd.Parameters.AddWithValue("@banka", banka);
                        MyDataReader = cmd.ExecuteReader();
                        MyDataReader.Close();
                        // Reruns the filter handler after the insert, before the confirmation
                        // message is shown.
                        setFilter_Click(null, null);
                        MessageBox.Show("Uplata prognjižena.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    conn.Close();
                }
                // The panel is hidden whether the user answered Yes or No.
                panelPlaceno.Visible = false;
            }
        }

        private void splitContainer5_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Closes the new-article entry: it locks and clears boxNazivArt, hides addArtBox and
        /// returns focus to the barcode box.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            splitContainer5.Panel2.Enabled = false;
            boxNazivArt.ReadOnly = true;
            boxNazivArt.Enabled = false;
            boxNazivArt.Text = "";
            addArtBox.Visible = false;
            boxBarCode.Focus();
        }

        /// <summary>
        /// Disposes the designer's components container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
