/*
 * Shows a partner's ledger rows from uplateview for a date range, books a payment against the
 * document in the selected row, deletes a payment row and prints the partner's statement.
 * izabraniPartner reads idPartnera at the combo's selected index, so the array from
 * zajednicko.napuni must stay in the same order as the ppBox items. Booking and deleting both
 * rerun the ledger query afterwards, so the grid matches the database after every change. The
 * grid's hidden key columns carry the values that booking and deleting read back from the current
 * row.
 */
namespace serviceVehicle
{
    using System;
    using System.Windows.Forms;
    using MySql.Data.MySqlClient;
    using ComponentFactory.Krypton.Toolkit;

    /// <summary>
    /// Evidencije plaćanja: a partner's ledger for a period, payments booked against its documents
    /// (customer side 'F' in duguje, supplier side 'K' in potrazuje, as the invoice and receipt
    /// forms book them), deleting a payment and the partner's financial statement.
    /// </summary>
    public partial class uplate : KryptonForm
    {
        private variable myVar = new variable();
        /// <summary>
        /// Starts as an empty array rather than null, so izabraniPartner can index it before the
        /// constructor has filled it.
        /// </summary>
        private string[] idPartnera = new string[0];

        public uplate()
        {
            InitializeComponent();
            idPartnera = zajednicko.napuni(ppBox, "select id, nazivfirme from pp order by nazivfirme", rd => rd["nazivfirme"].ToString(), null);
            // The period starts on January 1 of the current year; doDatuma keeps its designer
            // value.
            odDatuma.Value = new DateTime(DateTime.Today.Year, 1, 1);
        }

        private string izabraniPartner()
        {
            // With no partner selected this returns an empty string instead of indexing the array
            // with -1.
            return ppBox.SelectedIndex >= 0 ? idPartnera[ppBox.SelectedIndex] : "";
        }

        private void btnPrikazi_Click(object sender, EventArgs e)
        {
            // The dates are passed as picker text and parsed with MySQL's EUR date format
            // (day.month.year), so the pickers must show dates in that form. Sorting by date,
            // document number and id keeps a document's rows together.
            zajednicko.prikazi(dgUplate, "select id, idPP, tip, idDokVeze, idKalkulacije, datumKnjizenja as 'Datum knjiženja', brDokVeze as 'Dok. veze', opisDokumenta as 'Opis', " +
                "datumDospecaObaveze as 'Datum dospeća', duguje as 'Duguje', potrazuje as 'Potražuje' from uplateview where idPP = @idPP " +
                "and datumKnjizenja >= STR_TO_DATE(@od, GET_FORMAT(DATE,'EUR')) and datumKnjizenja <= STR_TO_DATE(@do, GET_FORMAT(DATE,'EUR')) order by datumKnjizenja, brDokVeze, id",
                "@idPP", izabraniPartner(), "@od", odDatuma.Text, "@do", doDatuma.Text);
            // The key columns stay in the grid's data so booking and deleting can read them from
            // the current row; they are only hidden.
            foreach (string kolona in new[] { "id", "idPP", "idDokVeze", "idKalkulacije" })
                dgUplate.Columns[kolona].Visible = false;
        }

