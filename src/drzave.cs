namespace serviceVehicle
{
    /// <summary>Tabele › Države: name and the two-letter code that ppview shows (RS = domestic).</summary>
    public class drzave : tabela
    {
        public drzave()
        {
            postavi("drzave", "Države", "id");
            dodajPolje("naziv", "Naziv države");
            dodajPolje("oznaka", "Oznaka (RS)");
            prikazi();
        }

        protected override string proveri()
        {
            return myVar.IsValidString(vrednost("naziv")) ? null : nepotpuno;
        }
    }
}
