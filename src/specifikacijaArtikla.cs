using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace serviceVehicle
{
    /// <summary>Izveštaji › Kartica artikala: one article's purchases, work orders and invoices of a period, as a PDF.</summary>
    public partial class specifikacijaArtikla : KryptonForm
    {
        private variable myVar = new variable();
        // artikli._unID of each artBox item, in the same order.
        private string[] strArrayArt;

        public specifikacijaArtikla()
        {
            InitializeComponent();
            strArrayArt = zajednicko.napuni(artBox, "SELECT _unID as id, id as sifra, naziv FROM artikli order by naziv", rd => rd["naziv"] + " - " + rd["sifra"], "");
        }

        private void printBtn_Click(object sender, EventArgs e)
        {
            if (artBox.SelectedIndex < 0)
            {
                MessageBox.Show("Morate izabrati artikal za koji želite karticu.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            myVar.printSpecArt(_odDatuma.Text, _doDatuma.Text, strArrayArt[artBox.SelectedIndex]);
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
