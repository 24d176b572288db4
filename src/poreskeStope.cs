namespace serviceVehicle
{
    /// <summary>Tabele › Poreske stope. The id (0-9) is typed in: the code uses it as an array index.</summary>
    public class poreskeStope : tabela
    {
        public poreskeStope()
        {
            postavi("poreskestope", "Poreske stope", "t_id");
            dodajPolje("t_id", "Id (0-9)");
            dodajPolje("t_name", "Oznaka stope");
            dodajPolje("t_proc", "Procenat");
            dodajPolje("t_allowed", "Dozvoljena", "select 'Y' id, 'Da' naziv union all select 'N', 'Ne'");
            prikazi();
        }

        protected override string proveri()
        {
            return vrednost("t_id").Length > 0 && vrednost("t_name").Length > 0 ? null : nepotpuno;
        }
    }
}
