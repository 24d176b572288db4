/*
 * Records a stocktake. Prikaži loads the chosen warehouse's goods for a date into dgPopis. The
 * user types counted amounts into the only editable column, each edit recomputes the difference,
 * and Snimi replaces the stored rows for that warehouse and date. The shown warehouse id and date
 * are kept in fields, so a save writes what was loaded even if the combo box or picker changed
 * afterwards.
 */
namespace serviceVehicle
{
    using System;
    using System.Windows.Forms;
    using MySql.Data.MySqlClient;
    using ComponentFactory.Krypton.Toolkit;

    /// <summary>
    /// Evidentiranje popisa: for a warehouse and date, the goods with their stock (artikliview, or
    /// the stock kept when the stocktake was saved), the counted quantity the user enters and the
    /// difference; saved in popis.
    /// </summary>
    public partial class popis : KryptonForm
    {
        /// <summary>
        /// Warehouse ids in the same order as magBox's items, so SelectedIndex picks the matching
        /// id.
        /// </summary>
        private string[] idMagacina = new string[0];
        /// <summary>
        /// Set only by btnPrikazi_Click. While prikazaniMag is empty, nothing has been shown and
        /// saving does nothing.
        /// </summary>
        private string prikazaniMag = "", prikazaniDatum = "";

        public popis()
        {
            InitializeComponent();
            idMagacina = zajednicko.napuni(magBox, "select id, naziv from mag order by naziv", rd => rd["naziv"].ToString(), null);
        }

        private void btnPrikazi_Click(object sender, EventArgs e)
        {
            if (magBox.SelectedIndex < 0)
            {
                MessageBox.Show("Izaberite magacin.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            prikazaniMag = idMagacina[magBox.SelectedIndex];
            prikazaniDatum = datumPopisa.Text;
            // coalesce prefers the stock stored when the stocktake was saved over current stock,
            // so a reload shows the same difference after stock moves. For example, stored stanje
            // 10 and popisano 8 give Razlika -2. The dd.MM.yyyy text is parsed with the EUR date
            // format.
            zajednicko.prikazi(dgPopis, "select a._unID, a.id as 'Šifra', a.naziv as 'Naziv', a.jm as 'JM', coalesce(p.stanje, a._trenutnoStanje) as 'Stanje', " +
                "p.popisano as 'Popisano', p.popisano - coalesce(p.stanje, a._trenutnoStanje) as 'Razlika' from artikliview a left join popis p on p.idArtikla = a._unID " +
                "and p.idMag = a.idMag and p.datum = STR_TO_DATE(@datum, GET_FORMAT(DATE,'EUR')) where a.idMag = @idMag order by a.naziv",
                "@datum", prikazaniDatum, "@idMag", prikazaniMag);
            // _unID stays hidden but is still read when saving, and Popisano is left as the only
            // editable column.
            dgPopis.Columns["_unID"].Visible = false;
            foreach (DataGridViewColumn kolona in dgPopis.Columns)
                kolona.ReadOnly = kolona.Name != "Popisano";
        }

        private void dgPopis_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow red = dgPopis.Rows[e.RowIndex];
            object popisano = red.Cells["Popisano"].Value;
            // A cleared count also clears Razlika. Otherwise, for example, Popisano 7 against
            // Stanje 10 gives -3.
            red.Cells["Razlika"].Value = popisano == null || popisano == DBNull.Value ? (object)DBNull.Value
                : Convert.ToDecimal(popisano) - Convert.ToDecimal(red.Cells["Stanje"].Value);
        }

        /// <summary>Replaces the stocktake of the shown warehouse and date with the counted rows.</summary>
        private void btnSnimi_Click(object sender, EventArgs e)
        {
            if (prikazaniMag == "")
                return;
            // Commits a cell still being edited so its value is included in the save.
            dgPopis.EndEdit();
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                // Deleting first makes saving repeatable: a second save replaces the rows instead
                // of duplicating them.
                MySqlCommand cmd = new MySqlCommand("delete from popis where idMag = @idMag and datum = STR_TO_DATE(@datum, GET_FORMAT(DATE,'EUR'))", conn);
                cmd.Parameters.AddWithValue("@idMag", prikazaniMag);
                cmd.Parameters.AddWithValue("@datum", prikazaniDatum);
                cmd.ExecuteNonQuery();
                foreach (DataGridViewRow red in dgPopis.Rows)
                {
                    // Uncounted goods are not stored, so on the next load they show current stock
                    // and an empty difference.
                    if (red.Cells["Popisano"].Value == null || red.Cells["Popisano"].Value == DBNull.Value)
                        continue;
                    cmd = new MySqlCommand("insert into popis (idMag, datum, idArtikla, popisano, stanje) values (@idMag, STR_TO_DATE(@datum, GET_FORMAT(DATE,'EUR')), @idArtikla, @popisano, @stanje)", conn);
                    cmd.Parameters.AddWithValue("@idMag", prikazaniMag);
                    cmd.Parameters.AddWithValue("@datum", prikazaniDatum);
                    cmd.Parameters.AddWithValue("@idArtikla", red.Cells["_unID"].Value);
                    cmd.Parameters.AddWithValue("@popisano", red.Cells["Popisano"].Value);
                    // Stanje is stored with the count so later loads show the stock the count was
                    // made against.
                    cmd.Parameters.AddWithValue("@stanje", red.Cells["Stanje"].Value);
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
            }
            MessageBox.Show("Popis je snimljen.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }
    }
}
