/*
 * Display side of the pro-forma form: the constructor fills the warehouse, customer and make
 * pickers and lists pro-formas, and the pickers and grids then turn user choices into the id
 * fields that the editing handlers use. Clicking a pro-forma reads its header into the editor,
 * sets the ids, refills the pickers so they show the stored values, and lists its lines. A click
 * on a line records selectSt, and a double click loads that line for izmeniStavku.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using MySql.Data.MySqlClient;

namespace serviceVehicle
{
    public partial class proFakture : KryptonForm
    {
        variable myVar = new variable();
        // selectedRow: fakture.id of the chosen pro-forma; selectSt: elfakture.id of the chosen line;
        // idKupca: pp.id of the customer.
        string selectedRow = "", selectSt = "", idKupca = "", idMagacina = "", idMarke = "", idTipVozila = "", __idMag = "", __oldBarCode;
        // Parallel to the items of fldPP, magBox, fldMarkaVozila and fldTipVozila.
        string[] strArraylist, strArrayMag, strArrayMarke, strArrayTipovi;

        /// <summary>
        /// The lists are loaded once here and again for each pro-forma opened in
        /// dgPromet_CellClick.
        /// </summary>
        public proFakture()
        {
            InitializeComponent();
            napuniMag();
            napuniPPBox();
            napuniMarke();
            rnShow(null);
        }

        private void rnShow(string sql)
        {
            // Without a query the grid shows only pro-formas (tipDok 'P'), newest first;
            // obrisiNalog falls back to this list after a delete.
            zajednicko.prikazi(dgPromet, sql ?? "select * from faktureview where tipDok = 'P' order BY id DESC");
        }

        private void rnStShow()
        {
            zajednicko.prikazi(dgStavke, "select * from fakturestavke where idFakture = @id", "@id", selectedRow);
        }

        private void napuniTipoveVozila()
        {
            // Emptied first: the refill selects an item, and the handler must not read the old list.
            strArrayTipovi = null;
            strArrayTipovi = zajednicko.napuni(fldTipVozila, "select * from tipovivozila where idMarke = @idMarke order by Naziv", rd => rd["Naziv"].ToString(), idTipVozila, "@idMarke", idMarke);
        }

        private void fldPP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index into strArraylist gives the customer id, while -1 (nothing selected)
            // leaves idKupca as it was.
            if (fldPP.SelectedIndex >= 0) idKupca = strArraylist[fldPP.SelectedIndex];
        }

        private void fldMarkaVozila_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (fldMarkaVozila.SelectedIndex < 0) return;
            // Choosing a make reloads the type list for that make.
            idMarke = strArrayMarke[fldMarkaVozila.SelectedIndex];
            napuniTipoveVozila();
        }

        private void fldTipVozila_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (strArrayTipovi != null && fldTipVozila.SelectedIndex >= 0) idTipVozila = strArrayTipovi[fldTipVozila.SelectedIndex];
        }

        /// <summary>A click on a pro-forma selects it, loads its header into the editor and its lines.</summary>
        private void dgPromet_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report row -1 and are ignored; the first cell holds the fakture id.
            if (e.RowIndex < 0) return;
            selectedRow = dgPromet.Rows[e.RowIndex].Cells[0].Value.ToString();
            selectSt = "";
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("select * from fakture where id = @id", conn);
                cmd.Parameters.AddWithValue("@id", selectedRow);
                MySqlDataReader rd = cmd.ExecuteReader();
                // If no header row has this id, the handler ends here with selectedRow already
                // changed but the fields left as they were.
                if (!rd.Read()) return;
                idKupca = rd["idPP"].ToString();
                idMagacina = __idMag = rd["idMagacin"].ToString();
                idMarke = rd["idMarke"].ToString();
                idTipVozila = rd["tipVozila"].ToString();
                getBrojFak.Text = rd["brojDokumenta"].ToString();
                brojFI.Text = rd["brojFI"].ToString();
                // Only real dates are copied, so a NULL column leaves the picker at its current
                // value.
                if (rd["datumDok"] is DateTime d1) datumDokumenta.Value = d1;
                if (rd["datumIzdavanja"] is DateTime d2) datumIzdavanja.Value = d2;
                if (rd["datumPrometa"] is DateTime d3) datumPrometa.Value = d3;
                if (rd["datumValute"] is DateTime d4) datumValute.Value = d4;
                napomena.Text = rd["napomena"].ToString();
                mestoIzdavanja.Text = rd["mestoIzdavanja"].ToString();
                fldRegistracija.Text = rd["reg"].ToString();
                vozac.Text = rd["vozac"].ToString();
                fldSasija.Text = rd["brojSasije"].ToString();
                fldBrojMotora.Text = rd["brojMotora"].ToString();
                rd.Close();
            }
            // The pickers are refilled after the ids are read, so napuniMarke selects the stored
            // make and the type list is filled for it.
            napuniPPBox();
            napuniMag();
            napuniMarke();
            napuniTipoveVozila();
            rnStShow();
            // The form switches to edit mode and hides the pro-forma list.
            izmeniNalog.Visible = true;
            otvoriNalog.Visible = false;
            dgPromet.Visible = false;
        }

        private void dgStavke_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A single click only records the line id, which obrisiStavku and the double click
            // then use.
            if (e.RowIndex >= 0) selectSt = dgStavke.Rows[e.RowIndex].Cells[0].Value.ToString();
        }

        /// <summary>A double click loads the line into the entry fields for izmeniStavku.</summary>
        private void dgStavke_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Relies on the click that comes before a double click having set selectSt.
            if (string.IsNullOrEmpty(selectSt)) return;
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("select * from fakturestavke where id = @id", conn);
                cmd.Parameters.AddWithValue("@id", selectSt);
                MySqlDataReader rd = cmd.ExecuteReader();
                if (rd.Read())
                {
                    // The entry form is reset first, then boxBarCode_Leave runs for the article
                    // code before the quantity, price and discount are filled.
                    novaStavka_Click(null, null);
                    boxBarCode.Text = rd["sifraArtikla"].ToString();
                    boxBarCode_Leave(null, null);
                    getKolicina.Text = rd["kolicina"].ToString();
                    getCena.Text = rd["cena"].ToString();
                    getRabat.Text = rd["rabat"].ToString();
                    // Saving now goes through izmeniStavku, which replaces line selectSt.
                    dodajStavku.Visible = false;
                    izmeniStavku.Visible = true;
                }
                rd.Close();
            }
        }
    }
}
