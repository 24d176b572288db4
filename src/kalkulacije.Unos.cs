/*
 * Enters purchase calculations: a header row in kalkulacije for a chosen pp and warehouse, then
 * lines in stkalkulacije whose prices, discounts and margin are worked out in the entry boxes.
 * selectedRow holds the id of the calculation the grid shows as current, and every line write goes
 * to it. izmenaStavke decides whether btnDodajSt inserts a new line or updates an existing one.
 * Writing a line is followed, on the same connection, by the calculation totals, the article's
 * stock and the pp debit row in uplate. A price level follows when the retail price moved. A new
 * article code opens a side panel and disables the add button.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using MySql.Data.MySqlClient;

namespace serviceVehicle
{
    public partial class kalkulacije : KryptonForm
    {
        variable myVar = new variable();
        /// <summary>
        /// Id of the current calculation, 0 when none; it is held as a double and matched to grid
        /// cells by its string form, so 42 matches a cell showing 42.
        /// </summary>
        double selectedRow = 0;
        /// <summary>
        /// Id of the selected line as text; promeniStavku does nothing while it is null.
        /// </summary>
        string selectedStavka = null;
        double _procenatPoreza = 0;
        double vrednostStope, idArt;
        string unID = "";
        bool lControl = true;
        bool lContinue = true;
        /// <summary>
        /// Tax rate and article group ids picked in the new-article panel; both stay 0 until a
        /// combo item is chosen.
        /// </summary>
        int idStope = 0;
        int idGrp = 0;
        /// <summary>
        /// Ids that match the combo items by position, so arrayMag[mag.SelectedIndex] is the id of
        /// the chosen warehouse.
        /// </summary>
        string[] arrayPStope, arrayGrpArt, arrayPP, arrayMag;
        // stkalkulacije.id of the line being changed (promeniStavku), null while a new line is entered.
        string izmenaStavke = null;
        // The retail price of the line being changed, as promeniStavku loaded it.
        double mpCenaStavke;

        public kalkulacije()
        {
            InitializeComponent();
            // napuni fills each combo and returns the matching ids in the same order: pp sorted by
            // company name, mag sorted by name.
            arrayPP = zajednicko.napuni(pp, "select * from pp order by nazivfirme", rd => rd["nazivfirme"].ToString(), null);
            arrayMag = zajednicko.napuni(mag, "select * from mag order by naziv", rd => rd["naziv"].ToString(), null);
            // Null shows the default list, newest first; no row is selected yet because
            // selectedRow is 0.
            dokumentaShow(null);
        }

        /// <summary>
        /// Fills the document list (columns by position: 0 id, 1 number, 2 date, 10 warehouse) and
        /// keeps the selected calculation selected.
        /// </summary>
        void dokumentaShow(string sql)
        {
            zajednicko.prikazi(dgPromet, sql ?? "select * from kalkulacijeview order by id desc");
            dgPromet.Enabled = true;
            foreach (DataGridViewRow red in dgPromet.Rows)
            {
                // Every row whose first cell equals selectedRow becomes selected and current; when
                // selectedRow is 0 no row matches and the grid keeps its own selection.
                if (red.Cells[0].Value.ToString() == selectedRow.ToString())
                {
                    dgPromet.CurrentCell = red.Cells[0];
                    red.Selected = true;
                }
            }
        }

        void stavkeShow()
        {
            // Only the lines of the calculation in selectedRow are listed.
            zajednicko.prikazi(dgStavke, "select id, sifraArtikla, naziv, kolicina, jedCena, rabat1, rabat2, rabat3, predhodniPDV, manTroskovi, RUC, poreskaOsnovica, obracunatiPDV, mpCena, mpVrednost, ukupno from stkalkulacijeview where idKalkulacije = @id", "@id", selectedRow);
            // Reloading drops any line that was taken for change, and the buttons return to change
            // mode: promeniStavku is shown and btnDodajSt is hidden.
            izmenaStavke = null;
            promeniStavku.Visible = true;
            btnDodajSt.Visible = false;
        }

        private void setFilter_Click(object sender, EventArgs e)
        {
            dokumentaShow(null);
            stavkeShow();
        }

        /// <summary>Code "*": the next free numeric article code, and the new-article panel.</summary>
        private void newID_Click(object sender, EventArgs e)
        {
            using (MySqlConnection con = new MySqlConnection(variable.connStr))
            {
                con.Open();
                // Codes are cast to numbers, so ids 7 and 12 give 13 rather than a text maximum of
                // 7 plus 1; an empty table gives 1 through coalesce.
                MySqlCommand cmd = new MySqlCommand("select coalesce(max(cast(id as unsigned)), 0) + 1 from artikli", con);
                boxBarCode.Text = cmd.ExecuteScalar().ToString();
                con.Close();
            }
            // The panel opens only when chekID returns false for that code.
            if (!chekID()) otvoriUnosArtikla();
        }

        /// <summary>Opens the new-article panel for the code in boxBarCode (an unknown code, or "*").</summary>
        void otvoriUnosArtikla()
        {
            splitContainer5.Panel2.Enabled = true;
            // Clearing lControl stops the code and margin handlers
            // from acting while the new-article panel is open.
            this.lControl = false;

            this.naziv.Text = "";
            this.dopunskiNaziv.Text = "";
            this.jm.Text = "kom";
            this.barCode.Text = "";
            this.kataloskiBr.Text = "";
            // Reset so that a rate or group from the previous article is not carried over to the
            // new one.
            this.idStope = 0;
            this.idGrp = 0;

            napuniPoreskeStope();
            napuniGrupeArt();

            // Lines cannot be added while the new-article panel is open.
            btnDodajSt.Enabled = false;

            this.naziv.Focus();
        }

        private void ps_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the combo is cleared, and that value would index outside
            // the id array.
            if (ps.SelectedIndex >= 0) idStope = Convert.ToInt32(arrayPStope[ps.SelectedIndex]);
        }

        private void boxGrupe_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (boxGrupe.SelectedIndex >= 0) idGrp = Convert.ToInt32(arrayGrpArt[boxGrupe.SelectedIndex]);
        }

        /// <summary>Opens a calculation: the header becomes a kalkulacije row, which is then selected.</summary>
        private void upisiKalk_Click(object sender, EventArgs e)
        {
            // The leave handler of the number box runs before the number is parsed.
            brojKalkulacije_Leave(null, null);
            int broj;
            // A number that is not an integer, or a missing pp or warehouse choice, stops the
            // write here.
            if (!int.TryParse(brojKalkulacije.Text.Trim(), out broj) || pp.SelectedIndex < 0 || mag.SelectedIndex < 0)
            {
                MessageBox.Show("Nisu popunjeni svi parametri za unos podataka. Proverite unete podatke!", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (DialogResult.Yes != MessageBox.Show("Da li se odobrava upis?", "Service 2024", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) return;
            using (MySqlConnection con = new MySqlConnection(variable.connStr))
            {
                con.Open();
                // Dates are read with MySQL's EUR format, day.month.year, so the picker text must
                // be in that order; last_insert_id returns the new id in the same round trip.
                MySqlCommand cmd = new MySqlCommand("insert into kalkulacije (number, datumDok, brojUlDokumenta, datumUlDok, napomena, idMagacina, idPP) values (@number, STR_TO_DATE(@datumDok, GET_FORMAT(DATE,'EUR')), @brojUlDokumenta, STR_TO_DATE(@datumUlDok, GET_FORMAT(DATE,'EUR')), @napomena, @idMagacina, @idPP); select last_insert_id();", con);
                cmd.Parameters.AddWithValue("@number", broj);
                cmd.Parameters.AddWithValue("@datumDok", datumDok.Text);
                cmd.Parameters.AddWithValue("@brojUlDokumenta", brojUlDokumenta.Text.Trim());
                cmd.Parameters.AddWithValue("@datumUlDok", datumUlDok.Text);
                cmd.Parameters.AddWithValue("@napomena", napomena.Text.Trim());
                cmd.Parameters.AddWithValue("@idMagacina", arrayMag[mag.SelectedIndex]);
                cmd.Parameters.AddWithValue("@idPP", arrayPP[pp.SelectedIndex]);
                // The new id becomes the current calculation, so dokumentaShow selects it and the
                // cell-click handler loads it.
                selectedRow = Convert.ToDouble(cmd.ExecuteScalar());
                con.Close();
            }
            brojKalkulacije.Text = "";
            brojUlDokumenta.Text = "";
            napomena.Text = "";
            dokumentaShow(null);
            dgPromet_CellClick(null, null);
            MessageBox.Show("Uspešno upisan slog.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Loads the selected line into the entry boxes; btnDodajSt then writes it back.</summary>
        private void promeniStavku_Click(object sender, EventArgs e)
        {
            // Both a current calculation and a selected line are needed.
            if (selectedRow <= 0 || selectedStavka == null) return;
            // The line id is kept in a local before btnNovast_Click runs, so the load does not
            // depend on selectedStavka after that call.
            string id = selectedStavka;
            btnNovast_Click(null, null);
            using (MySqlConnection con = new MySqlConnection(variable.connStr))
            {
                con.Open();
                MySqlCommand cmd = new MySqlCommand("select * from stkalkulacijeview where id = @id", con);
                cmd.Parameters.AddWithValue("@id", id);
                MySqlDataReader rd = cmd.ExecuteReader();
                rd.Read();
                boxBarCode.Text = rd["sifraArtikla"].ToString();
                // Runs the code box's leave handler as if the code had been typed, before the
                // line's own figures are written into the boxes.
                boxBarCode_Leave(null, null);
                boxKolicina.Text = rd["kolicina"].ToString();
                boxCena.Text = rd["jedCena"].ToString();
                rabat.Text = rd["rabat1"].ToString();
                rabat1.Text = rd["rabat2"].ToString();
                rabat2.Text = rd["rabat3"].ToString();
                manTroskovi.Text = rd["manTroskovi"].ToString();
                mpCenaBox.Text = rd["mpCena"].ToString();
                rd.Close();
                con.Close();
            }
            // Recomputes the derived figures from the loaded retail price.
            mpCenaBox_Leave(null, null);
            // Kept so that btnDodajSt can tell whether the user changed this line's retail price.
            mpCenaStavke = myVar.toDouble(mpCenaBox.Text);
            // The code box stays locked while a line is being changed.
            boxBarCode.Enabled = false;
            // Set last: from here on, btnDodajSt updates this line instead of inserting a new one.
            izmenaStavke = id;
        }

        /// <summary>
        /// Writes the line with the figures the boxes hold (a new line, or the one being changed),
        /// then the totals and KEP, the stock, the supplier's ledger row and, when the retail price
        /// changes, a price level for the stock on hand.
        /// </summary>
        private void btnDodajSt_Click(object sender, EventArgs e)
        {
            // The figures follow the quantity and price as they are now, also when typed after the price or margin.
            if (rbMPCena.Checked) mpCenaBox_Leave(null, null); else rucBox_Leave(null, null);
            long idArtikla = myVar.nadji_un_id(boxBarCode.Text.Trim());
            double kolicina = myVar.toDouble(boxKolicina.Text);
            double cena = myVar.toDouble(boxCena.Text);
            // A line needs a current calculation, a known article (idArtikla 0 is refused) and a
            // positive quantity and price.
            if (selectedRow <= 0 || idArtikla == 0 || kolicina <= 0 || cena <= 0)
            {
                MessageBox.Show("Nisu popunjeni svi parametri za unos podataka. Proverite unete podatke!", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string idMag = dgPromet.SelectedCells[10].Value.ToString();
            double r1 = myVar.toDouble(rabat.Text), r2 = myVar.toDouble(rabat1.Text), r3 = myVar.toDouble(rabat2.Text);
            double prIznos = myVar.toDouble(boxPrIznos.Text);
            // Discounts apply one after another: a price of 100 with 10% and 5% gives 100 × 0.9 ×
            // 0.95 = 85.5, not 85.
            double saRabatom = cena * (1 - r1 / 100) * (1 - r2 / 100) * (1 - r3 / 100);
            // izmenaStavke chooses the update over the insert; the update leaves idKalkulacije as
            // it was.
            string upit = izmenaStavke == null
                ? "insert into stkalkulacije (idKalkulacije, idArtikla, id_mag, kolicina, jedCena, rabat1, rabat2, rabat3, predhodniPDV, manTroskovi, RUC, poreskaOsnovica, obracunatiPDV, mpCena, mpVrednost, ukupno) values (@idKalkulacije, @idArtikla, @id_mag, @kolicina, @jedCena, @rabat1, @rabat2, @rabat3, @predhodniPDV, @manTroskovi, @RUC, @poreskaOsnovica, @obracunatiPDV, @mpCena, @mpVrednost, @ukupno)"
                : "update stkalkulacije set idArtikla = @idArtikla, id_mag = @id_mag, kolicina = @kolicina, jedCena = @jedCena, rabat1 = @rabat1, rabat2 = @rabat2, rabat3 = @rabat3, predhodniPDV = @predhodniPDV, manTroskovi = @manTroskovi, RUC = @RUC, poreskaOsnovica = @poreskaOsnovica, obracunatiPDV = @obracunatiPDV, mpCena = @mpCena, mpVrednost = @mpVrednost, ukupno = @ukupno where id = @id";
            using (MySqlConnection con = new MySqlConnection(variable.connStr))
            {
                con.Open();
                MySqlCommand cmd = new MySqlCommand(upit, con);
                cmd.Parameters.AddWithValue("@id", izmenaStavke);
                cmd.Parameters.AddWithValue("@idKalkulacije", selectedRow);
                cmd.Parameters.AddWithValue("@idArtikla", idArtikla);
                cmd.Parameters.AddWithValue("@id_mag", idMag);
                cmd.Parameters.AddWithValue("@kolicina", kolicina);
                cmd.Parameters.AddWithValue("@jedCena", cena);
                cmd.Parameters.AddWithValue("@rabat1", r1);
                cmd.Parameters.AddWithValue("@rabat2", r2);
                cmd.Parameters.AddWithValue("@rabat3", r3);
                cmd.Parameters.AddWithValue("@predhodniPDV", prIznos);
                cmd.Parameters.AddWithValue("@manTroskovi", myVar.toDouble(manTroskovi.Text));
                cmd.Parameters.AddWithValue("@RUC", myVar.toDouble(rucBox.Text));
                cmd.Parameters.AddWithValue("@poreskaOsnovica", myVar.toDouble(porOsnovica.Text));
                cmd.Parameters.AddWithValue("@obracunatiPDV", myVar.toDouble(obrPDV.Text));
                cmd.Parameters.AddWithValue("@mpCena", myVar.toDouble(mpCenaBox.Text));
                cmd.Parameters.AddWithValue("@mpVrednost", myVar.toDouble(mpVrednostBox.Text));
                // The line total is the quantity times the discounted price plus prIznos per unit,
                // for example 3 × (85.5 + 17.1) = 307.8, rounded to two decimals.
                cmd.Parameters.AddWithValue("@ukupno", Math.Round(kolicina * (saRabatom + prIznos), 2));
                cmd.ExecuteNonQuery();

                // Totals are recomputed before the ledger update below, because that update copies
                // k.ukupnoFak.
                proracunajKalkulaciju();
                myVar.proracunajZalihu(idArtikla.ToString());

                // The supplier's debit row of this calculation (the one eraseRow_Click updates).
                cmd = new MySqlCommand("update uplate u join kalkulacije k on k.id = u.idKalkulacije set u.duguje = k.ukupnoFak, u.idPP = k.idPP where k.id = @id and u.idDokVeze = @id and u.potrazuje = 0", con);
                cmd.Parameters.AddWithValue("@id", selectedRow);
                // When no debit row matched, one is created from the header: document and due date
                // from datumUlDok, booking date from datumDok, and the amount in duguje.
                if (cmd.ExecuteNonQuery() == 0)
                {
                    cmd.CommandText = "insert into uplate (idPP, datumDokumenta, datumKnjizenja, datumDospecaObaveze, opisDokumenta, brDokVeze, idDokVeze, duguje, potrazuje, tip, idKalkulacije) select idPP, datumUlDok, datumDok, datumUlDok, concat('Prijemni dokument broj ', brojUlDokumenta), brojUlDokumenta, id, ukupnoFak, 0, 'K', id from kalkulacije where id = @id";
                    cmd.ExecuteNonQuery();
                }
                con.Close();
            }

            // oldMP holds the retail price the new one is compared with; if it is 120 and a
            // changed line loaded at 150 is left at 150, no price level is made, even though 150
            // differs from 120.
            double staraMP = myVar.toDouble(oldMP.Text);
            double novaMP = myVar.toDouble(mpCenaBox.Text);
            // A changed line makes a price level only when its own retail price was changed.
            if (novaMP != staraMP && (izmenaStavke == null || novaMP != mpCenaStavke))
            {
                // The quantity leveled is the stock in this warehouse minus this line's quantity,
                // so 50 on hand with 10 on the line levels 40 units at the new price.
                myVar.odradiNivelaciju(idArtikla, myVar.trenutnaKolicina(idArtikla.ToString(), idMag) - kolicina, staraMP, novaMP, selectedRow);
            }

            // Leaves line entry through the cancel handler.
            btnOdustaniSt_Click(null, null);
        }
    }
}
