/*
 * Sets up the mesta table with a PTT number, a place name and a country field, then shows it.
 */
namespace serviceVehicle
{
    /// <summary>Tabele › Mesta.</summary>
    public class mesta : tabela
    {
        public mesta()
        {
            postavi("mesta", "Mesta", "id");
            dodajPolje("t_PTT", "PTT broj");
            dodajPolje("t_NazivMesta", "Naziv mesta");
            // The country field takes its choices from drzave, pairing id with naziv, sorted by
            // name.
            dodajPolje("idDrzave", "Država", "select id, naziv from drzave order by naziv");
            prikazi();
        }

        protected override string proveri()
        {
            return myVar.IsValidString(vrednost("t_NazivMesta")) ? null : nepotpuno;
        }
    }
}
