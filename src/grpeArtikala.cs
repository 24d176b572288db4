/*
 * Configures a tabela for artgroup with one naziv field; proveri returns null when naziv passes
 * IsValidString, otherwise nepotpuno.
 */
namespace serviceVehicle
{
    /// <summary>Tabele › Grupe artikala.</summary>
    public class grpeArtikala : tabela
    {
        public grpeArtikala()
        {
            postavi("artgroup", "Grupe artikala", "id");
            dodajPolje("naziv", "Naziv grupe");
            prikazi();
        }

        protected override string proveri()
        {
            return myVar.IsValidString(vrednost("naziv")) ? null : nepotpuno;
        }
    }
}
