using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace serviceVehicle
{
    /// <summary>
    /// Knjige prometa › Knjiga evidencije prometa: the KEP book of a warehouse for a period (kep rows as
    /// variable.makeKEP books them), with the totals of zaduženje, razduženje and the balance.
    /// </summary>
    public partial class kep : KryptonForm
    {
        // mag.id of each magBox item, in the same order.
        private string[] strArrayMag;

        public kep()
        {
            InitializeComponent();
            strArrayMag = zajednicko.napuni(magBox, "SELECT * FROM mag order by id", rd => rd["naziv"] + " - " + rd["lokacija"], "");
        }

        private void prikaziBtn_Click(object sender, EventArgs e)
        {
            if (magBox.SelectedIndex < 0)
            {
                MessageBox.Show("Morate izabrati magacin.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            zajednicko.prikazi(dgKep, "SELECT datumKnjizenja, brojDokumenta, opisKnjizenja, zaduzenje, razduzenje, _prometRobe, _Wire_Transfer FROM kep where id_magacina = @mag and datumKnjizenja >= @od and datumKnjizenja <= @do order by datumKnjizenja, id",
                "@mag", strArrayMag[magBox.SelectedIndex], "@od", _odDatuma.Value.Date, "@do", _doDatuma.Value.Date);
            double zaduzenje = zajednicko.zbir(dgKep, "zaduzenje"), razduzenje = zajednicko.zbir(dgKep, "razduzenje");
            ukupnoLbl.Text = string.Format("Zaduženje: {0:N2}     Razduženje: {1:N2}     Saldo: {2:N2}", zaduzenje, razduzenje, zaduzenje - razduzenje);
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
