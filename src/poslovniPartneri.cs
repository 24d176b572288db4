/*
 * Describes the partner table for the shared tabela base: table pp keyed by id, its columns with
 * captions, and lookup queries for place, partner type and legal form. proveri returns an error
 * message for invalid input, or null when the entry is acceptable.
 */
namespace serviceVehicle
{
    /// <summary>Tabele › Poslovni partneri.</summary>
    public class poslovniPartneri : tabela
    {
        public poslovniPartneri()
        {
            postavi("pp", "Poslovni partneri", "id");
            dodajPolje("nazivfirme", "Naziv firme");
            dodajPolje("adresa", "Adresa");
            // Each place is shown as postal code and name together, sorted by name, while its id
            // is stored.
            dodajPolje("idMesta", "Mesto", "select id, concat(t_PTT, ' ', t_NazivMesta) naziv from mesta order by t_NazivMesta");
            dodajPolje("pib", "PIB");
            dodajPolje("maticniBroj", "Matični broj");
            dodajPolje("jbkjs", "JBKJS");
            dodajPolje("email_adresa", "E-mail adresa");
            // Fixed lookups built with union all supply id and naziv pairs without a table.
            dodajPolje("tip", "Tip partnera", "select 'K' id, 'Kupac' naziv union all select 'D', 'Dobavljač' union all select 'O', 'Kupac i dobavljač'");
            dodajPolje("pravnoLice", "Pravno lice", "select 'Y' id, 'Pravno lice' naziv union all select 'N', 'Fizičko lice'");
            prikazi();
        }

        protected override string proveri()
        {
            if (!myVar.IsValidString(vrednost("nazivfirme"))) return nepotpuno;
            // An email address is optional, so only a non-empty value is checked. A missing or
            // invalid company name is caught first with the nepotpuno message.
            if (vrednost("email_adresa").Length > 0 && !myVar.IsValidEmail(vrednost("email_adresa"))) return "Uneli ste neispravnu email adresu!";
            return null;
        }
    }
}
