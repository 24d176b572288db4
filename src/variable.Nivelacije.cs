/*
 * Records retail price adjustments in MySQL and provides the lookups and helpers they and other
 * callers need. odradiNivelaciju and checkNiv find or create an adjustment header, insert an item
 * row with the old and new retail values and their VAT, and then call saberiNivelaciju to rewrite
 * the header totals from all of its rows. odradiNivelaciju ties a header to a calculation, and
 * checkNiv ties one to the date of a sales document. The smaller methods read single values for an
 * article, invoice or partner, parse and pad strings, and post data over HTTP. Every database
 * method opens its own connection from connStr, so the methods share no open connection or
 * transaction.
 */
using Cyrillic.Convert;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;
using MySql.Data;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System.Net;
using Microsoft.CSharp.RuntimeBinder;
namespace serviceVehicle
{
    internal partial class variable
    {
        /// <summary>
        /// Ova metoda, koja ima dva moguca koriscenja, zaduzena je da automatizuje postupak popune i kreiranja nivelacije. Ukoliko je proledjen broj kalkulacije, u funkciju koja trazi iz kog se dokumenta izdaje nivelacija, vrsi se automatsko popunjavanje nivelacije novim parametrima   
        /// </summary>
        /// <param name="idArt">Prima id artikla da bi na osnovu datog id-ja potrazila procenat vta</param>
        /// <param name="kolicina">Prima kolicinu koja je uneta na kalkulaciji</param>
        /// <param name="oldPrice">Prima se stara prodajna cena robe</param>
        /// <param name="newPrice">Prima se nova (uneta na kalkulaciji) prodajna cena robe</param>
        /// <param name="idKalkulacije">Prima broj kalkulacije koja treba da se nivelise</param>
        public void odradiNivelaciju(double idArt, double kolicina, double oldPrice, double newPrice, double idKalkulacije = 0, string datumRacuna = null)
        {
            // The whole body runs only when idKalkulacije is greater than zero. With the default
            // of 0, the method opens and closes a connection and does nothing else. The
            // datumRacuna parameter is never read.
            using(MySqlConnection conn = new MySqlConnection(connStr))
            {
                // The query, command and reader variables are reused for each step. Each reader is
                // closed before the next command runs, because a MySql.Data connection allows only
                // one open reader at a time.
                string query = null;
                MySqlCommand cmd = null;
                MySqlDataReader dr = null;

                int idNiv = 0;

                conn.Open();

                //proveriti koliko je bilo prosledjeno parametar kod pozivanja funkcije
                if(idKalkulacije > 0)
                {
                    // An existing adjustment is matched through its _brKalk link to the
                    // calculation. Only the first matching row is used, and its column 0 is taken
                    // as the adjustment id.
                    query = "select * from nivelacijeview where _brKalk = @brKalk";
                    cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@brKalk", idKalkulacije);
                    dr = cmd.ExecuteReader();
                    String uspesno;
                    if(dr.HasRows)
                    {
                        //postoji bar nivelacija za tu kalkulaciju

                        dr.Read();
                        idNiv = dr.GetInt32(0);

                        // The message names the existing adjustment by its brojNCeo column.
                        uspesno = String.Format("uneta je stavka u  nivelaciju broj  {0} na osnovu raspoloživih količina i dodata stavka", dr["brojNCeo"].ToString());

                    }
                    else
                    {
                        //nije vracen ni jedan rezulat, treba uzeti podatke iz kalkulacije da bi se otvorila nova nivelacija
                        dr.Close();
                        //uzimanje podataka iz kalkulacije
                        query = "select * from kalkulacijeview where id = @id";
                        // When no adjustment is linked yet, the calculation header supplies the
                        // date and number for a new one. The date becomes the adjustment date.
                        cmd = new MySqlCommand(query, conn);
                        cmd.Parameters.AddWithValue("@id", idKalkulacije);
                        dr = cmd.ExecuteReader();
                        dr.Read();

                        // The date comes back from the reader as text and is parsed with the
                        // current culture.
                        DateTime datumDok = Convert.ToDateTime(dr["datumDok"].ToString());
                        String brojKalkulacije = dr["brojKCeo"].ToString();

                        // In this branch the message shows the calculation number, not the number
                        // that nextNumberNiv gives the new adjustment.
                        uspesno = String.Format("Kreirana je automatska nivelacija broj {0} na osnovu raspoloživih količina i dodata stavka", brojKalkulacije);
                        dr.Close();
                    
                        //kreiranje i komitovanje nove nivelacije
                        String brakt = nextNumberNiv();

                        // The batch inserts the header and then reads back the row it inserted
                        // (last_insert_id of this connection). Column 0 of that row is taken as
                        // the new adjustment id.
                        query = "Insert into nivelacije ( brNivelacije, datumNivelacije, napomena,  godina, _brKalk) Values (@brNivelacije,  STR_TO_DATE(@datum, GET_FORMAT(DATE,'EUR')), @napomena, @godina, @brKalk); select * from nivelacije where id = last_insert_id() ;";
                        cmd = new MySqlCommand(query, conn);
                        cmd.Parameters.AddWithValue("@brNivelacije", brakt);
                        // The date is sent as dd.MM.yyyy text because the SQL parses it with
                        // GET_FORMAT(DATE,'EUR'), which is '%d.%m.%Y' in MySQL.
                        cmd.Parameters.AddWithValue("@datum", datumDok.ToString("dd.MM.yyyy"));
                        cmd.Parameters.AddWithValue("@napomena", "Automatska nivelacija na osnovu kalkulacije broj " + brojKalkulacije);
                        // The year column is filled from aktivnaGodina, which gets the same date
                        // string.
                        cmd.Parameters.AddWithValue("@godina", aktivnaGodina(datumDok.ToString("dd.MM.yyyy")));
                        cmd.Parameters.AddWithValue("@brKalk", idKalkulacije);
                        dr = cmd.ExecuteReader();
                        dr.Read();
                        idNiv = dr.GetInt32(0);

                    }

                    // Closes whichever reader is still open: the one from the lookup in the first
                    // branch, or the one from the insert batch in the second.
                    dr.Close();

                    //uzimanje vrednosti kalkulisanog pdv-a

                    double proc = 1;
                    // findProcVTA returns 0 when the article is missing or its rate can't be
                    // parsed. In that case proc is 0 and every VAT amount below is 0.
                    double procenatPdv = findProcVTA(idArt);
                    try
                    {
                        // proc is the VAT share contained in a price that already includes VAT,
                        // p/(p+100). Example: 20% gives 20*100/120/100 = 0.1667.
                        proc = procenatPdv * 100 / (procenatPdv + 100) / 100;
                    }
                    catch
                    {
                        
                    }
                    // Example with kolicina 3, oldPrice 120, newPrice 150 and 20%: stMpv 360,
                    // stPdv 60, nMpv 450, nPdv 75, razMpv 90, razPdv 15. The old VAT is taken from
                    // the unrounded product, while the new VAT is taken from the already rounded
                    // nMpv.
                    double stPdv = Math.Round(kolicina * oldPrice * proc, 2);
                    double stMpv = Math.Round(kolicina * oldPrice, 2); 
                    double nMpv = Math.Round(kolicina * newPrice, 2);
                    double nPdv = Math.Round(nMpv * proc, 2);
                    double razMpv = Math.Round(nMpv - stMpv, 2);
                    double razPdv = Math.Round(nPdv - stPdv, 2);

                    // The same batch also sets the article's selling price with VAT to newPrice. A
                    // later adjustment for this article therefore starts from newPrice as its old
                    // price.
                    query = " Insert into stNivelacije (idNivelacije, idArt, porStopa, kolicina, stCena, stPDV, stMPVrednost, nMPCena, nPDV, nMPVrednost, razMPVrednosti, razPDV) values(@idNivelacije, @idArt, @porStopa, @kolicina, @stCena, @stPDV, @stMPVrednost, @nMPCena, @nPDV, @nMPVrednost, @razMPVrednosti, @razPDV); Update artikli set prodajnaCenaPDV = @nMPCena where _unID=@idArt";
                    cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@idNivelacije", idNiv);
                    cmd.Parameters.AddWithValue("@idArt", idArt);
                    cmd.Parameters.AddWithValue("@porStopa", procenatPdv);
                    cmd.Parameters.AddWithValue("@kolicina", kolicina);
                    cmd.Parameters.AddWithValue("@stCena", oldPrice);
                    cmd.Parameters.AddWithValue("@stPDV", stPdv);
                    cmd.Parameters.AddWithValue("@stMPVrednost", stMpv);
                    cmd.Parameters.AddWithValue("@nMPCena", newPrice);
                    cmd.Parameters.AddWithValue("@nPDV", nPdv);
                    cmd.Parameters.AddWithValue("@nMPVrednost", nMpv);
                    cmd.Parameters.AddWithValue("@razMPVrednosti", razMpv);
                    cmd.Parameters.AddWithValue("@razPDV", razPdv);
                    // ExecuteReader runs a statement that returns no rows, and the reader is
                    // closed at once so the connection is free again.
                    dr = cmd.ExecuteReader();
                    dr.Close();

                    // Must run after the item insert. saberiNivelaciju reads the item rows on its
                    // own connection and rewrites the header totals from them.
                    saberiNivelaciju(idNiv.ToString());

                    // The confirmation box blocks until the user closes it, so the method returns
                    // only after that.
                    MessageBox.Show(uspesno, "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                conn.Close();

            }
            
            

        }

        public double findProcVTA(double idArt)
        {
            double procenat = 0;
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                conn.Open();

                String query = "SELECT * FROM artikliview where _unID = @idArt";

                MySqlCommand cmd = new MySqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@idArt", idArt);
                MySqlDataReader dr = null;

                dr = cmd.ExecuteReader();

                dr.Read();

                try
                {
                    procenat = Convert.ToDouble(dr["procenatPoreza"].ToString());
                }
                catch
                {

                }
                dr.Close();
                conn.Close();

            }

            return procenat;
        }

        /// <summary>
        /// Returns the index of the first element whose trimmed text equals seekStr, or -1 when
        /// there is none. seekStr itself is not trimmed. Example: {" a", "b"} with "a" gives 0, but
        /// with " a" gives -1.
        /// </summary>
        public int seekEleInArr(string[] str, string seekStr)
        {
            int index = -1;
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i].Trim() == seekStr)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Builds a label for the tax rate with the given t_id, made of the rate name converted to
        /// Serbian Latin script, a dash, the percent and a percent sign. Example: name X with
        /// t_proc 20 gives "X-20%". When there is no row, the failure is caught and an empty string
        /// is returned.
        /// </summary>
        public String VTA(string idStope)
        {
            String str = "";
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                conn.Open();

                String query = "select * from poreskestope where t_id = @id";

                MySqlCommand cmd = new MySqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@id", idStope);
                MySqlDataReader dr = null;

                dr = cmd.ExecuteReader();

                dr.Read();

                try
                {
                    String procenat = dr["t_name"].ToString();
                    procenat = procenat.ToSerbianLatin();
                    str = procenat + "-" + dr["t_proc"].ToString() + "%";

                }
                catch
                {

                }
                dr.Close();
                conn.Close();

            }