        /// <summary>
        /// Books the entered amount against the document of the selected ledger row: on the
        /// customer side ('F') in duguje, on the supplier side ('K') in potrazuje with the
        /// receipt's idKalkulacije.
        /// </summary>
        private void btnProknjizi_Click(object sender, EventArgs e)
        {
            if (dgUplate.CurrentRow == null)
            {
                MessageBox.Show("Izaberite dokument za koji se knjiži uplata.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataGridViewRow red = dgUplate.CurrentRow;
            // tip decides the side the payment goes to and the wording of its description.
            string tip = red.Cells["tip"].Value.ToString();
            string brDok = red.Cells["Dok. veze"].Value.ToString();
            double iznos = myVar.toDouble(iznosPlacanja.Text);
            // Nothing is written unless the user answers Yes; the amount has already been parsed
            // at this point.
            if (MessageBox.Show("Da li se odobrava upis?", "Service 2024", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                // The single payment date fills the document, posting and statement dates.
                string sql = "Insert into uplate ( idPP, datumDokumenta, datumKnjizenja, datum_izvoda, opisDokumenta, brDokVeze, idDokVeze, duguje, potrazuje, tip, idKalkulacije, broj_izvoda, banka ) " +
                    "Values (@idPP, STR_TO_DATE(@datum, GET_FORMAT(DATE,'EUR')), STR_TO_DATE(@datum, GET_FORMAT(DATE,'EUR')), STR_TO_DATE(@datum, GET_FORMAT(DATE,'EUR')), @opis, @brDok, @idDokVeze, @duguje, @potrazuje, @tip, @idKalkulacije, @brojIzvoda, @banka )";
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@idPP", red.Cells["idPP"].Value);
                cmd.Parameters.AddWithValue("@datum", datumUplate.Text);
                cmd.Parameters.AddWithValue("@opis", (tip == "K" ? "Uplata po prijemnom dokumentu broj " : "Uplata po broju dokumenta ") + brDok);
                cmd.Parameters.AddWithValue("@brDok", brDok);
                cmd.Parameters.AddWithValue("@idDokVeze", red.Cells["idDokVeze"].Value);
                // Example: tip "K" with an amount of 1200 gives duguje 0 and potrazuje 1200; any
                // other tip, "F" included, gives duguje 1200 and potrazuje 0.
                cmd.Parameters.AddWithValue("@duguje", tip == "K" ? 0 : iznos);
                cmd.Parameters.AddWithValue("@potrazuje", tip == "K" ? iznos : 0);
                cmd.Parameters.AddWithValue("@tip", tip);
                cmd.Parameters.AddWithValue("@idKalkulacije", red.Cells["idKalkulacije"].Value);
                cmd.Parameters.AddWithValue("@brojIzvoda", brojIzvoda.Text);
                cmd.Parameters.AddWithValue("@banka", banka.Text);
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            // The grid is reloaded so that the new payment row appears; the handler ignores its
            // arguments, so nulls are passed.
            btnPrikazi_Click(null, null);
            MessageBox.Show("Uplata prognjižena.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Deletes the selected row when it is a payment (the side opposite its document's).</summary>
        private void btnObrisi_Click(object sender, EventArgs e)
        {
            if (dgUplate.CurrentRow == null)
                return;
            if (MessageBox.Show("Da li ste sigurni da želite da obrišete izabranu uplatu?", "Service 2024", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            int obrisano;
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                // Only a row on the payment side matches: an 'F' row with nonzero duguje or a 'K'
                // row with nonzero potrazuje. A document row fails this condition and nothing is
                // deleted.
                MySqlCommand cmd = new MySqlCommand("delete from uplate where id = @id and ((tip = 'F' and duguje <> 0) or (tip = 'K' and potrazuje <> 0))", conn);
                cmd.Parameters.AddWithValue("@id", dgUplate.CurrentRow.Cells["id"].Value);
                // ExecuteNonQuery returns the number of affected rows, which tells a deleted
                // payment apart from a rejected row.
                obrisano = cmd.ExecuteNonQuery();
                conn.Close();
            }
            // Zero means the id was filtered out by the side condition, so the grid is left as it
            // is.
            if (obrisano == 0)
            {
                MessageBox.Show("Izabrani red nije uplata, ne može se obrisati.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            btnPrikazi_Click(null, null);
        }

        private void btnStampa_Click(object sender, EventArgs e)
        {
            // Passes the same partner id and date texts that the ledger query uses.
            myVar.printFinasijskeStavke(izabraniPartner(), odDatuma.Text, doDatuma.Text);
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            // Disposing closes the form.
            this.Dispose();
        }
    }
}
