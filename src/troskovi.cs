/*
 * Sets up the shared tabela form for the troskovi table, keyed by id, with a single field, naziv.
 */
namespace serviceVehicle
{
    /// <summary>Tabele › Tabela troškova.</summary>
    public class troskovi : tabela
    {
        public troskovi()
        {
            postavi("troskovi", "Tabela troškova", "id");
            dodajPolje("naziv", "Naziv troška");
            prikazi();
        }

        protected override string proveri()
        {
            // Returns null when naziv passes IsValidString, otherwise nepotpuno.
            return myVar.IsValidString(vrednost("naziv")) ? null : nepotpuno;
        }
    }
}
