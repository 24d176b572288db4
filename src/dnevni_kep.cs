using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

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
            // Only normal receipts are booked (a copy books nothing); makeKEP books a refund as a
            // lower razduženje.
            List<string> racuni = zajednicko.idovi("SELECT id FROM racuni_view where _datum = @datum and invoiceType = 0 order by id", "@datum", _datum.Value.ToString("yyyyMMdd"));
            foreach (string id in racuni)
                myVar.makeKEP(id, 3);
            zajednicko.prikazi(dgKep, "SELECT datumKnjizenja, brojDokumenta, opisKnjizenja, zaduzenje, razduzenje, _prometRobe, id_magacina FROM kep where datumKnjizenja = @datum order by id",
                "@datum", _datum.Value.Date);
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
