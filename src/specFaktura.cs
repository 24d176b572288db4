/*
 * Lists the F and G invoices dated within the chosen period, for one business partner or all, in
 * dgFakture, with the grid's totals shown below it. The constructor fills the partner list and
 * then shows the opening list. Prikaži reloads with the current filters, and Štampa prints the
 * selected row's invoice by its id.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace serviceVehicle
{
    /// <summary>
    /// Izveštaji › Specifikacija faktura: the invoices (F and G, as the fakture form lists them) of a period,
    /// for one customer or all, with their totals; the selected one printed with printFak.
    /// </summary>
    public partial class specFaktura : KryptonForm
    {
        private variable myVar = new variable();
        // pp.id of each ppBox item; "0" is "Svi kupci".
        private string[] strArrayPP;

        public specFaktura()
        {
            InitializeComponent();
            // The first query row has id 0 and red 0, so "Svi kupci" sorts ahead of the partners,
            // which are ordered by name. Trim drops the trailing space when pib is empty.
            strArrayPP = zajednicko.napuni(ppBox, "SELECT 0 as id, 'Svi kupci' as nazivfirme, '' as pib, 0 as red UNION ALL SELECT id, nazivfirme, pib, 1 FROM pp order by red, nazivfirme",
                rd => (rd["nazivfirme"] + " " + rd["pib"]).Trim(), "0");
            prikazi();
        }

        private void prikazi()
        {
            // With nothing selected, "0" is used, and the query's @idPP = 0 test reads that as all
            // customers.
            string idPP = ppBox.SelectedIndex < 0 ? "0" : strArrayPP[ppBox.SelectedIndex];
            zajednicko.prikazi(dgFakture, "SELECT id, brojDokumenta, datumDok, datumValute, nazivfirme, pib, ukupno, ukupnoPDV, ukupnoDok FROM faktureview where (tipDok = 'F' or tipDok = 'G') and datumDok >= @od and datumDok <= @do and (@idPP = 0 or idPP = @idPP) order by datumDok, id",
                "@od", _odDatuma.Value.Date, "@do", _doDatuma.Value.Date, "@idPP", idPP);
            // The totals are summed from the loaded grid columns, so they always match the rows
            // shown.
            ukupnoLbl.Text = string.Format("Ukupno bez PDV-a: {0:N2}     PDV: {1:N2}     Ukupno sa PDV-om: {2:N2}",
                zajednicko.zbir(dgFakture, "ukupno"), zajednicko.zbir(dgFakture, "ukupnoPDV"), zajednicko.zbir(dgFakture, "ukupnoDok"));
        }

        private void prikaziBtn_Click(object sender, EventArgs e)
        {
            prikazi();
        }

        private void printBtn_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the period returned no rows.
            if (dgFakture.CurrentRow == null)
            {
                MessageBox.Show("Morate označiti fakturu koju želite da odštampate.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            myVar.printFak(dgFakture.CurrentRow.Cells["id"].Value.ToString(), true, false);
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
