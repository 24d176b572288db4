/*
 * Lists invoices of tipDok 'F' or 'G', shows the lines of the one clicked, and on double-click
 * loads its header into the edit fields unless invoicePrint() reports it fiscalised. Combo boxes
 * map their selected index into parallel id arrays, so each array must be refilled with its box.
 * selectedRow is the shared key: the line grid, the header query and the fiscal receipt all read
 * it. The fiscal receipt writes the receipt number back to the invoice and prints a slip from the
 * journal it returns.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using MySql.Data.MySqlClient;

namespace serviceVehicle
{
    public partial class fakture : KryptonForm
    {
        /// <summary>
        /// Parses the payment box amounts and issues the fiscal receipt.
        /// </summary>
        variable myVar = new variable();
        // fakture.id of the selected invoice, elfakture.id of the selected line.
        int selectedRow = 0;
        /// <summary>
        /// First cell of the clicked line; cleared whenever another invoice is clicked, so a line
        /// of the previous invoice is never left selected.
        /// </summary>
        string selectSt = "";
        // pp.id of the customer (not a PIB).
        string idKupca = "";
        string idMagacina = "";
        /// <summary>
        /// idMarke and idTipVozila are passed to napuni as the values to select; idTipVozila is
        /// cleared when the brand changes.
        /// </summary>
        string idMarke = null, idTipVozila = null, idRN = null;
        /// <summary>
        /// Set from _MagacinID() each time an invoice row is clicked.
        /// </summary>
        string __idMag = "";
        string __oldBarCode;
        double __oldKolicina;
        // The stored price the line edit put into getCena (a foreign customer's is net).
        double __oldCena;
        // Ids parallel to the items of fldPP, magBox, fldMarkaVozila, rnBox and fldTipVozila.
        string[] strArraylist, strArrayMag, strArrayMarke, strArrayRN, strArrayTipovi;
        // Set by the fiscal receipt, read by printInvoice.
        string journal, verificationUrl;

        /// <summary>
        /// idMarke is still null here, so the vehicle type box stays empty until a brand is chosen.
        /// </summary>
        public fakture()
        {
            InitializeComponent();
            napuniPPBox();
            napuniMag();
            napuniMarke();
            napuniTipoveVozila();
            rnShow(null);
            mestoIzdavanja.Text = variable.mPrometa;
        }

        private void rnShow(string sql)
        {
            zajednicko.prikazi(dgPromet, sql ?? "SELECT * FROM faktureview where tipDok = 'F' or tipDok = 'G' order BY id DESC");
        }

        private void rnStShow()
        {
            zajednicko.prikazi(dgStavke, "SELECT * FROM fakturestavke where idFakture = @id", "@id", selectedRow);
        }

        private void napuniTipoveVozila()
        {
            fldTipVozila.Items.Clear();
            fldTipVozila.ResetText();
            strArrayTipovi = null;
            // Without a brand, strArrayTipovi stays null, which makes
            // fldTipVozila_SelectedIndexChanged ignore any selection.
            if (!string.IsNullOrEmpty(idMarke))
                strArrayTipovi = zajednicko.napuni(fldTipVozila, "SELECT * FROM tipovivozila where idMarke = @idMarke order by Naziv",
                    rd => rd["Naziv"].ToString(), idTipVozila, "@idMarke", idMarke);
        }

        private void dgPromet_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The first selected cell is taken as the invoice id; a failed conversion or empty
                // selection falls to 0, which the double-click treats as nothing selected.
                selectedRow = Convert.ToInt32(dgPromet.SelectedCells[0].Value);
                __idMag = _MagacinID();
            }
            catch
            {
                selectedRow = 0;
            }
            selectSt = "";
            rnStShow();
        }

        /// <summary>Opens the header of the selected invoice for editing, unless it is fiscalised.</summary>
        private void dgPromet_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dgPromet_CellClick(sender, e);
            if (selectedRow <= 0) return;
            // When invoicePrint() returns true, the header is not loaded and an error is shown.
            if (invoicePrint())
            {
                MessageBox.Show("Za fakturu je odštampan fiskalni isečak. Ne možete više vršiti izmene.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM fakture where id = @id", conn);
                cmd.Parameters.AddWithValue("@id", selectedRow);
                MySqlDataReader rd = cmd.ExecuteReader();
                rd.Read();
                // roba is checked only for tip 'F'.
                roba.Checked = rd["tip"].ToString() == "F";
                getBrojFak.Text = rd["brojDokumenta"].ToString();
                idKupca = rd["idPP"].ToString();
                idMagacina = rd["idMagacin"].ToString();
                idMarke = rd["idMarke"].ToString();
                idTipVozila = rd["tipVozila"].ToString();
                // Dates are shown as dd.MM.yyyy.
                datumDokumenta.Text = Convert.ToDateTime(rd["datumDok"]).ToString("dd.MM.yyyy");
                datumIzdavanja.Text = Convert.ToDateTime(rd["datumIzdavanja"]).ToString("dd.MM.yyyy");
                datumPrometa.Text = Convert.ToDateTime(rd["datumPrometa"]).ToString("dd.MM.yyyy");
                datumValute.Text = Convert.ToDateTime(rd["datumValute"]).ToString("dd.MM.yyyy");
                mestoIzdavanja.Text = rd["mestoIzdavanja"].ToString();
                napomena.Text = rd["napomena"].ToString();
                fldRegistracija.Text = rd["reg"].ToString();
                vozac.Text = rd["vozac"].ToString();
                fldSasija.Text = rd["brojSasije"].ToString();
                fldBrojMotora.Text = rd["brojMotora"].ToString();
                rd.Close();
            }
            // Boxes are refilled after the stored ids are read, so each one can select the
            // invoice's own values.
            napuniPPBox();
            napuniMag();
            napuniMarke();
            napuniTipoveVozila();
            // Switches to edit mode: the grid and open button are hidden and the change button
            // shown.
            addMarkaVozila.Visible = false;
            addTipVozila.Visible = false;
            dgPromet.Visible = false;
            otvoriNalog.Visible = false;
            izmeniNalog.Visible = true;
        }

        private void dgStavke_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                selectSt = dgStavke.SelectedCells[0].Value.ToString();
            }
            catch
            {
                selectSt = "";
            }
        }

        private void fldPP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index looks up the pp.id in strArraylist, which is filled in the same
            // order as fldPP.
            if (fldPP.SelectedIndex >= 0) idKupca = strArraylist[fldPP.SelectedIndex];
        }

        private void fldMarkaVozila_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (fldMarkaVozila.SelectedIndex < 0) return;
            string id = strArrayMarke[fldMarkaVozila.SelectedIndex];
            // Picking another brand drops the type; picking the same brand again keeps
            // idTipVozila, so napuniTipoveVozila can reselect it.
            if (id != idMarke) idTipVozila = null;
            idMarke = id;
            napuniTipoveVozila();
        }

        private void fldTipVozila_SelectedIndexChanged(object sender, EventArgs e)
        {
            // strArrayTipovi is null while napuniTipoveVozila selects the current type.
            if (fldTipVozila.SelectedIndex >= 0 && strArrayTipovi != null) idTipVozila = strArrayTipovi[fldTipVozila.SelectedIndex];
        }

        private void rnBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rnBox.SelectedIndex >= 0) idRN = strArrayRN[rnBox.SelectedIndex];
        }

        /// <summary>
        /// Issues the fiscal receipt of the selected invoice with the amounts of the payment boxes,
        /// marks the invoice fiscalised with the receipt number and prints the slip.
        /// </summary>
        private void stampaj_racun()
        {
            // Each box has a fixed position in the array, _iznosOstalo first and iznos_mob last;
            // that position is how fiskalniRacun tells the payment kinds apart.
            double[] placanja =
            {
                myVar.toDouble(_iznosOstalo.Text), myVar.toDouble(iznos_gotovina.Text), myVar.toDouble(iznos_kartica.Text),
                myVar.toDouble(iznos_cek.Text), myVar.toDouble(iznos_virman.Text), myVar.toDouble(iznos_vaucer.Text), myVar.toDouble(iznos_mob.Text)
            };
            // The unit price is derived from the stored line total, e.g. ukupnoStavka 250 and
            // kolicina 3 give cena 83.33, while ukupno keeps 250 so the rounding does not change
            // the receipt total.
            string stavkeSql = "select sifraArtikla sifra, naziv, jm, kolicina, round(ukupnoStavka / kolicina, 2) cena, ukupnoStavka ukupno, procStope vrednost_stope, oznaka_stope, " +
                               "idArt id_art, idPoreskeStope id_poreske_stope from fakturestavke where idFakture = @id";
            // journal and verificationUrl are kept in fields because printInvoice reads them while
            // the slip prints.
            long idRacuna = myVar.fiskalniRacun(invoice_item(), placanja, myVar.seekPibPP(selectedRow), 0, 0, 0, myVar.id_pp(selectedRow).ToString(), _MagacinID(),
                stavkeSql, selectedRow, out journal, out verificationUrl, out string invoiceNumber);
            // A result of 0 leaves the invoice unmarked, prints nothing and keeps fiBoxPanel open.
            if (idRacuna == 0) return;
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                // Storing brojFI and fiskal 'Y' is what makes later edits of the invoice stop.
                MySqlCommand cmd = new MySqlCommand("update fakture set brojFI = @brojFI, fiskal = 'Y' where id = @id", conn);
                cmd.Parameters.AddWithValue("@brojFI", invoiceNumber);
                cmd.Parameters.AddWithValue("@id", selectedRow);
                cmd.ExecuteNonQuery();
            }
            // Printing comes after the update, so the invoice is marked even if printing fails.
            PrintDocument printDoc = new PrintDocument();
            printDoc.PrinterSettings.PrinterName = variable.PrinterName;
            printDoc.PrintPage += new PrintPageEventHandler(printInvoice);
            printDoc.Print();
            fiBoxPanel.Visible = false;
        }
    }
}
