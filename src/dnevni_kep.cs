using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using MySql.Data.MySqlClient;

namespace serviceVehicle
{
    /// <summary>Tools › dnevni - kep: every fiscal receipt of a day booked into the KEP book, and the day's entries shown.</summary>
    public partial class dnevni_kep : KryptonForm
    {
        private variable myVar = new variable();

        public dnevni_kep()
        {
            InitializeComponent();
        }

        private void knjiziBtn_Click(object sender, EventArgs e)
        {
            // Only normal receipts are booked (a copy books nothing), and a refund lowers the
            // day's razduženje by its amount.
            List<string> racuni = zajednicko.idovi("SELECT id FROM racuni_view where _datum = @datum and invoiceType = 0 order by id", "@datum", _datum.Value.ToString("yyyyMMdd"));
            foreach (string id in racuni)
                myVar.makeKEP(id, 3);
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("update kep k join racuni_view r on r.id = k._idFakture set k.razduzenje = -k.razduzenje, k._Wire_Transfer = -k._Wire_Transfer, k._prometRobe = -k._prometRobe where r._datum = @datum and r.invoiceType = 0 and r.transactionType = 1", conn);
                cmd.Parameters.AddWithValue("@datum", _datum.Value.ToString("yyyyMMdd"));
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            zajednicko.prikazi(dgKep, "SELECT datumKnjizenja, brojDokumenta, opisKnjizenja, zaduzenje, razduzenje, _prometRobe, id_magacina FROM kep where datumKnjizenja = @datum order by id",
                "@datum", _datum.Value.Date);
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
