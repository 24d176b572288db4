/*
 * Sets up the articles table form: the constructor passes the table name, title and key column,
 * adds each field with its label, then calls prikazi; proveri checks the entered šifra and naziv,
 * and the Lager button prints the stock list.
 */
namespace serviceVehicle
{
    /// <summary>Tabele › Artikli: the articles, and the stock list.</summary>
    public partial class artikli : tabela
    {
        public artikli()
        {
            InitializeComponent();
            postavi("artikli", "Artikli", "_unID");
            dodajPolje("id", "Šifra");
            dodajPolje("naziv", "Naziv");
            dodajPolje("dopunskiNaziv", "Dopunski naziv");
            dodajPolje("jm", "Jedinica mere");
            dodajPolje("barCode", "Bar kod");
            dodajPolje("kataloskiBroj", "Kataloški broj");
            // The third argument is a query whose id and naziv columns give the choices for this
            // field; here each tax rate's label is its name plus its percentage.
            dodajPolje("idPoreskeStope", "Poreska stopa", "select t_id id, concat(t_name, '  ', t_proc, '%') naziv from poreskestope order by t_id");
            dodajPolje("idGrupe", "Grupa artikala", "select id, naziv from artgroup order by naziv");
            dodajPolje("prodajnaCenaPDV", "Cena sa PDV");
            // Two fixed choices, with no table behind them: 'Y' for Roba and 'N' for Usluga.
            dodajPolje("roba", "Roba / usluga", "select 'Y' id, 'Roba' naziv union all select 'N', 'Usluga'");
            prikazi();
        }

        protected override string proveri()
        {
            // Returns null only when id is non-empty and naziv passes myVar.IsValidString;
            // otherwise it returns nepotpuno.
            return vrednost("id").Length > 0 && myVar.IsValidString(vrednost("naziv")) ? null : nepotpuno;
        }

        private void lager_Click(object sender, System.EventArgs e)
        {
            myVar.printLager();
        }
    }
}
