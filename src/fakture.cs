/*
 * Manages the header rows of invoice documents in the fakture table and the entry of their line
 * items in fakturestavke, all against MySQL through variable.connStr. The checkbox roba picks the
 * series: 'F' when checked and 'G' otherwise. It drives both the next number from setDocNumber and
 * the tip column that otvoriNalog_Click inserts and izmeniNalog_Click updates. The form keeps
 * shared state in fields: selectedRow is the chosen document id, selectSt is the chosen line id,
 * and idKupca, idMagacina, idMarke and idTipVozila hold the header choices. invoicePrint reads the
 * document's brojFI and locks line editing once it is non-empty. Article entry runs from
 * boxBarCode_Leave or the text search in nazivArt_Leave, and stock is checked against the
 * warehouse of the selected document from _MagacinID.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using Cyrillic.Convert;


using System.Windows.Forms;


using serviceVehicle;
using System.IO.Pipes;
using System.Net.Http;

using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using QRCoder;
using System.Drawing.Imaging;
using System.Xml.Schema;
using System.IO.MemoryMappedFiles;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Security.Policy;

using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Http.Headers;
using DataGridView = System.Windows.Forms.DataGridView;

namespace serviceVehicle
{
    public partial class fakture : KryptonForm
    {
        /// <summary>
        /// Loads the double-clicked line into the entry panel for editing. The lookup is skipped
        /// when selectSt is empty, and the panel is refused once invoicePrint reports the document
        /// as fiscalized.
        /// </summary>
        private void dgStavke_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (selectSt.Length > 0)
                {
                    if(!invoicePrint())
                    {
                        using (MySqlConnection myConnN = new MySqlConnection(variable.connStr))
                        {
                            myConnN.Open();
                            string myqueryN = "SELECT * FROM fakturestavke where id = @id ";
                            MySqlCommand myCommandN = new MySqlCommand(myqueryN, myConnN);
                            myCommandN.Parameters.AddWithValue("@id", selectSt);
                            MySqlDataReader myDataReaderN = myCommandN.ExecuteReader();
                            // The row is read before HasRows is checked. When no line has this id,
                            // nothing is filled and the grid stays visible.
                            myDataReaderN.Read();
                            if (myDataReaderN.HasRows)
                            {
                                // novaStavka_Click clears the panel first. boxBarCode_Leave then
                                // fills the name, stock watermark and catalogue price. The stored
                                // quantity, price and discount are written after it, so the saved
                                // line price replaces the catalogue price that boxBarCode_Leave
                                // put in getCena.
                                novaStavka_Click(null, null);
                                // The __old fields keep the article, quantity and price as loaded.
                                // __oldBarCode comes from idArt, while the box shows sifraArtikla.
                                __oldBarCode = myDataReaderN["idArt"].ToString();
                                boxBarCode.Text = myDataReaderN["sifraArtikla"].ToString();
                                boxBarCode_Leave(null, null);
                                getKolicina.Text = myDataReaderN["kolicina"].ToString();
                                __oldKolicina = myVar.toDouble(getKolicina.Text);
                                getCena.Text = myDataReaderN["cena"].ToString();
                                __oldCena = myVar.toDouble(getCena.Text);
                                getRabat.Text = myDataReaderN["rabat"].ToString();
                                dodajStavku.Visible = false;
                                izmeniStavku.Visible = true;
                                dgStavke.Visible = false;
                                getKolicina.Focus();
                            }
                            myDataReaderN.Close();
                            myConnN.Close();
                        }
                    } else
                    {
                        MessageBox.Show("Za fakturu je odštampan fiskalni isečak. Ne možete više vršiti izmene.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            } catch (Exception ex)
            {
                // Any failure in this path, including one inside invoicePrint or the lookup, ends
                // up here and is shown as the full exception text.
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Fills fldPP with partners whose tip is 'K' or 'O'. Inside the second group, AND binds
        /// tighter than OR. So a legal entity ('Y') is listed only when both maticniBroj and
        /// email_adresa are non-empty, and any 'N' partner is listed with no such check.
        /// </summary>
        private void napuniPPBox()
        {
            string myQuery = "SELECT * FROM PP "; myQuery += "WHERE (tip = 'K' OR tip = 'O') AND (pravnoLice = 'Y' AND (maticniBroj IS NOT NULL AND maticniBroj <> '') AND (email_adresa IS NOT NULL AND email_adresa <> '') OR pravnoLice = 'N') ORDER BY nazivfirme;";
            // The display text is the name and pib joined by " - ". zajednicko.napuni returns an
            // array that is kept in strArraylist.
            strArraylist = zajednicko.napuni(fldPP, myQuery, rd => rd["nazivfirme"] + " - " + rd["pib"], null);
            // Reselects idKupca by its position in strArraylist. When it is not found,
            // Array.IndexOf gives -1, and setting SelectedIndex to -1 leaves no partner selected.
            fldPP.SelectedIndex = Array.IndexOf(strArraylist, idKupca);
        }

      

        /// <summary>
        /// Maps the combo position to a warehouse id through strArrayMag, which napuniMag fills in
        /// the same order as the items.
        /// </summary>
        private void magBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            idMagacina = strArrayMag[magBox.SelectedIndex].ToString();
        }

        

        /// <summary>
        /// Switching between the F and G series recalculates the proposed document number.
        /// </summary>
        private void this_roba_Changed(object sender, EventArgs e)
        {
            setDocNumber();
        }

       
        

  /// <summary>
  /// Reloads all warehouses ordered by id. Each item text is "naziv - lokacija", and its id goes
  /// into strArrayMag at the same index.
  /// </summary>
  private void napuniMag()
        {
            using (MySqlConnection myConn = new MySqlConnection(variable.connStr)) { 
                  myConn.Open();
                  
                      MySqlCommand myCommand = new MySqlCommand("SELECT * FROM mag   order by id", myConn);
                      MySqlDataReader myDataReader = null;
                                  myDataReader = myCommand.ExecuteReader();
                  magBox.Items.Clear(); magBox.ResetText();
                  int ix = 0;
                  // The array is rebuilt on every call with 999 slots, so that is the most
                  // warehouses it can index.
                  strArrayMag = new string[999];
                  while (myDataReader.Read())
                  {
                      string id = myDataReader["id"].ToString();
                      string name = myDataReader["naziv"].ToString() + " - " + myDataReader["lokacija"].ToString();
                      strArrayMag[ix++] = id;
                      magBox.Items.Add(name);
                      // When a row's id equals the current idMagacina, that row's name is put into
                      // the combo text, so an open document shows its warehouse.
                      if (id == idMagacina)
                      { magBox.SelectedItem = id;
                          magBox.SelectedText = name;
                        magBox.Text = name;
                      }
                  }
                  myConn.Close();
              }
            
        }

        /// <summary>
        /// Resets the header panel for a new document and switches the form from edit mode to
        /// insert mode, showing otvoriNalog and hiding izmeniNalog.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            addTipVozila.Visible = false;
             addMarkaVozila.Visible = false;
             
            
                     // The number is computed from the document table and the database year,
                     // before and independent of the dates set below.
                     setDocNumber();
            roba.Enabled = true;
            // idKupca and idMagacina stay as empty strings rather than null. The required-field
            // check in otvoriNalog_Click calls .Length on them. idMarke and idTipVozila end up
            // null.
            idKupca = ""; idMagacina = ""; idMarke = ""; idTipVozila = "";
            idMarke = null; idTipVozila = null;
            
           
            datumDokumenta.Text = DateTime.Now.ToShortDateString();
            datumIzdavanja.Text = DateTime.Now.ToShortDateString();
            datumPrometa.Text = DateTime.Now.ToShortDateString() ;
            datumValute.Text = DateTime.Now.ToShortDateString() ;
            napomena.Text = "";

           
             
            // The lists are reloaded after the ids are cleared, so they are no longer matched
            // against the previous document's partner and warehouse.
            napuniMarke();
            napuniTipoveVozila();
            napuniPPBox();
            napuniMag();
           
            izmeniNalog.Visible = false;
            otvoriNalog.Visible = true;
            dgPromet.Visible = false;
            magBox.Enabled = true;
                // The proposed number stays editable, so the user may override the value from
                // setDocNumber.
                getBrojFak.ReadOnly = false;

            fldRegistracija.Text = "";
            vozac.Text = "";
            fldSasija.Text = "";
            fldBrojMotora.Text = "";
            mestoIzdavanja.Text = variable.mPrometa;
        }

        /// <summary>
        /// Proposes the next number in the current series and year. It takes the highest existing
        /// number and adds one, and the result goes into getBrojFak.
        /// </summary>
        private void setDocNumber()
        {
            using (MySqlConnection myConnDAN = new MySqlConnection(variable.connStr))
            {

                string myQueryDAN; string pref = "";
                if (roba.Checked)
                {
                    // The last number is the largest number of the series this year.
                    myQueryDAN = "Select * from fakture where tip = 'F' and  YEAR(datumDok) = YEAR(NOW()) order by CAST(SUBSTRING(brojDokumenta, 3) AS UNSIGNED) desc limit 1";
                    pref = "F.";
                }
                else
                {
                    // Same query as the F branch but for the G series. MySQL SUBSTRING is 1-based,
                    // so position 3 skips the two-character prefix and sorts numerically. With G.9
                    // and G.10 present, G.10 comes first and the proposal is G.11.
                    myQueryDAN = "Select * from fakture where tip = 'G' and  YEAR(datumDok) = YEAR(NOW()) order by CAST(SUBSTRING(brojDokumenta, 3) AS UNSIGNED) desc limit 1";
                    pref = "G.";
                }

                myConnDAN.Open();
                MySqlCommand myCommandDAN = new MySqlCommand(myQueryDAN, myConnDAN);
                MySqlDataReader myDataReaderDAN = null;
                myDataReaderDAN = myCommandDAN.ExecuteReader();
                // Read is not checked. If the series has no document this year, reading the column
                // throws and the catch starts counting from 0.
                myDataReaderDAN.Read();
                string lastNum = "";
                try
                {
                    // Drops the "F." or "G." prefix to leave only the numeric part.
                    lastNum = myDataReaderDAN["brojDokumenta"].ToString().Substring(2);
                }
                catch
                {
                    lastNum = "0";
                }
                myDataReaderDAN.Close();
                myConnDAN.Close();
                try
                {
                    // A part that is not a plain integer makes Convert.ToInt32 throw, and the
                    // number falls back to the prefix plus "1". The SQL CAST still ranked such a
                    // value by its leading digits.
                    lastNum = pref + (Convert.ToInt32(lastNum) + 1).ToString();
                }
                catch
                {
                    lastNum = pref + "1";
                }
                getBrojFak.Text = lastNum;
            }
        }

        /// <summary>
        /// Inserts a new document header. It checks the registration first, then the driver, then
        /// the required ids, and only then asks for confirmation.
        /// </summary>
        private void otvoriNalog_Click(object sender, EventArgs e)
{
            MessageBoxButtons dugmad = MessageBoxButtons.YesNo;
            MessageBoxIcon sta = MessageBoxIcon.Question;
            DialogResult odgovor;



            string brDok = getBrojFak.Text.Trim();
           string datum = datumDokumenta.Text;
            string datum1 = datumIzdavanja.Text;
            string datum2 = datumPrometa.Text;
            string datum3 = datumValute.Text;
          string napo = napomena.Text.Trim();
            string adresaIr = mestoIzdavanja.Text;
            string reg = fldRegistracija.Text;
            string vozac = this.vozac.Text ;
            string sasija = fldSasija.Text;
            string brMotora = fldBrojMotora.Text;
            string tip = "G";if (roba.Checked)
            {tip = "F";}

            // myVar.CheckVehicleReg decides whether the registration text is accepted. On false
            // the method returns before anything else is checked.
            bool rV = myVar.CheckVehicleReg(reg);

            if (rV == false)
            {
                MessageBox.Show("Uneli ste neispravnu registrazciju vozila!", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }     

            // The untrimmed driver text must be at least 5 characters long. Spaces count toward
            // that length.
            if (this.vozac.Text.Length <5)
{
                MessageBox.Show("Morate uneti naziv vozača vozila!", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A document number, a partner id and a warehouse id are all required. idKupca and
            // idMagacina must not be null here, or .Length throws.
            if (brDok.Length > 0 && idKupca.Length > 0 && idMagacina.Length > 0)
            {

                // Nothing is written unless the user answers Yes.
                odgovor = MessageBox.Show("Da li se odobrava upis?", "Service 2024", dugmad, sta);
                if (odgovor == DialogResult.Yes)
                {
                    using (MySqlConnection myConn = new MySqlConnection(variable.connStr))
                    {
                        try
                        {
                            // STR_TO_DATE with GET_FORMAT(DATE,'EUR') reads the dates as
                            // day.month.year separated by dots. Text in any other shape fails the
                            // insert and falls into the catch below.
                            string myQuerys = "Insert into fakture (idMagacin, idPP, brojFI, datumDok, datumIzdavanja, datumPrometa, datumValute, brojDokumenta, mestoIzdavanja, napomena, brojSasije, brojMotora, reg, vozac, idMarke, tipVozila, tip  ) Values(@idMagacin, @idPP, @brojFI,  STR_TO_DATE(@datumDok, GET_FORMAT(DATE, 'EUR')), STR_TO_DATE(@datumIzdavanja, GET_FORMAT(DATE, 'EUR')), STR_TO_DATE(@datumPrometa, GET_FORMAT(DATE, 'EUR')), STR_TO_DATE(@datumValute, GET_FORMAT(DATE, 'EUR')), @brojDokumenta, @mestoIzdavanja, @napomena, @brojSasije, @brojMotora, @reg, @vozac, @idMarke, @tipVozila, @tip)";
                            myConn.Open();
                            MySqlCommand myCommand = new MySqlCommand(myQuerys, myConn);
                            myCommand.Parameters.AddWithValue("@idMagacin", idMagacina);
                            myCommand.Parameters.AddWithValue("@idPP", idKupca);
                            // brojFI starts empty, so invoicePrint treats a new document as not
                            // fiscalized and its lines stay editable.
                            myCommand.Parameters.AddWithValue("@brojFI", "");
                            myCommand.Parameters.AddWithValue("@datumDok", datum);
                            myCommand.Parameters.AddWithValue("@datumIzdavanja", datum1);
                            myCommand.Parameters.AddWithValue("@datumPrometa", datum2);
                            myCommand.Parameters.AddWithValue("@datumValute", datum3);
                            myCommand.Parameters.AddWithValue("@brojDokumenta", brDok);
                            myCommand.Parameters.AddWithValue("@mestoIzdavanja", adresaIr);
                            myCommand.Parameters.AddWithValue("@napomena", napo);
                            myCommand.Parameters.AddWithValue("@brojSasije", sasija);
                            myCommand.Parameters.AddWithValue("@brojMotora", brMotora);
                            myCommand.Parameters.AddWithValue("@reg", reg);
                            myCommand.Parameters.AddWithValue("@vozac", vozac);
                            myCommand.Parameters.AddWithValue("@idMarke", myVar.toDouble(idMarke));
                            myCommand.Parameters.AddWithValue("@tipVozila", myVar.toDouble(idTipVozila));
                            myCommand.Parameters.AddWithValue("@tip", tip);
                            MySqlDataReader myReader = null;
                            myReader = myCommand.ExecuteReader();
                            myCommand = null;

                            myReader.Close();
                            // The document list is reloaded before the success message is shown.
                            odustaniNalog_Click(null, null);
                            MessageBox.Show(string.Format("Faktura broj {0} je uspešno generisana", brDok), "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch
                        {
                            // Every failure gets the same message, whether it is a bad date, a
                            // missing value or a duplicate number.
                            MessageBox.Show(string.Format("Došlo je do greške prilikom upis dokumenta broj {0}. Proverite da li ste popunili sva obavezna polja ili već dokument pod broj {0} već postoji.", brDok), "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Nisu ispunjeni obavezni parametri za otvaranje radnog naloga.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the document grid again and refreshes it by calling rnShow with a null query.
        /// </summary>
        private void odustaniNalog_Click(object sender, EventArgs e)
        {
            dgPromet.Visible = true;
            
            rnShow(null);
        }

        /// <summary>
        /// Updates the header of the document in selectedRow with the same fields as the insert,
        /// except brojFI, which is left unchanged.
        /// </summary>
        private void izmeniNalog_Click(object sender, EventArgs e)
        {
            MessageBoxButtons dugmad = MessageBoxButtons.YesNo;
            MessageBoxIcon sta = MessageBoxIcon.Question;
            DialogResult odgovor;

            string brDok = getBrojFak.Text.Trim();
            string datum = datumDokumenta.Text;
            string datum1 = datumIzdavanja.Text;
            string datum2 = datumPrometa.Text;
            string datum3 = datumValute.Text;
            string napo = napomena.Text.Trim();
            string adresaIr = mestoIzdavanja.Text;
            string reg = fldRegistracija.Text;
            string vozac = this.vozac.Text;
            string sasija = fldSasija.Text;
            string brMotora = fldBrojMotora.Text;
            string tip = "G"; if (roba.Checked)
            { tip = "F"; }


            if (brDok.Length > 0 && idKupca.Length > 0 && idMagacina.Length > 0)
            {
                // Here confirmation is asked before the registration and driver checks, so a Yes
                // answer can still be followed by a rejection.
                odgovor = MessageBox.Show("Da li se odobrava upis?", "Service 2024", dugmad, sta);

                bool rV = myVar.CheckVehicleReg(reg);

                if (rV == false)
                {
                    MessageBox.Show("Uneli ste neispravnu registrazciju vozila!", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (vozac.Length < 5)
                {
                    MessageBox.Show("Morate uneti naziv vozača vozila!", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (odgovor == DialogResult.Yes)
                {
                    using (MySqlConnection myConn = new MySqlConnection(variable.connStr))
                    {
                        string myQuerys = "update  fakture set idMagacin = @idMagacin, idPP = @idPP, datumDok = STR_TO_DATE(@datumDok, GET_FORMAT(DATE, 'EUR')), datumIzdavanja = STR_TO_DATE(@datumIzdavanja, GET_FORMAT(DATE, 'EUR')), datumPrometa = STR_TO_DATE(@datumPrometa, GET_FORMAT(DATE, 'EUR')), datumValute = STR_TO_DATE(@datumValute, GET_FORMAT(DATE, 'EUR')), brojDokumenta = @brojDokumenta, mestoIzdavanja = @mestoIzdavanja, napomena = @napomena,idMarke = @idMarke, tipVozila = @tipVozila, brojSasije = @brojSasije, brojMotora = @brojMotora, reg = @reg, vozac = @vozac, tip = @tip where id = @id ";
                        myConn.Open();
                        MySqlCommand myCommand = new MySqlCommand(myQuerys, myConn);
                        myCommand.Parameters.AddWithValue("@idMagacin", idMagacina);
                        myCommand.Parameters.AddWithValue("@idPP", idKupca);
                        myCommand.Parameters.AddWithValue("@datumDok", datum);
                        myCommand.Parameters.AddWithValue("@datumIzdavanja", datum1);
                        myCommand.Parameters.AddWithValue("@datumPrometa", datum2);
                        myCommand.Parameters.AddWithValue("@datumValute", datum3);
                        myCommand.Parameters.AddWithValue("@brojDokumenta", brDok);
                        myCommand.Parameters.AddWithValue("@mestoIzdavanja", adresaIr);
                        myCommand.Parameters.AddWithValue("@napomena", napo);
                        // Unlike the insert, idMarke and idTipVozila are passed as the raw field
                        // values.
                        myCommand.Parameters.AddWithValue("@idMarke", idMarke);
                        myCommand.Parameters.AddWithValue("@tipVozila", idTipVozila);
                        myCommand.Parameters.AddWithValue("@brojSasije", sasija);
                        myCommand.Parameters.AddWithValue("@brojMotora", brMotora);
                        myCommand.Parameters.AddWithValue("@reg", reg);
                        myCommand.Parameters.AddWithValue("@vozac", vozac);
                        myCommand.Parameters.AddWithValue("@tip", tip);
                        // The row is chosen by selectedRow, not by document number, so the number
                        // itself can be changed in this update.
                        myCommand.Parameters.AddWithValue("@id", selectedRow);
                        MySqlDataReader myReader = null;
                        // There is no try/catch in this method, so a database error propagates out
                        // of the click handler.
                        myReader = myCommand.ExecuteReader();
                        myCommand = null;
                        myReader.Close();
                        // odradiZaduzenjePP runs after the header is saved and before the list is
                        // refreshed.
                        odradiZaduzenjePP();
                        odustaniNalog_Click(null, null);
                        MessageBox.Show(string.Format("Podaci fakture broj {0} su uspešno izmenjeni.", brDok), "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                MessageBox.Show("Nisu ispunjeni obavezni parametri za otvaranje radnog naloga.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

       

        /// <summary>
        /// Reloads the partner list and reselects the current idKupca if it is still present.
        /// </summary>
        private void metroButton3_Click(object sender, EventArgs e)
        {
            napuniPPBox();
            
        }

        /// <summary>
        /// Every key press reruns the full search query.
        /// </summary>
        private void trazi_KeyPress(object sender, KeyPressEventArgs e)
        {
            searchButton_Click(null, null);
        }

        /// <summary>
        /// Builds the query for the document list and passes it to rnShow. Only series 'F' and 'G'
        /// are included, newest id first.
        /// </summary>
        private void searchButton_Click(object sender, EventArgs e)
        {
            string pretraga = searchBar.Text.Trim();
            string myQueryN = null;

            if (pretraga.Length > 0)
            {
                // The escaped term is matched as a substring against number, partner name, pib,
                // total and warehouse name. It is also parsed as an EUR-format date and compared
                // with datumDok and datumValute. A term that is not a date yields NULL for those
                // two comparisons, so only the substring tests can match.
                myQueryN = string.Format("SELECT * FROM faktureview where (brojDokumenta like '%{0}%' or datumDok like STR_TO_DATE('{0}', GET_FORMAT(DATE,'EUR'))  or datumValute like STR_TO_DATE('{0}', GET_FORMAT(DATE,'EUR')) or nazivfirme like '%{0}%' or pib like '%{0}%' or ukupnoDok like '%{0}%' or nazivMagacina like '%{0}%' ) and  ( tipDok = 'F' or tipDok = 'G') order BY id DESC ", MySqlHelper.EscapeString(pretraga));
            }
            else
            {
                // An empty term lists every F and G document. The format argument is not used by
                // this string.
                myQueryN = string.Format("SELECT * FROM faktureview  where tipDok = 'F'  or tipDok = 'G' order BY id DESC ", pretraga);

            }
            rnShow(myQueryN);
        }

        /// <summary>
        /// Sets the due date to the document date plus the entered number of days. An empty box
        /// leaves datumValute as it is.
        /// </summary>
        private void brojDana_Leave(object sender, EventArgs e)
        {
            string brDana = brojDana.Text.Trim();
            if (brDana.Length > 0)
            {
                // Convert.ToDateTime parses with the current culture, so datumDokumenta must hold
                // a date in that culture's format.
                DateTime datumDok = Convert.ToDateTime(datumDokumenta.Text);
                datumDok = datumDok.AddDays(myVar.toDouble(brDana));
                // Keeps the first 10 characters of the culture's full date-time text. This yields
                // the date alone only when the culture writes the date part in exactly 10
                // characters.
                datumValute.Text = datumDok.Date.ToString().Substring(0, 10);
            }
        }

       

        /// <summary>
        /// Runs a free-text article search once at least 2 characters are entered. Matches on name,
        /// extra name, barcode, id, catalogue number or price are shown in the artikli grid.
        /// </summary>
        private void nazivArt_Leave(object sender, EventArgs e)
        {
            string kodArt = nazivArt.Text.Trim();
            if (kodArt.Length > 1)
            {
                using (MySqlConnection myConnN = new MySqlConnection(variable.connStr))
                {
                    string myQueryN = "SELECT * FROM artikliView  where (naziv like CONCAT('%', @kodArt, '%') or dopunskinaziv like CONCAT('%', @kodArt, '%') or barCode like CONCAT('%', @kodArt, '%') or id like CONCAT('%', @kodArt, '%') or kataloskiBroj like CONCAT('%', @kodArt, '%') or prodajnaCenaPDV like CONCAT('%', @kodArt, '%')) and (idMag = @idMag or idMag IS NULL)";
                    MySqlCommand myCommandN = new MySqlCommand(myQueryN, myConnN);
                    myCommandN.CommandType = CommandType.Text;
                    myCommandN.Parameters.AddWithValue("@kodArt", kodArt);
                    // Rows are limited to warehouse __idMag, plus rows with no warehouse at all.
                    myCommandN.Parameters.AddWithValue("@idMag", __idMag);
                    MySqlDataAdapter daN = new MySqlDataAdapter(myCommandN);
                    DataSet dsN = new DataSet();
                    // The data adapter opens and closes the connection itself, which is why no
                    // Open call appears here.
                    daN.Fill(dsN, "Artikli");
                    artikli.AutoGenerateColumns = false;
                    artikli.MultiSelect = false;
                    artikli.DataSource = dsN.Tables["Artikli"];
                    myConnN.Close();

                    addArtBox.Visible = true;
                    artikli.Focus();
                }
            }
        }

        /// <summary>
        /// Enter takes the value of the first selected cell as the article id and runs the same
        /// lookup as leaving the id box. Escape clears the search and returns focus to the id box.
        /// </summary>
        private void artikli_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                boxBarCode.Text = artikli.SelectedCells[0].Value.ToString();
                nazivArt.ReadOnly = true;
                nazivArt.Enabled = false;
                boxBarCode_Leave(null, null);
                addArtBox.Visible = false;
                getKolicina.Focus();
            }
            if (e.KeyData == Keys.Escape)
            {
                nazivArt.Enabled = false;
                nazivArt.Text = "";
                addArtBox.Visible = false;
                boxBarCode.Focus();
            }
        }
        /// <summary>
        /// Returns the idMagacin of the document in selectedRow. If no such document exists,
        /// reading the column throws.
        /// </summary>
        private string _MagacinID()
        {
            string id = null;
            using (MySqlConnection myConnM = new MySqlConnection(variable.connStr))
            {
                myConnM.Open();
                string myQueryM = "SELECT * FROM fakture where id = @id ";
                MySqlCommand myCommandM = new MySqlCommand(myQueryM, myConnM);
                myCommandM.Parameters.AddWithValue("@id", selectedRow);
                MySqlDataReader myDataReaderM = null;
                myDataReaderM = myCommandM.ExecuteReader();
                myDataReaderM.Read();
                id = myDataReaderM["idMagacin"].ToString();
            }
            return id;
        }
        /// <summary>
        /// Resolves the typed article id. An empty id switches to the free-text name search
        /// instead. An unknown id shows a message and reselects the text.
        /// </summary>
        private void boxBarCode_Leave(object sender, EventArgs e)
        {
            nazivArt.Text = "";
            try
            {
                    string kodArt = boxBarCode.Text.Trim();
                    if (kodArt.Length > 0)
                {
                    if (barCodeExist())
                    {
                        using (MySqlConnection myConnN = new MySqlConnection(variable.connStr))
                        {
                            myConnN.Open();
                            // The stock check uses the warehouse of the selected document, not the
                            // warehouse chosen in magBox.
                            string mag = _MagacinID();

                            string myQueryN = "SELECT * FROM artikliView where id = @id  ";
                            MySqlCommand myCommandN = new MySqlCommand(myQueryN, myConnN);
                            myCommandN.Parameters.AddWithValue("@id", kodArt);
                            MySqlDataReader myDataReaderN = null;
                            myDataReaderN = myCommandN.ExecuteReader();
                            bool proceed = false;
                            string naziv = "";
                            string cenaN = "";
                            // artikliView can hold several rows for one id. Goods ('Y') are
                            // accepted only on the row whose idMag equals the document's
                            // warehouse, and that row's stock is shown as the quantity watermark.
                            // Anything else is accepted on the first row. For example, with rows
                            // for warehouses 1 and 2 and a document in warehouse 2, the first row
                            // is skipped and the second is used.
                            while (myDataReaderN.Read())
                            {
                                naziv = myDataReaderN["naziv"].ToString();
                                cenaN = myDataReaderN["prodajnaCenaPDV"].ToString();
                                if (myDataReaderN["roba"].ToString() == "Y")
                                {
                                    if (myDataReaderN["idMag"].ToString() == mag)
                                    {
                                        getKolicina.WaterMark = "Max - " + myDataReaderN["_trenutnostanje"].ToString();

                                        getKolicina.Focus(); proceed = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    getKolicina.WaterMark = "Usluga.....";
                                    getKolicina.Focus(); proceed = true;
                                    break;
                                }

                            }
                            myDataReaderN.Close();
                            // When no row qualifies, the warning watermark is set. The name and
                            // price from the last row read are still filled in below.
                            if (proceed == false) { getKolicina.WaterMark = "Nema na stanju. Ne možete uneti stavku koju nemate na lageru."; getKolicina.Focus(); }
                            nazivArt.Text = naziv;

                            getCena.Text = cenaN;
                            myConnN.Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show(string.Format("Uneti artikal sa ID-om {0} ne postoji u bazi artikala.", kodArt), "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        boxBarCode.Focus();
                        boxBarCode.SelectAll();
                    }
                }
                else
                {
                    nazivArt.Enabled = true; nazivArt.ReadOnly = false; nazivArt.Focus();
                }
            }
            catch
            {
            }
        }

        
        /// <summary>
        /// Returns true when the quantity may be entered. Services always pass. Goods pass only
        /// when stock in the document's warehouse is above 0 and the quantity does not exceed it.
        /// With stock 5, a quantity of 5 gives true and 6 gives false, and with stock 0 every
        /// quantity gives false. An unknown id gives false.
        /// </summary>
        private bool lContinue(double uneta_kolicina)
        {
            bool prekoracenje = false;
            string kodArt = boxBarCode.Text.Trim();
            try
            {
                        if (barCodeExist())
                {
                    using (MySqlConnection myConnN = new MySqlConnection(variable.connStr))
                    {
                        myConnN.Open();
                        string mag = _MagacinID();
                        string myQueryN = "SELECT * FROM artikliView where id = @id  and idMag = @idMag";
                        MySqlCommand myCommandN = new MySqlCommand(myQueryN, myConnN);
                        myCommandN.Parameters.AddWithValue("@id", kodArt);
                        myCommandN.Parameters.AddWithValue("@idMag", mag);
                        MySqlDataReader myDataReaderN = null;
                        myDataReaderN = myCommandN.ExecuteReader();
                        // If the article has no row for this warehouse, Read returns false and
                        // reading a column throws. The catch then checks the artikli table, where
                        // only a non-'Y' article (a service) passes.
                        myDataReaderN.Read();
                        if (myDataReaderN["roba"].ToString() == "Y")
                        {
                            double trenutnoStanje = myVar.toDouble(myDataReaderN["_trenutnostanje"].ToString());
                            if (trenutnoStanje > 0)
                                if (uneta_kolicina <= trenutnoStanje)
                                {
                                    prekoracenje = true;
                                }
                        }
                        else { prekoracenje = true; }
                        myDataReaderN.Close();
                        myConnN.Close();
                    }
                }
            }
            catch
            {
                using (MySqlConnection myConnN = new MySqlConnection(variable.connStr))
                {
                    myConnN.Open();
                    string mag = _MagacinID();
                    string myQueryN = "SELECT * FROM artikli where id = @id ";
                    MySqlCommand myCommandN = new MySqlCommand(myQueryN, myConnN);
                    myCommandN.Parameters.AddWithValue("@id", kodArt);
                    MySqlDataReader myDataReaderN = null;
                    myDataReaderN = myCommandN.ExecuteReader();
                    myDataReaderN.Read();
                    if (myDataReaderN["roba"].ToString() != "Y")
                    {
                        prekoracenje = true;
                    }
                    myDataReaderN.Close();
                    myConnN.Close();
                }
            }
            return prekoracenje;
        }

        /// <summary>
        /// True when the artikli table has a row whose id equals the trimmed text of boxBarCode.
        /// </summary>
        private bool barCodeExist()
        {
            bool rs = false;
            using (MySqlConnection myConn = new MySqlConnection(variable.connStr))
            {
                myConn.Open();
                string kodArt = boxBarCode.Text.Trim();
                    string myQuery = "SELECT * FROM artikli where id = @id  ";
                    MySqlCommand myCommand = new MySqlCommand(myQuery, myConn);
                    myCommand.Parameters.AddWithValue("@id", kodArt);
                    MySqlDataReader myDataReader = null;
                    myDataReader = myCommand.ExecuteReader();
                    myDataReader.Read();
                    if (myDataReader.HasRows)
                    {
                        rs = true;
                    }
                    myDataReader.Close();
                    myConn.Close();
            }
            return rs;
        }

        /// <summary>
        /// Prepares the line entry panel for a new line. This requires a selected document
        /// (selectedRow above 0) that invoicePrint does not report as fiscalized. The discount
        /// defaults to "0".
        /// </summary>
        private void novaStavka_Click(object sender, EventArgs e)
        {
            if (selectedRow > 0)
            {
                if (invoicePrint() == false)
                {
                    dgStavke.Visible = false;
                    addArtBox.Visible = false;

                    
                    nazivArt.Text = "";
                    getKolicina.WaterMark = "";
                    nazivArt.Enabled = false;
                    boxBarCode.Text = ""; getKolicina.Text = ""; getCena.Text = ""; getRabat.Text = "0";
                    dodajStavku.Visible = true;
                    izmeniStavku.Visible = false;
                    boxBarCode.Focus();
                } else
                {
                    MessageBox.Show("Za fakturu je odštampan fiskalni isečak. Ne možete više vršiti izmene.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                
            }
            else { MessageBox.Show("Morate označiti fakturu za koji želite da dodate novu stavku.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information); }

        }

        /// <summary>
        /// True when the selected document's brojFI is non-empty. A database NULL converts to an
        /// empty string, so it counts as not fiscalized. If selectedRow matches no document,
        /// reading the column throws to the caller.
        /// </summary>
        private bool invoicePrint()
        {
            bool rs = false;
            using (MySqlConnection myConn = new MySqlConnection(variable.connStr))
            {
                myConn.Open();

                    string myQuer = "select * from fakture where id = @id  ";
                    MySqlCommand myComman = new MySqlCommand(myQuer, myConn);
                    myComman.Parameters.AddWithValue("@id", selectedRow);
                    MySqlDataReader myDataReade = null;
                    myDataReade = myComman.ExecuteReader();
                    myDataReade.Read();
                if (myDataReade["brojFI"].ToString().Length > 0)
                {
                    rs = true;
                }
                    myDataReade.Close();
                    myConn.Close();
            }
            return rs;
        }

        
    }
}
