/*
 * Sets up the mag table with its key and two editable fields, shows it, and requires a name.
 */
namespace serviceVehicle
{
    /// <summary>Tabele › Magacini.</summary>
    public class magacini : tabela
    {
        public magacini()
        {
            postavi("mag", "Magacini", "id");
            dodajPolje("naziv", "Naziv magacina");
            dodajPolje("lokacija", "Lokacija");
            prikazi();
        }

        /// <summary>
        /// Returns null for a valid name, otherwise nepotpuno.
        /// </summary>
        protected override string proveri()
        {
            return myVar.IsValidString(vrednost("naziv")) ? null : nepotpuno;
        }
    }
}
