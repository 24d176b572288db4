/*
 * Handles documents of type 'P' in the fakture table, working through MySQL and the form's
 * controls. It fills the customer and warehouse pickers and proposes the next "PF." number. It
 * saves or updates the document header from the form fields, then adds line items to the document
 * in selectedRow. Line items are found by id or by a text search in artikliView. Each added item
 * triggers saberiNalog, which re-sums the elfakture rows into the header totals. odradiZaduzenjePP
 * turns that total into an uplate row. selectedRow, idKupca and idMagacina are shared across
 * handlers and must be set before the item and update paths run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace serviceVehicle
{
    public partial class proFakture : KryptonForm
    {
        private void napuniPPBox()
        {
            // Customers are rows of PP with tip 'K' or 'O', ordered by nazivfirme and shown as
            // "nazivfirme - pib". The returned array is kept in strArraylist so the next line can
            // map idKupca back to a list position.
            strArraylist = zajednicko.napuni(fldPP, "SELECT * FROM PP  where tip = 'K' or tip = 'O'  order by nazivfirme", rd => rd["nazivfirme"] + " - " + rd["pib"], null);
            // Array.IndexOf gives -1 when idKupca is not in the array, as happens right after
            // button8_Click empties it. So the selection follows idKupca only when that customer
            // is present.
            fldPP.SelectedIndex = Array.IndexOf(strArraylist, idKupca);
        }

        private void magBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // strArrayMag is filled by napuniMag in the same order as magBox.Items, so the
            // selected index maps straight to the warehouse id stored in idMagacina.
            idMagacina = strArrayMag[magBox.SelectedIndex].ToString();
        }

        private void this_roba_Changed(object sender, EventArgs e)
        {
            setDocNumberFak();
        }

        /// <summary>
        /// Rebuilds magBox from the mag table and, in parallel, strArrayMag with the matching ids.
        /// Position i in one is position i in the other. The entry whose id equals the current
        /// idMagacina is shown as the box text.
        /// </summary>
        private void napuniMag()
        {
            using (MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
            {
                myConnection.Open();
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand("SELECT * FROM mag   order by id", myConnection);
                MySql.Data.MySqlClient.MySqlDataReader myReader = null;
                myReader = myCommand.ExecuteReader();
                magBox.Items.Clear();
                magBox.ResetText();
                string id, naziv;
                int i = 0;
                // The id array is recreated on every fill with 999 slots, one per mag row read.
                strArrayMag = new string[999];
                while (myReader.Read())
                {
                    id = myReader["id"].ToString();
                    // The visible label joins naziv and lokacija, e.g. "Central - North". Only the
                    // id goes into strArrayMag.
                    naziv = myReader["naziv"].ToString() + " - " + myReader["lokacija"].ToString();
                    strArrayMag[i++] = id;
                    magBox.Items.Add(naziv);

                    // Shows the current warehouse's label when idMagacina is already set, such as
                    // after loading a document. When idMagacina is empty, no row matches and the
                    // box stays blank.
                    if (id == idMagacina)
                    {
                        magBox.SelectedItem = id;
                        magBox.SelectedText = naziv;
                        magBox.Text = naziv;
                    }
                }
                myConnection.Close();
            }
        }

        /// <summary>
        /// Puts the form into new-document mode. It proposes a number, clears the ids and entry
        /// fields, reloads every picker, and swaps izmeniNalog for otvoriNalog.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            addTipVozila.Visible = false;
            addMarkaVozila.Visible = false;
            setDocNumber();
            // idKupca and idMagacina are cleared before napuniPPBox and napuniMag run. That way
            // the refilled pickers find no matching id and start with nothing chosen.
            idKupca = "";
            idMagacina = "";

            idMarke = "";
            idTipVozila = "";

            idMarke = null;
            idTipVozila = null;

            datumDokumenta.Text = DateTime.Now.ToShortDateString();
            datumIzdavanja.Text = DateTime.Now.ToShortDateString();
            datumPrometa.Text = DateTime.Now.ToShortDateString();
            datumValute.Text = DateTime.Now.ToShortDateString();
            brojFI.Text = "";
            napomena.Text = "";
            napuniMarke();
            napuniTipoveVozila();
            napuniPPBox();
            napuniMag();
            izmeniNalog.Visible = false;
            otvoriNalog.Visible = true;
            dgPromet.Visible = false;
            magBox.Enabled = true;
            // The proposed number stays editable, so the user can overwrite the suggested "PF."
            // value before saving.
            getBrojFak.ReadOnly = false;
            fldRegistracija.Text = "";
            vozac.Text = "";
            fldSasija.Text = "";
            fldBrojMotora.Text = "";
            brojFI.Text = "";

            mestoIzdavanja.Text = variable.mPrometa;
        }

        /// <summary>
        /// Proposes the next document number from the newest 'P' row by id. It drops the first
        /// three characters, the length of "PF.", adds one, and puts the prefix back. For example,
        /// "PF.41" becomes "41", then 42, then "PF.42".
        /// </summary>
        private void setDocNumber()
        {
            using (MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
            {
                string mySql;
                string pref = "";
                mySql = "Select * from fakture where tip = 'P' order by id desc limit 1;";
                pref = "PF.";
                myConnection.Open();
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand(mySql, myConnection);
                MySql.Data.MySqlClient.MySqlDataReader myReader = null;
                myReader = myCommand.ExecuteReader();
                // With no 'P' rows, Read returns false and the column access throws. The catch
                // then supplies "0", so the first number is "PF.1".
                myReader.Read();
                string lastNum = "";
                try
                {
                    lastNum = myReader["brojDokumenta"].ToString().Substring(3);
                }
                catch
                {
                    lastNum = "0";
                }
                myReader.Close();
                myConnection.Close();
                // Convert.ToInt32 sits outside the try. The catch above only covers reading the
                // column and taking the substring.
                lastNum = pref + (Convert.ToInt32(lastNum) + 1).ToString();
                getBrojFak.Text = lastNum;
            }

        }

        /// <summary>
        /// Saves a new type-'P' header after a Yes/No confirmation. It needs a non-empty document
        /// number, customer id and warehouse id. Any exception during the insert, such as a number
        /// that already exists, lands in the catch and shows the error message instead of the
        /// success one.
        /// </summary>
        private void otvoriNalog_Click(object sender, EventArgs e)
        {
            MessageBoxButtons btnMessageBox = MessageBoxButtons.YesNo;
            MessageBoxIcon icnMessageBox = MessageBoxIcon.Question;
            DialogResult dr;

            string brdok = getBrojFak.Text.Trim();
            string dokdate = datumDokumenta.Text;
            string izdate = datumIzdavanja.Text;
            string prdate = datumPrometa.Text;
            string valdate = datumValute.Text;
            string brfi = brojFI.Text.Trim();
            string nap = napomena.Text.Trim();
            string mizd = mestoIzdavanja.Text;
            string regs = fldRegistracija.Text;
            string driver = vozac.Text;
            string vin = fldSasija.Text;
            string engino = fldBrojMotora.Text;
            string doctip = "P";


            // All three values must be non-empty. Otherwise the warning in the else branch is
            // shown and nothing is written.
            if (brdok.Length > 0 && idKupca.Length > 0 && idMagacina.Length > 0)
            {
                dr = MessageBox.Show("Da li se odobrava upis?", "Service 2024", btnMessageBox, icnMessageBox);

                if (dr == DialogResult.Yes)
                {
                    using (MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
                    {
                        try
                        {
                            // The dates are read from the text boxes as strings. STR_TO_DATE with
                            // GET_FORMAT(DATE,'EUR') parses them as day.month.year, the form
                            // ToShortDateString and brojDana_Leave write into those boxes.
                            string mySql = "Insert into fakture (idMagacin, idPP, brojFI, datumDok, datumIzdavanja, datumPrometa, datumValute, brojDokumenta, mestoIzdavanja, napomena, brojSasije, brojMotora, reg, vozac, idMarke, tipVozila, tip  ) Values(@idMagacin, @idPP, @brojFI,  STR_TO_DATE(@datumDok, GET_FORMAT(DATE, 'EUR')), STR_TO_DATE(@datumIzdavanja, GET_FORMAT(DATE, 'EUR')), STR_TO_DATE(@datumPrometa, GET_FORMAT(DATE, 'EUR')), STR_TO_DATE(@datumValute, GET_FORMAT(DATE, 'EUR')), @brojDokumenta, @mestoIzdavanja, @napomena, @brojSasije, @brojMotora, @reg, @vozac, @idMarke, @tipVozila, @tip)";

                            myConnection.Open();
                            MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand(mySql, myConnection);
                            myCommand.Parameters.AddWithValue("@idMagacin", idMagacina);
                            myCommand.Parameters.AddWithValue("@idPP", idKupca);
                            myCommand.Parameters.AddWithValue("@brojFI", brfi);
                            myCommand.Parameters.AddWithValue("@datumDok", dokdate);
                            myCommand.Parameters.AddWithValue("@datumIzdavanja", izdate);
                            myCommand.Parameters.AddWithValue("@datumPrometa", prdate);
                            myCommand.Parameters.AddWithValue("@datumValute", valdate);
                            myCommand.Parameters.AddWithValue("@brojDokumenta", brdok);
                            myCommand.Parameters.AddWithValue("@mestoIzdavanja", mizd);
                            myCommand.Parameters.AddWithValue("@napomena", nap);
                            myCommand.Parameters.AddWithValue("@brojSasije", vin);
                            myCommand.Parameters.AddWithValue("@brojMotora", engino);
                            myCommand.Parameters.AddWithValue("@reg", regs);
                            myCommand.Parameters.AddWithValue("@vozac", driver);
                            myCommand.Parameters.AddWithValue("@idMarke", myVar.toDouble(idMarke));
                            myCommand.Parameters.AddWithValue("@tipVozila", myVar.toDouble(idTipVozila));
                            myCommand.Parameters.AddWithValue("@tip", doctip);
                            MySql.Data.MySqlClient.MySqlDataReader myReader = null;
                            myReader = myCommand.ExecuteReader();
                            myCommand = null;
                            myReader.Close();
                            // Returns to the document list through odustaniNalog_Click before
                            // showing the success message, so the list is already reloaded when
                            // the user sees it.
                            odustaniNalog_Click(null, null);

                            MessageBox.Show(String.Format("Profaktura broj {0} je uspešno generisana", brdok), "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                        catch
                        {
                            MessageBox.Show(String.Format("Došlo je do greške prilikom upis dokumenta broj {0}. Proverite da li ste popunili sva obavezna polja ili već dokument pod broj {0} već postoji.", brdok), "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Nisu ispunjeni obavezni parametri za otvaranje radnog naloga.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Brings the document grid back and reloads it with rnShow(null). It also serves as the
        /// shared "back to list" step after a save or an update.
        /// </summary>
        private void odustaniNalog_Click(object sender, EventArgs e)
        {
            dgPromet.Visible = true;
            rnShow(null);
        }

        /// <summary>
        /// Same fields, checks and confirmation as otvoriNalog_Click, but it rewrites the row whose
        /// id is selectedRow. This path has no try/catch, so a database error is not turned into a
        /// message here.
        /// </summary>
        private void izmeniNalog_Click(object sender, EventArgs e)
        {
            MessageBoxButtons btnMessageBox = MessageBoxButtons.YesNo;
            MessageBoxIcon icnMessageBox = MessageBoxIcon.Question;
            DialogResult dr;

            string brdok = getBrojFak.Text.Trim();
            string dokdate = datumDokumenta.Text;
            string izdate = datumIzdavanja.Text;
            string prdate = datumPrometa.Text;
            string valdate = datumValute.Text;
            string brfi = brojFI.Text.Trim();
            string nap = napomena.Text.Trim();
            string mizd = mestoIzdavanja.Text;
            string regs = fldRegistracija.Text;
            string driver = vozac.Text;
            string vin = fldSasija.Text;
            string engino = fldBrojMotora.Text;
            string doctip = "P";

            if (brdok.Length > 0 && idKupca.Length > 0 && idMagacina.Length > 0)
            {

                dr = MessageBox.Show("Da li se odobrava upis?", "Service 2024", btnMessageBox, icnMessageBox);

                if (dr == DialogResult.Yes)
                {
                    using (MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
                    {
                        // Updates the invoice currently selected in the list (selectedRow) while it
                        // is still a pro-forma; a converted document is left as it is.
                        string mySql = string.Format("update  fakture set idMagacin = @idMagacin, idPP = @idPP, brojFI = @brojFI, datumDok = STR_TO_DATE(@datumDok, GET_FORMAT(DATE, 'EUR')), datumIzdavanja = STR_TO_DATE(@datumIzdavanja, GET_FORMAT(DATE, 'EUR')), datumPrometa = STR_TO_DATE(@datumPrometa, GET_FORMAT(DATE, 'EUR')), datumValute = STR_TO_DATE(@datumValute, GET_FORMAT(DATE, 'EUR')), brojDokumenta = @brojDokumenta, mestoIzdavanja = @mestoIzdavanja, napomena = @napomena,idMarke = @idMarke, tipVozila = @tipVozila, brojSasije = @brojSasije, brojMotora = @brojMotora, reg = @reg, vozac = @vozac, tip = @tip where id = {0} and tip = 'P' ", selectedRow);

                        // selectedRow is formatted straight into the SQL text. It must hold the
                        // numeric id of the document picked in the list.
                        myConnection.Open();
                        MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand(mySql, myConnection);
                        myCommand.Parameters.AddWithValue("@idMagacin", idMagacina);
                        myCommand.Parameters.AddWithValue("@idPP", idKupca);
                        myCommand.Parameters.AddWithValue("@brojFI", brfi);
                        myCommand.Parameters.AddWithValue("@datumDok", dokdate);
                        myCommand.Parameters.AddWithValue("@datumIzdavanja", izdate);
                        myCommand.Parameters.AddWithValue("@datumPrometa", prdate);
                        myCommand.Parameters.AddWithValue("@datumValute", valdate);
                        myCommand.Parameters.AddWithValue("@brojDokumenta", brdok);
                        myCommand.Parameters.AddWithValue("@mestoIzdavanja", mizd);
                        myCommand.Parameters.AddWithValue("@napomena", nap);
                        myCommand.Parameters.AddWithValue("@idMarke", myVar.toDouble(idMarke));
                        myCommand.Parameters.AddWithValue("@tipVozila", myVar.toDouble(idTipVozila));
                        myCommand.Parameters.AddWithValue("@brojSasije", vin);
                        myCommand.Parameters.AddWithValue("@brojMotora", engino);
                        myCommand.Parameters.AddWithValue("@reg", regs);
                        myCommand.Parameters.AddWithValue("@vozac", driver);
                        myCommand.Parameters.AddWithValue("@tip", doctip);
                        MySql.Data.MySqlClient.MySqlDataReader myReader = null;
                        myReader = myCommand.ExecuteReader();
                        myCommand = null;
                        myReader.Close();

                        // On success it returns to the list first, as the insert path does, and
                        // then reports the changed document number.
                        odustaniNalog_Click(null, null);
                        MessageBox.Show(String.Format("Podaci fakture broj {0} su uspešno izmenjeni.", brdok), "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                }
            }
            else
            {
                MessageBox.Show("Nisu ispunjeni obavezni parametri za otvaranje radnog naloga.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void metroButton3_Click(object sender, EventArgs e)
        {
            napuniPPBox();
        }

        /// <summary>
        /// Builds the list query for rnShow. An empty search box shows every type-'P' row from
        /// faktureview, newest id first.
        /// </summary>
        private void searchButton_Click(object sender, EventArgs e)
        {
            string srch = searchBar.Text.Trim();
            string sql = null;
            if (srch.Length > 0)
            {
                // The term is placed inside quoted literals by string.Format, so
                // MySqlHelper.EscapeString escapes quotes and backslashes in it first.
                string safeSrch = MySql.Data.MySqlClient.MySqlHelper.EscapeString(srch);
                // One term is tried against every listed column. Text columns use a
                // contains-match. The two date columns are compared with the term parsed as a
                // day.month.year date. A term that is not such a date yields NULL from
                // STR_TO_DATE, so only the text tests can match.
                sql = string.Format("select * from faktureview where (brojDokumenta like '%{0}%' or datumDok like STR_TO_DATE('{0}', GET_FORMAT(DATE,'EUR'))  or datumValute like STR_TO_DATE('{0}', GET_FORMAT(DATE,'EUR')) or nazivfirme like '%{0}%' or pib like '%{0}%' or ukupnoDok like '%{0}%' or nazivMagacina like '%{0}%' ) and  tipDok = 'P'  order BY id DESC ", safeSrch);
            }
            else
            {
                sql = string.Format("select * from faktureview  where tipDok = 'P'  order BY id DESC ", srch);
            }

            rnShow(sql);
        }

        /// <summary>
        /// Sets the due date to the document date plus the number of days typed. For example, a
        /// document date with 30 typed gives that date moved forward 30 days. Blank input leaves
        /// datumValute unchanged.
        /// </summary>
        private void brojDana_Leave(object sender, EventArgs e)
        {
            string brDana = brojDana.Text.Trim();
            if (brDana.Length > 0)
            {
                DateTime sumDatePrP = Convert.ToDateTime(datumDokumenta.Text);
                sumDatePrP = sumDatePrP.AddDays(myVar.toDouble(brDana));
                // Keeps the first ten characters of the default DateTime text. That is the date
                // alone when the current culture writes a ten-character date first, as
                // day.month.year with two-digit day and month does.
                datumValute.Text = sumDatePrP.Date.ToString().Substring(0, 10);
            }
        }

        /// <summary>
        /// Runs the article text search when the name box loses focus with at least two characters.
        /// It binds the result to the artikli grid and moves focus there, so artikli_KeyDown can
        /// take the chosen row.
        /// </summary>
        private void nazivArt_Leave(object sender, EventArgs e)
        {
            string artName = nazivArt.Text.Trim();
            if (artName.Length > 1)
            {
                using (MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
                {
                    // Matches the term in any of the listed columns, among the rows of warehouse
                    // __idMag and those with no warehouse (services).
                    string myQuery = string.Format("SELECT * FROM artikliView  where (naziv like CONCAT('%', @art, '%') or dopunskinaziv like CONCAT('%', @art, '%') or barCode like CONCAT('%', @art, '%') or id like CONCAT('%', @art, '%') or kataloskiBroj like CONCAT('%', @art, '%') or prodajnaCenaPDV like CONCAT('%', @art, '%')) and (idMag = {0} or idMag IS NULL)", __idMag);
                    MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand(myQuery, myConnection);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@art", artName);
                    MySql.Data.MySqlClient.MySqlDataAdapter adapter = new MySql.Data.MySqlClient.MySqlDataAdapter(myCommand);
                    DataSet myResults = new DataSet();
                    // DataAdapter.Fill opens the still-closed connection itself and closes it
                    // again, so this method has no Open call.
                    adapter.Fill(myResults, "Artikli");
                    // AutoGenerateColumns is off, so the grid shows only its designer-defined
                    // columns bound to the result table.
                    this.artikli.AutoGenerateColumns = false;
                    this.artikli.MultiSelect = false;
                    this.artikli.DataSource = myResults.Tables["Artikli"];

                    myConnection.Close();

                    addArtBox.Visible = true;
                    this.artikli.Focus();

                }
            }

        }

        /// <summary>
        /// Enter takes the picked article into the item entry. Escape drops the search and returns
        /// to the id box.
        /// </summary>
        private void artikli_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // The first selected cell is read as the article id, because MultiSelect is off.
                // This only works while the grid's first column holds id, since boxBarCode_Leave
                // looks the value up as an id.
                boxBarCode.Text = this.artikli.SelectedCells[0].Value.ToString();
                nazivArt.ReadOnly = true;
                nazivArt.Enabled = false;
                // Calling boxBarCode_Leave here fills name, price and the quantity hint, just as
                // leaving the id box by hand would.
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
        /// Returns idMagacin of the document in selectedRow, read fresh from fakture. With no such
        /// row, Read returns false and the column access throws to the caller.
        /// </summary>
        private string _MagacinID()
        {
            string magId;
            using (MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
            {
                myConnection.Open();
                string mySql = string.Format("SELECT * FROM fakture where id = {0} ", selectedRow);
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand(mySql, myConnection);
                MySql.Data.MySqlClient.MySqlDataReader myReader = null;
                myReader = myCommand.ExecuteReader();
                myReader.Read();
                magId = myReader["idMagacin"].ToString();

            }
            return magId;
        }

        /// <summary>
        /// When the id box is left empty, it enables the name search instead. Otherwise it checks
        /// that the id exists in artikli and loads the article's name, price and stock hint. Every
        /// exception, including from _MagacinID, is caught by the empty catch, so a failure only
        /// leaves the fields as they were.
        /// </summary>
        private void boxBarCode_Leave(object sender, EventArgs e)
        {
            nazivArt.Text = "";
            try
            {
                string kodArt = boxBarCode.Text.Trim();
                if (kodArt.Length > 0)
                {
                    if (barCodeExist() == true)
                    {
                        using (MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
                        {
                            myConnection.Open();
                            string _BarCode = boxBarCode.Text.Trim();
                            // The stock hint must come from the document's own warehouse, so its
                            // id is fetched before reading the article rows.
                            string _Mag = _MagacinID();
                            string mySql = "SELECT * FROM artikliView where id = @id  ";
                            MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand(mySql, myConnection);
                            myCommand.Parameters.AddWithValue("@id", _BarCode);
                            MySql.Data.MySqlClient.MySqlDataReader myReader = null;
                            myReader = myCommand.ExecuteReader();
                            bool anyRow = false;
                            string naziv = "", cena = "";
                            // artikliView can return several rows for one id, one per warehouse.
                            // naziv and cena are taken from each row read, so they hold the values
                            // of the row where the loop stopped or, with no match, of the last
                            // row.
                            while (myReader.Read())
                            {
                                naziv = myReader["naziv"].ToString();
                                cena = myReader["prodajnaCenaPDV"].ToString();

                                // For goods ('Y'), only the row in the document's warehouse
                                // counts. It shows that row's _trenutnostanje as the maximum. Any
                                // other roba value is treated as a service, and the first such row
                                // ends the loop.
                                if (myReader["roba"].ToString() == "Y")
                                {
                                    if (myReader["idMag"].ToString() == _Mag)
                                    {
                                        getKolicina.WaterMark = "Max - " + myReader["_trenutnostanje"].ToString();
                                        getKolicina.Focus();
                                        anyRow = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    getKolicina.WaterMark = "Usluga.....";
                                    getKolicina.Focus();
                                    anyRow = true;
                                    break;
                                }
                            }
                            myReader.Close();

                            // No row matched: the article exists but has no row for this
                            // warehouse. The hint says the quantity will be booked into a negative
                            // balance.
                            if (anyRow == false)
                            {
                                getKolicina.WaterMark = "Nema na stanju. Količina će biti zadužena u minus";
                                getKolicina.Focus();
                            }

                            nazivArt.Text = naziv;
                            getCena.Text = cena;

                            myConnection.Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show(String.Format("Uneti artikal sa ID-om {0} ne postoji u bazi artikala.", kodArt), "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        boxBarCode.Focus();
                        boxBarCode.SelectAll();
                    }

                }
                else
                {
                    nazivArt.Enabled = true;
                    nazivArt.ReadOnly = false;
                    nazivArt.Focus();
                }
            }
            catch { }



        }

        /// <summary>
        /// Reports whether artikli has at least one row whose id equals the trimmed id box text. It
        /// is the existence check boxBarCode_Leave runs before the detail lookup.
        /// </summary>
        private bool barCodeExist()
        {
            bool xBar = false;
            using (MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
            {
                myConnection.Open();
                string _BarCode = boxBarCode.Text.Trim();
                string mySql = "SELECT * FROM artikli where id = @id  ";
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand(mySql, myConnection);
                myCommand.Parameters.AddWithValue("@id", _BarCode);
                MySql.Data.MySqlClient.MySqlDataReader myReader = null;
                myReader = myCommand.ExecuteReader();
                myReader.Read();
                if (myReader.HasRows)
                {
                    xBar = true;

                }
                myReader.Close();
                myConnection.Close();
            }
            return xBar;
        }

        /// <summary>
        /// Prepares the item entry for a new line. It clears the fields, sets the discount to "0",
        /// and shows dodajStavku rather than izmeniStavku. It requires a document chosen in
        /// selectedRow, and a value that converts to 0 or less counts as none.
        /// </summary>
        private void novaStavka_Click(object sender, EventArgs e)
        {
            if (myVar.toDouble(selectedRow) > 0)
            {
                dgStavke.Visible = false;
                addArtBox.Visible = false;
                nazivArt.Text = "";
                getKolicina.WaterMark = "";
                nazivArt.Enabled = false;
                boxBarCode.Text = "";
                getKolicina.Text = "";
                getCena.Text = "";
                getRabat.Text = "0";
                dodajStavku.Visible = true;
                izmeniStavku.Visible = false;
                boxBarCode.Focus();

            }
            else
            {
                MessageBox.Show("Morate označiti fakturu za koji želite da dodate novu stavku.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Inserts one line item into elfakture for the document in selectedRow and then refreshes
        /// the totals. The confirmation is asked first. When quantity or price is not above zero, a
        /// Yes does nothing and no message follows.
        /// </summary>
        private void dodajStavku_Click(object sender, EventArgs e)
        {
            MessageBoxButtons btnMessageBox = MessageBoxButtons.YesNo;
            MessageBoxIcon icnMessageBox = MessageBoxIcon.Question;
            DialogResult dr;

            string barc = boxBarCode.Text.Trim();
            double kol = myVar.toDouble(getKolicina.Text.Trim());
            double cena = myVar.toDouble(getCena.Text.Trim());
            double rabat = myVar.toDouble(getRabat.Text.Trim());

            dr = MessageBox.Show("Da li se odobrava upis?", "Service 2024", btnMessageBox, icnMessageBox);

            if (dr == DialogResult.Yes && kol > 0 && cena > 0)
            {

                using (MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
                {

                    // Turns a discount percentage into a multiplier. A discount of 10 gives (100 -
                    // 10) / 100 = 0.9. Zero or a negative value gives 1, meaning no discount.
                    if (rabat > 0)
                    {
                        rabat = (100 - rabat) / 100;
                    }
                    else { rabat = 1; }

                    double idArt = myVar.uniqueID(barc);

                    double[] pr = myVar.price(cena, idArt);
                    double[] vta = myVar.vta(barc); //index 0 - şifra stope; 1 - procenat stope


                    // Line values are the unit figures from myVar.price, times the multiplier,
                    // times the quantity. For example, pr[0] = 100, pr[1] = 20, discount 10 and
                    // quantity 2 give 100 × 0.9 × 2 = 180, 20 × 0.9 × 2 = 36, and a line total of
                    // 216.
                    double ukCen_bezPDV = pr[0] * rabat * kol;
                    double ukPDV = pr[1] * rabat * kol;
                    double ukupnaStavka = ukCen_bezPDV + ukPDV;

                    string mySql = string.Format("Insert into elfakture (idFakture, idArt, cena, kolicina, rabat, idPoreskeStope, procStope, ukupno, ukupnoPDV, ukupnoStavka ) Values ({0}, {1}, {2}, {3}, @rabat, {4}, {5}, {6}, {7}, {8} ); ", selectedRow, idArt, cena, kol, vta[0], vta[1], ukCen_bezPDV, ukPDV, ukupnaStavka);

                    myConnection.Open();
                    MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand(mySql, myConnection);
                    // The rabat column receives the percentage text as typed, not the multiplier
                    // used in the sums above.
                    myCommand.Parameters.AddWithValue("@rabat", getRabat.Text.Trim());
                    MySql.Data.MySqlClient.MySqlDataReader myReader = null;
                    myReader = myCommand.ExecuteReader();
                    myCommand = null;
                    myReader.Close();

                    MessageBox.Show("Stavka uspešno dodata u fakturu.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Resets the entry for the next line, then saberiNalog rewrites the header
                    // totals and returns the sum with tax shown in ukupnoNalogText.
                    novaStavka_Click(null, null);
                    ukupnoNalogText.Text = "Trenutni zbir profakture je: " + saberiNalog().ToString("0.00") + " rsd";
                    boxBarCode.Focus();

                }
            }
        }
        /// <summary>
        /// Writes the document total into uplate as a row of tip 'F' tied to selectedRow, with
        /// duguje 0 and potrazuje equal to the total. It calls saberiNalog first, which also
        /// rewrites the header totals and reloads the list.
        /// </summary>
        private void odradiZaduzenjePP()
        {
            using (MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
            {
                myConnection.Open();
                MySql.Data.MySqlClient.MySqlCommand myCommand;
                MySql.Data.MySqlClient.MySqlDataReader myReader = null;
                double ukupno = saberiNalog();
                string mySql = "Select * from fakture where id = " + selectedRow;
                myCommand = new MySql.Data.MySqlClient.MySqlCommand(mySql, myConnection);
                myReader = myCommand.ExecuteReader();
                myReader.Read();
                string brojDok = myReader["brojDokumenta"].ToString(), idpp = myReader["idPP"].ToString(), datumVal = "", datumIzd = "", datumDok = "";
                DateTime d;

                try
                {
                    // The stored dates are rewritten as dd.MM.yyyy to match the EUR parse in the
                    // insert. If one fails to convert, the catch stops there, and that date and
                    // the ones after it stay empty strings.
                    d = Convert.ToDateTime(myReader["datumValute"].ToString());
                    datumVal = d.ToString("dd.MM.yyyy");
                    d = Convert.ToDateTime(myReader["datumIzdavanja"].ToString());
                    datumIzd = d.ToString("dd.MM.yyyy");
                    d = Convert.ToDateTime(myReader["datumDok"].ToString());
                    datumDok = d.ToString("dd.MM.yyyy");
                }
                catch
                {

                }
                myReader.Close();
                // The delete runs before the insert in the same command. Posting the same document
                // again therefore replaces its 'F' row instead of adding a second one.
                mySql = string.Format("delete from uplate where tip = 'F' and idDokVeze='{0}' and idPP = {1} and idFakture = {0}; ", selectedRow, idpp);
                mySql += string.Format("Insert into uplate ( idPP, datumDokumenta, datumKnjizenja,opisDokumenta, brDokVeze,idDokVeze,duguje, potrazuje, napomena, datumDospecaObaveze, tip, idFakture ) Values ({0}, STR_TO_DATE('{1}', GET_FORMAT(DATE,'EUR')), STR_TO_DATE('{2}', GET_FORMAT(DATE,'EUR')), @opis, @brDok, {3}, {4}, {5}, '{6}', STR_TO_DATE('{7}', GET_FORMAT(DATE,'EUR')), '{8}', {9} )", idpp, datumDok, datumIzd, selectedRow, 0, ukupno, "", datumVal, "F", selectedRow);
                myCommand = null;
                myCommand = new MySql.Data.MySqlClient.MySqlCommand(mySql, myConnection);
                myCommand.Parameters.AddWithValue("@opis", "Faktura/gotovinski racun broj " + brojDok);
                myCommand.Parameters.AddWithValue("@brDok", brojDok);
                myReader = myCommand.ExecuteReader();
                myReader.Close();
                myConnection.Close();
            }
        }

        /// <summary>
        /// Sums the elfakture rows of selectedRow and writes the sums into fakture's ukupno,
        /// ukupnoPDV and ukupnoDok. It then reloads the list and returns the sum with tax.
        /// </summary>
        private double saberiNalog()
        {
            double ukupnoStavke = 0, ukupnoPDV = 0, ukupnoSatvkeSaPDV = 0, ukupnoRb = 0;
            using (MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
            {
                string mySql = string.Format("select sum(ukupno) as ukupno, sum(ukupnoPDV) as ukupnoPDV, sum(ukupnoStavka) as ukupnoStavka, sum(rabat) as ukupnoRabat from elfakture where idFakture = {0}", selectedRow);
                myConnection.Open();
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand(mySql, myConnection);
                MySql.Data.MySqlClient.MySqlDataReader myReader = myCommand.ExecuteReader();
                myReader.Read();
                try
                {
                    // With no items, every SUM comes back NULL and GetDouble throws. The catch
                    // leaves the totals at 0, so the header is set to zero and 0 is returned.
                    ukupnoStavke = myReader.GetDouble(0);
                    ukupnoPDV = myReader.GetDouble(1);
                    ukupnoSatvkeSaPDV = myReader.GetDouble(2);
                    ukupnoRb = myReader.GetDouble(3);
                }
                catch
                {

                }
                myReader.Close();
                mySql = string.Format("update fakture set ukupno = {0}, ukupnoPDV = {1}, ukupnoDok = {2} where id = {3}", ukupnoStavke, ukupnoPDV, ukupnoSatvkeSaPDV, selectedRow);
                myCommand = new MySql.Data.MySqlClient.MySqlCommand(mySql, myConnection);
                myReader = myCommand.ExecuteReader();
                myCommand = null;
                myReader.Close();

                rnShow(null);

            }
            return ukupnoSatvkeSaPDV;
        }

        /// <summary>
        /// Leaves item entry. It shows the items grid again, hides the search box and reloads the
        /// items through rnStShow.
        /// </summary>
        private void odustaniStavka_Click(object sender, EventArgs e)
        {
            dgStavke.Visible = true;
            addArtBox.Visible = false;
            rnStShow();
        }
    }
}