            return str;
        }

        public double uniqueID(String id)
        {
            double ID = 0;
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                conn.Open();

                String query = "SELECT * FROM artikliview where id = @id";

                MySqlCommand cmd = new MySqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@id", id);
                MySqlDataReader dr = null;

                dr = cmd.ExecuteReader();

                dr.Read();

                try
                {                   
                    ID = toDouble(dr["_unID"].ToString()); 
                }
                catch
                {
                   
                }
                dr.Close();
                conn.Close();

            }

            return ID;
        }

        /// <summary>
        /// Returns the idMagacin of the fakture row with this id, or 0 when the row is missing or
        /// the value can't be read.
        /// </summary>
        public int id_mag(int id)
        {
            int idm = 0;
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                conn.Open();

                String query = "SELECT * FROM fakture where id = @id";

                MySqlCommand cmd = new MySqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@id", id);
                MySqlDataReader dr = null;

                dr = cmd.ExecuteReader();

                dr.Read();

                try
                {
                    idm = toInt(dr["idMagacin"].ToString());
                }
                catch
                {

                }
                dr.Close();
                conn.Close();

            }

            return idm;
        }

        /// <summary>
        /// The partner id is read from the rn table when isRN is 1, and from fakture for any other
        /// value.
        /// </summary>
        public bool stranaFirma(string id, int isRN = 0)
        {
            // Starts as true and becomes false when the partner's country code is exactly "RS" or
            // there is no partner row, so true means the partner is foreign.
            bool strana = true;

            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                conn.Open();

                // Stays "0" when the document row is missing, so the partner lookup then searches
                // ppview for id 0.
                String idp = "0";
                string query = "";

                MySqlCommand cmd = null;
                MySqlDataReader dr = null;

                if(isRN == 1)
                {
                    query = "SELECT * FROM rn where id = @id";

                    cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@id", id);
                    dr = cmd.ExecuteReader();

                    dr.Read();

                    try
                    {
                        idp = dr["idPP"].ToString();
                    }
                    catch
                    {

                    }
                    dr.Close();
                }
                else
                {
                    query = "SELECT * FROM fakture where id = @id";

                    cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@id", id);
                    dr = cmd.ExecuteReader();

                    dr.Read();

                    try
                    {
                        idp = dr["idPP"].ToString();
                    }
                    catch
                    {

                    }
                    dr.Close();
                }


                query = "SELECT * FROM ppview where id = @id";

                cmd = new MySqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@id", idp);
                dr = cmd.ExecuteReader();

                // The country code is compared exactly, without trimming or changing case. A code
                // stored as "rs" or "RS " therefore counts as foreign here, although pp_pib treats
                // it as domestic.
                if (!dr.Read() || dr["oznaka_drzave"].ToString() == "RS")
                    strana = false;

                dr.Close();

                conn.Close();

            }

            return strana;
        }

        /// <summary>
        /// Returns the idPP of the fakture row with this id, or 0 when the row is missing or the
        /// value can't be read.
        /// </summary>
        public int id_pp(int id)
        {
            int idm = 0;
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                conn.Open();

                String query = "SELECT * FROM fakture where id = @id";

                MySqlCommand cmd = new MySqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@id", id);
                MySqlDataReader dr = null;

                dr = cmd.ExecuteReader();

                dr.Read();

                try
                {
                    idm = toInt(dr["idPP"].ToString());
                }
                catch
                {

                }
                dr.Close();
                conn.Close();

            }

            return idm;
        }

        /// <summary>
        /// Builds a prefixed identifier for a partner from ppview. When the partner has a jbkjs,
        /// the result is "12:" + pib + ":" + jbkjs. Otherwise it is "10:" + pib for country RS and
        /// "40:" + pib for any other country. When there is no row, the failure is caught and "" is
        /// returned.
        /// </summary>
        public string pp_pib(string id)
        {
            String pib = "";
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                conn.Open();

                String query = "SELECT * FROM ppview where id = @id ";

                MySqlCommand cmd = new MySqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@id", id);
                MySqlDataReader dr = null;

                dr = cmd.ExecuteReader();

                dr.Read();

                try
                {
                    // The country code is trimmed and upper-cased, so " rs" counts as RS here.
                    string _country = dr["oznaka_drzave"].ToString().Trim().ToUpper();
                    string _jbkjs = dr["jbkjs"].ToString().Trim();
                    pib = dr["pib"].ToString().Trim();
                    if(_jbkjs.Length > 0)
                    {
                        pib = "12:" + pib + ":" + _jbkjs;
                    }
                    else
                    {
                        // The two checks are mutually exclusive, so exactly one prefix is added.
                        // Example: pib 123, empty jbkjs and country "rs" give "10:123".
                        if (_country == "RS")
                        {
                            pib = "10:" + pib;
                        }

                        if (_country != "RS")
                        {
                            pib = "40:" + pib;
                        }
                    }
                    
                }
                catch
                {

                }
                dr.Close();
                conn.Close();

            }

            return pib;
        }

        /// <summary>
        /// Handles one line of a sales document. It finds the adjustment for the document's date,
        /// and when _oldArt and _oldKolicina are given it first removes the old line's rows. If the
        /// article is goods and its stored price differs from cena, it adds an item row, creating
        /// the header first when needed. Finally it deletes the header if no rows remain. Unlike
        /// odradiNivelaciju, it does not change the article's stored price.
        /// </summary>
        public void checkNiv(string idDok, string _idArt, double kolicina, double cena, string _oldArt = null, double _oldKolicina = 0)
        {
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {

                conn.Open();
                string query;
                MySqlCommand cmd;
                MySqlDataReader dr = null;

                int idNiv = 0;

                query = "SELECT * FROM fakture where id = @id";
                cmd = new MySqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@id", idDok);
                dr = cmd.ExecuteReader();
                dr.Read();
                // If the document or its date can't be read, datumRacuna stays empty. STR_TO_DATE
                // of an empty string gives NULL in MySQL, so the lookup below then finds no
                // header.
                string datumRacuna = "";
                DateTime datumDok = new DateTime();
                
                try
                {
                    datumDok = Convert.ToDateTime(dr["datumDok"].ToString());                    
                    datumRacuna = datumDok.ToString("dd.MM.yyyy");
                }
                catch { }
                dr.Close();

                //uzimanje podataka iz nivelacije
                query = "select * from nivelacije where  _datumRacuna = STR_TO_DATE(@datumRacuna, GET_FORMAT(DATE, 'EUR'))";
                cmd = new MySqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@datumRacuna", datumRacuna);
                dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    dr.Read();
                    idNiv = dr.GetInt32(0);
                }
                dr.Close();

                //proveriti da li je u cancel metodi dosao stari proizvod u slucaju kad obrisemo artikal sa racuna
                //nece ga uzeti nazad na lager, tako da treba brisati iz nivelacije
                if(_oldArt != null && _oldKolicina != 0 && idNiv != 0)
                {
                    // Deletes every row of this header that has the same article and exactly the
                    // same quantity, so duplicate lines are all removed together. Totals are then
                    // recomputed.
                    query = "delete from stnivelacije where idNivelacije = @idNivelacije and idArt = @idArt and kolicina = @kolicina;";
                    cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@idNivelacije", idNiv);
                    cmd.Parameters.AddWithValue("@idArt", _oldArt);
                    cmd.Parameters.AddWithValue("@kolicina", _oldKolicina);
                    dr = cmd.ExecuteReader();
                    dr.Close();

                    saberiNivelaciju(idNiv.ToString());
                }

                //uzeti sve podatke iz artikla
                //ubaciti ih u stnivelacije nakon 

                
                query = "SELECT * FROM artikli where _unID = @idArt and roba = 'Y' ";
                // Only articles marked roba = 'Y' get past this point. For any other article, no
                // row is added and the empty-header cleanup below does not run.
                cmd = new MySqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@idArt", _idArt);
                dr = cmd.ExecuteReader();
                if(dr.HasRows)
                {
                    dr.Read();

                    double nOldCena = 0;
                    try
                    {
                        nOldCena = toDouble(dr["prodajnaCenaPDV"].ToString());
                    }
                    catch { }
                    dr.Close();
                    // The prices are compared exactly as doubles. When the stored price equals
                    // cena, no item row is written.
                    if(nOldCena != cena)
                    {

                        //if nivelacija je 0, pocni da je gradis
                        //promenjena cena artikla, otvoriti novu nivelaciju ukoliko ne postoji, 
                        //promenjena cena robe
                        dr.Close();
                        if(idNiv == 0)
                        {
                            dr.Close();
                            //kreiranje i komitovanje nove nivelacije
                            String brakt = nextNumberNiv();

                            // The new header uses the sales date both as its own date and as the
                            // _datumRacuna key, so later lines from the same date find and reuse
                            // it.
                            query = "Insert into nivelacije ( brNivelacije, datumNivelacije, napomena,  godina, _datumRacuna) Values (@brNivelacije,  STR_TO_DATE(@datum, GET_FORMAT(DATE,'EUR')), @napomena, @godina, STR_TO_DATE(@datumRacuna, GET_FORMAT(DATE,'EUR'))); select * from nivelacije where id = last_insert_id() ;";
                            String uspesno = String.Format("Kreirana je automatska nivelacija broj {0} na osnovu raspoloživih količina i dodata stavka", brakt);

                            cmd = new MySqlCommand(query, conn);
                            cmd.Parameters.AddWithValue("@brNivelacije", brakt);
                            cmd.Parameters.AddWithValue("@datum", datumRacuna);
                            cmd.Parameters.AddWithValue("@napomena", "Automatska nivelacija na osnovu izlaznih dokumenata za datum " + datumRacuna);
                            cmd.Parameters.AddWithValue("@godina", aktivnaGodina(datumRacuna));
                            cmd.Parameters.AddWithValue("@datumRacuna", datumRacuna);
                            dr = cmd.ExecuteReader();
                            dr.Read();
                            idNiv = dr.GetInt32(0);

                            dr.Close();
                        }

                        //uzimanje vrednosti kalkulisanog pdv-a

                        double proc = 1;
                        double procenatPdv = findProcVTA(toDouble(_idArt));
                        try
                        {
                            proc = procenatPdv * 100 / (procenatPdv + 100) / 100;
                        }
                        catch
                        {

                        }
                        // These use the same formulas as odradiNivelaciju, with the article's
                        // stored price as the old price. Example: kolicina 2, nOldCena 100, cena
                        // 120 at 20% give stMpv 200, stPdv 33.33, novMpv 240, novPdv 40, razMpv
                        // 40, razPdv 6.67.
                        double stPdv = Math.Round(kolicina * nOldCena * proc, 2);
                        double stMpv = Math.Round(kolicina * nOldCena, 2);
                        double novMpv = Math.Round(kolicina * cena, 2);
                        double novPdv = Math.Round(novMpv * proc, 2);
                        double razMpv = Math.Round(novMpv - stMpv, 2);
                        double razPdv = Math.Round(novPdv - stPdv, 2);

                        query = " Insert into stNivelacije (idNivelacije, idArt, porStopa, kolicina, stCena, stPDV, stMPVrednost, nMPCena, nPDV, nMPVrednost, razMPVrednosti, razPDV) values(@idNivelacije, @idArt, @porStopa, @kolicina, @stCena, @stPDV, @stMPVrednost, @nMPCena, @nPDV, @nMPVrednost, @razMPVrednosti, @razPDV); ";
                        cmd = new MySqlCommand(query, conn);
                        cmd.Parameters.AddWithValue("@idNivelacije", idNiv);
                        cmd.Parameters.AddWithValue("@idArt", _idArt);
                        cmd.Parameters.AddWithValue("@porStopa", procenatPdv);
                        cmd.Parameters.AddWithValue("@kolicina", kolicina);
                        cmd.Parameters.AddWithValue("@stCena", nOldCena);
                        cmd.Parameters.AddWithValue("@stPDV", stPdv);
                        cmd.Parameters.AddWithValue("@stMPVrednost", stMpv);
                        cmd.Parameters.AddWithValue("@nMPCena", cena);
                        cmd.Parameters.AddWithValue("@nPDV", novPdv);
                        cmd.Parameters.AddWithValue("@nMPVrednost", novMpv);
                        cmd.Parameters.AddWithValue("@razMPVrednosti", razMpv);
                        cmd.Parameters.AddWithValue("@razPDV", razPdv);
                        dr = cmd.ExecuteReader();
                        dr.Close();

                        saberiNivelaciju(idNiv.ToString());

                        MessageBox.Show("Stavka nivelacije je uspešno dodata", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);


                    }

                    // Removes a header that has no item rows left. This covers the case where the
                    // deletion above emptied it.
                    query = "select count(id) from stnivelacije where idNivelacije = @idNivelacije";
                    cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@idNivelacije", idNiv);
                    dr = cmd.ExecuteReader();
                    dr.Read();
                    if(dr.GetDouble(0) == 0)
                    {
                        dr.Close();
                        query = "delete from nivelacije where id = @id";
                        cmd = new MySqlCommand(query, conn);
                        cmd.Parameters.AddWithValue("@id", idNiv);
                        dr = cmd.ExecuteReader();
                    }
                    dr.Close();

                    conn.Close();
                }

                

            }
        }

        /// <summary>
        /// Splits a price that includes VAT into [price without VAT, VAT]. Only the VAT is rounded,
        /// and the first part is whatever remains, so the two always add up to price. Example: 120
        /// at 20% gives [100, 20].
        /// </summary>
        public double[] price(double price, double idArt)
        {
            double[] ret = new double[2];

            double porres = findProcVTA(idArt);

            porres = 100 * porres / (100 + porres) / 100;

            ret[1] = Math.Round(price * porres, 2);
            ret[0] = price - ret[1];
            return ret;
        }

        /// <summary>
        /// Returns [idPoreskeStope, procenatPoreza] for the article with this artikliview id, not
        /// its _unID. Both values stay 0 when there is no row or parsing fails.
        /// </summary>
        public double[] vta(String idArt)
        {
            double[] ret = new double[2];

            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                conn.Open();

                String query = "SELECT * FROM artikliview where id = @id";

                MySqlCommand cmd = new MySqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@id", idArt);
                MySqlDataReader dr = null;

                dr = cmd.ExecuteReader();

                dr.Read();

                try
                {
                    ret[0] = toDouble(dr["idPoreskeStope"].ToString());
                    ret[1] = toDouble(dr["procenatPoreza"].ToString());
                }
                catch
                {

                }
                dr.Close();
                conn.Close();

            }

            return ret;
        }


        //nove metode
        private string nextNumberNiv()
        {
            // The next number is the value in column 1 of the header with the highest id, plus
            // one. Example: "41" gives "42". If there is no header or the value isn't an integer,
            // the result is "1".
            int br = 0;
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                conn.Open();

                MySqlCommand cmd = new MySqlCommand(("SELECT * FROM nivelacije order by id desc limit 1"), conn);
                MySqlDataReader dr = null;

                dr = cmd.ExecuteReader();
                dr.Read();

                try
                {
                    br = Convert.ToInt32(dr.GetString(1));
                    br++;
                }
                catch
                {
                    br = 1;
                }

                dr.Close();
                conn.Close();
            }

            return br.ToString();
        }

        

        /*
        ::::NOVE METODE::::
        */

        public void saberiNivelaciju(string idNivelacije)
        {
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                conn.Open();

                string query = "SELECT sum(stPDV) as stPDV,sum(stMPVrednost) as stMPVrednost,sum(nPDV) as nPDV,sum(nMPVrednost) as nMPVrednost,sum(razMPVrednosti) as razMPVrednosti,sum(razPDV) as razPDV from stnivelacije where idNivelacije = @idNivelacije";

                MySqlCommand cmd = new MySqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@idNivelacije", idNivelacije);
                MySqlDataReader dr = cmd.ExecuteReader();

                dr.Read();
                try
                {
                    query = "update nivelacije set stMPVrednost = @stMPVrednost, stPDV = @stPDV, novMPVrednost=@novMPVrednost, novPDV=@novPDV where id=@id";
                    // All values are read before the reader is closed, because the update below
                    // needs the same connection.
                    double stMPVrednost = toDouble(dr["stMPVrednost"].ToString());
                    double stPDV = toDouble(dr["stPDV"].ToString());
                    double novMPVrednost = toDouble(dr["nMPVrednost"].ToString());
                    double novPDV = toDouble(dr["nPDV"].ToString());
                    dr.Close();
                    cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@stMPVrednost", stMPVrednost);
                    cmd.Parameters.AddWithValue("@stPDV", stPDV);
                    cmd.Parameters.AddWithValue("@novMPVrednost", novMPVrednost);
                    cmd.Parameters.AddWithValue("@novPDV", novPDV);
                    cmd.Parameters.AddWithValue("@id", idNivelacije);
                    dr = cmd.ExecuteReader();
                    dr.Close();
                    // makeKEP is called only after the update succeeds. Any exception in this
                    // block skips it without a message.
                    makeKEP(idNivelacije, 1);
                }
                catch { }

                conn.Close();
            }
        }

        /// <summary>
        /// Chooses the culture by where the first dot is. If the text has a dot after its first
        /// character, it is parsed with English rules. Otherwise German rules are used, where a
        /// comma is the decimal mark. Example: "12.5" and "12,5" both give 12.5. Null or unparsable
        /// input gives 0.
        /// </summary>
        public double toDouble(string inputString)
        {
            double num = 0;
            try
            {
                if (inputString.IndexOf(".") > 0)
                {
                    double.TryParse(inputString, System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en"), out num);
                }
                else
                {
                    double.TryParse(inputString, System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("de"), out num);
                }
            }
            catch { }
            return num;
        }

        /// <summary>
        /// Text as long as width or longer is returned unchanged, not cut. The odd padding
        /// character goes on the right. Example: "ab" with width 7 and the default '"' gives two
        /// quote marks, "ab", then three quote marks.
        /// </summary>
        public string centeredString(string s, int width, char _char = '"')
        {
            if (s.Length >= width)
            {
                return s;
            }

            int leftPadding = (width - s.Length) / 2;
            int rightPadding = width - s.Length - leftPadding;

            return new string(_char, leftPadding) + s + new string(_char, rightPadding);
        }

        /// <summary>
        /// Right-aligns the text by adding spaces on the left. Example: "42" with width 5 gives "
        /// 42". Longer text is returned unchanged.
        /// </summary>
        public string leftString(string s, int width)
        {
            if (s.Length >= width)
            {
                return s;
            }

            int leftPadding = width - s.Length;

            return new string(' ', leftPadding) + s;
        }

        public string rightString(string s, int width)
        {
            // Text as long as width or longer is returned unchanged, not cut.
            if (s.Length >= width)
            {
                return s;
            }

            int rightPadding = width - s.Length;

            // Left-aligns the text by padding with spaces on the right.
            return s + new string(' ', rightPadding);
        }

        /// <summary>
        /// Posts the pin field to path_pin and succeeds only when the parsed reply equals "0100".
        /// On any other reply or any exception, it shows the error and ends the process with exit
        /// code 1, so a false result never reaches the caller.
        /// </summary>
        public bool sendPIN()
        {
            bool ret = false;
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(path_pin));
            httpWebRequest.Accept = "application/json";
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Method = "POST";
            dynamic odgovor = null;

            try
            {
                // Create ASCII encoding object
                ASCIIEncoding encoding = new ASCIIEncoding();

                // if we actually pass something to the server..
                byte[] bytesContent = encoding.GetBytes(pin);

                // sending the data (content)
                Stream newStream = httpWebRequest.GetRequestStream();
                newStream.Write(bytesContent, 0, bytesContent.Length);
                newStream.Close();

                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader reader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8);

                string result = reader.ReadToEnd();

                odgovor = JsonConvert.DeserializeObject(result);

                // The reply is parsed as JSON first, so a bare JSON string such as "0100" in
                // quotes is what can match.
                if (odgovor == "0100")
                    ret = true;
            }
            catch (Exception x)
            {
                ret = false;
                MessageBox.Show(x.ToString());
            }
            if (!ret)
            {
                MessageBox.Show("Neispravan PIN kod ili ne postoji odziv od strane lokalnog procesora za izdavanje fiskalnih računa! Unesite ispravan PIN kod, proverite da li je LPFR pokrenut kako bi mogli da nastavite sa radom", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(1);
            }
            return ret;
        } 

        /// <summary>
        /// Posts a JSON string and returns the parsed JSON reply, or null on failure. If the send
        /// or the read fails, the JSON is stored in json_error and the message is shown. If the
        /// request can't be created, or the logging fails, the message is shown and the JSON is
        /// copied to the clipboard.
        /// </summary>
        public dynamic sendDataToSrvPOST(string jsonString, string url)
        {
            dynamic res = null;
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)System.Net.WebRequest.Create(url);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                try
                {
                    // Disposing the writer closes the request stream, which must happen before
                    // GetResponse. StreamWriter writes UTF-8 by default.
                    using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                    {

                        streamWriter.Write(jsonString);

                    }

                    var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                    {
                        var result = streamReader.ReadToEnd();
                        res = JsonConvert.DeserializeObject(result);
                    }
                } 
                catch (Exception x)
                {
                    using (MySqlConnection conn = new MySqlConnection(connStr))
                    {
                        conn.Open();

                        string query2 = "insert into json_error (name) values (@name);";

                        MySqlCommand cmd = new MySqlCommand(query2, conn);
                        cmd.Parameters.AddWithValue("@name", jsonString);
                        MySqlDataReader dr = cmd.ExecuteReader(); 

                        dr.Close();
                    }
                    MessageBox.Show(x.Message);
                }
                
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
                Clipboard.SetText(jsonString);
            }

            return res;
        }

        public double vrednost_poreza(double ukupno, double porez_proc)
        {
            // The tax share is used unrounded and only the VAT amount is rounded to cents.
            // Example: 20% gives 1/6, so 1200.00 gives 200.00.
            double porez = 100 * porez_proc / (100 + porez_proc) / 100;
            // This uses the same share as price() and the adjustment methods, so for equal inputs
            // it gives the same VAT as price()[1].
            double vrednost = Math.Round(ukupno * porez, 2);
            return vrednost;
        }

    }

    
}
