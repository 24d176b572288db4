/*
 * Shows each partner's totals from uplate_zbirno_stanje, sorted by company name. It also prints
 * the statement of all partners for the period chosen in the two date pickers.
 */
namespace serviceVehicle
{
    using System;
    using System.Windows.Forms;
    using ComponentFactory.Krypton.Toolkit;

    /// <summary>
    /// Zbirni pregled finansijskih obaveza: every partner's balance (uplate_zbirno_stanje) and
    /// the financial statement of all partners for a period.
    /// </summary>
    public partial class obaveze_zbirno : KryptonForm
    {
        private variable myVar = new variable();

        public obaveze_zbirno()
        {
            InitializeComponent();
            // The period starts on 1 January of the current year, while doDatuma keeps its default
            // of today.
            odDatuma.Value = new DateTime(DateTime.Today.Year, 1, 1);
            // The left join keeps balance rows whose idPP has no partner, shown with an empty name
            // and PIB.
            zajednicko.prikazi(dgObaveze, "select p.nazivfirme as 'Poslovni partner', p.pib as 'PIB', z.duguje as 'Duguje', z.potrazuje as 'Potražuje', z.saldo as 'Saldo' " +
                "from uplate_zbirno_stanje z left join pp p on p.id = z.idPP order by p.nazivfirme");
        }

        private void btnStampa_Click(object sender, EventArgs e)
        {
            // The pickers' text, in dd.MM.yyyy, is passed rather than their DateTime values, with
            // an empty first argument.
            myVar.printFinasijskeStavke("", odDatuma.Text, doDatuma.Text);
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }
    }
}
