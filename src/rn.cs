/*
 * Runs the shop's work orders: it creates and edits an order header (customer, warehouse,
 * vehicle), adds and deletes priced lines, keeps the order's totals and the article stock in step,
 * and closes or prints the order. Everything hangs on shared form state: selectedRow holds the
 * current order id, stanjeNaloga its state, and idKupca, idMagacina, idMarke and idTipVozila the
 * ids behind the four combo boxes. Each combo is paired with an id array that is nulled while the
 * list refills, so the SelectedIndexChanged handlers keep the current id. ucitajNalog is the one
 * path that loads an order and switches the form into edit mode; the line handlers go through
 * nalogOtvoren, and every line change ends in stock recalculation and saberiNalog.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using MySql.Data.MySqlClient;

namespace serviceVehicle
{
    /// <summary>
    /// Radni nalozi/Otpremnice: the work order of the shop (rn, lines in rnelm). Open orders
    /// (status 'N') reserve stock; a closed order (stanjeNaloga 'Z') is what fakture and
    /// zbirneFakture take into an invoice.
    /// </summary>
    public partial class rn : KryptonForm
    {
        /// <summary>
        /// Lists are filled before the grid is shown; the vehicle-type list stays empty until a
        /// brand is picked, because its query needs idMarke.
        /// </summary>
        public rn()
        {
            InitializeComponent();
            napuniMag();
            napuniPPBox();
            napuniMarke();
            // A null query makes rnShow use its default, all orders newest first.
            rnShow(null);
        }

        private void rnShow(string sql, params object[] parametri)
        {
            zajednicko.prikazi(dgPromet, sql ?? "select * from rnview order by id desc", parametri);
        }

        private void rnStShow()
        {
            // Shows only the lines whose idRN is the current selectedRow, so it must run after
            // selectedRow is set or cleared.
            zajednicko.prikazi(dgStavke, "select * from rnelmview where idRN = @idRN", "@idRN", myVar.toDouble(selectedRow));
        }

        private void napuniPPBox()
        {
            // Nulling the array first makes fldPP_SelectedIndexChanged keep idKupca while the box
            // is refilled; the last argument is the id that should end up selected.
            strArraylist = null;
            strArraylist = zajednicko.napuni(fldPP, "SELECT * FROM pp where tip = 'K' or tip = 'O' order by nazivfirme", rd => rd["nazivfirme"] + " - " + rd["pib"], idKupca);
        }

        private void napuniMag()
        {
            strArrayMag = null;
            strArrayMag = zajednicko.napuni(magBox, "SELECT * FROM mag order by id", rd => rd["naziv"] + " - " + rd["lokacija"], idMagacina);
        }

        private void napuniMarke()
        {
            strArrayMarke = null;
            strArrayMarke = zajednicko.napuni(fldMarkaVozila, "SELECT * FROM markevozila order by naziv", rd => rd["naziv"].ToString(), idMarke);
        }

        private void napuniTipoveVozila()
        {
            strArrayTip = null;
            // Types are filtered by the chosen brand, so this must run after idMarke is set, as
            // both ucitajNalog and fldMarkaVozila_SelectedIndexChanged do.
            strArrayTip = zajednicko.napuni(fldTipVozila, "SELECT * FROM tipovivozila where idMarke = @idMarke order by Naziv", rd => rd["Naziv"].ToString(), idTipVozila, "@idMarke", myVar.toDouble(idMarke));
        }

        /// <summary>The id of the chosen item; while a list is being filled (ids null) the old one stays.</summary>
        private static string izabrani(ComboBox box, string[] ids, string staro)
        {
            return ids != null && box.SelectedIndex >= 0 ? ids[box.SelectedIndex] : staro;
        }

        private void fldPP_SelectedIndexChanged(object sender, EventArgs e)
        {
            idKupca = izabrani(fldPP, strArraylist, idKupca);
        }

        private void magBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            idMagacina = izabrani(magBox, strArrayMag, idMagacina);
        }

        private void fldMarkaVozila_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the brand list is being refilled the array is null; returning here keeps the
            // type list from reloading on each intermediate selection.
            if (strArrayMarke == null)
                return;
            idMarke = izabrani(fldMarkaVozila, strArrayMarke, idMarke);
            // A new brand refills the types for that brand, with idTipVozila passed as the one to
            // keep selected.
            napuniTipoveVozila();
        }

        private void fldTipVozila_SelectedIndexChanged(object sender, EventArgs e)
        {
            idTipVozila = izabrani(fldTipVozila, strArrayTip, idTipVozila);
        }

        /// <summary>The next order number: "RN." and one more than the number of the last order.</summary>
        private void setDocNumber()
        {
            using (MySqlConnection myConnection = new MySqlConnection(variable.connStr))
            {
                myConnection.Open();
                MySqlCommand myCommand = new MySqlCommand("Select * from rn order by id desc limit 1", myConnection);
                MySqlDataReader myReader = myCommand.ExecuteReader();
                myReader.Read();
                int lastNum = 0;
                try
                {
                    // The number after the "RN." prefix is parsed, e.g. "RN.41" gives 41 and the
                    // new number is RN.42; when nothing can be parsed the empty catch leaves
                    // lastNum at 0, giving RN.1.
                    lastNum = Convert.ToInt32(myReader["brojRN"].ToString().Substring(3));
                }
                catch { }
                myReader.Close();
                myConnection.Close();
                getBrojRN.Text = "RN." + (lastNum + 1);
            }
        }

        private void noviNalog_Click(object sender, EventArgs e)
        {
            // Switches the form to a blank, unsaved order; nothing is written to the database
            // until otvoriNalog_Click.
            setDocNumber();
            // Emptying selectedRow detaches the form from the previous order, so no later line,
            // print or update action targets it.
            selectedRow = "";
            idKupca = "";
            idMagacina = "";
            idMarke = "";
            idTipVozila = "";
            datumNaloga.Value = DateTime.Now;
            // Only the text fields of the header are cleared; the date is reset just above and the
            // combos through the emptied ids.
            foreach (TextBox t in new[] { fldRegistracija, vozac, fldBrojMotora, fldSasija, fldKm, fldGorivo, manifestacijaKvara, napomenaPrijem, opis })
                t.Text = "";
            // Refilling with empty ids leaves no customer, warehouse, brand or type chosen, which
            // proveriZaglavlje then requires for customer and warehouse.
            napuniPPBox();
            napuniMag();
            napuniMarke();
            napuniTipoveVozila();
            rnStShow();
            ukupnoNalogText.Text = "";
            // Only "open" is offered for a new order; "change" appears again once ucitajNalog
            // loads a saved one.
            izmeniNalog.Visible = false;
            otvoriNalog.Visible = true;
            fldPP.Focus();
        }

        /// <summary>
        /// Checks the header as the invoice forms do (plate, then customer, warehouse and number)
        /// and asks for the confirmation; true when it may be written.
        /// </summary>
        private bool proveriZaglavlje()
        {
            // The plate is checked first, so a bad plate is reported even when other required
            // fields are empty.
            if (!myVar.CheckVehicleReg(fldRegistracija.Text.Trim()))
            {
                MessageBox.Show("Uneli ste neispravnu registrazciju vozila!", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // An empty id here means no item was chosen in that combo since the form was cleared.
            if (getBrojRN.Text.Trim().Length == 0 || idKupca.Length == 0 || idMagacina.Length == 0)
            {
                MessageBox.Show("Nisu ispunjeni obavezni parametri za otvaranje radnog naloga.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Only a Yes answer lets the caller write; No behaves like a failed check.
            return MessageBox.Show("Da li se odobrava upis?", "Service 2024", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>Writes the header (insert when idRN is null, else update) and returns the order's id.</summary>
        private string upisiZaglavlje(string idRN)
        {
            // Both statements end with a select, so ExecuteScalar returns the order id for an
            // insert as well as for an update.
            string mySql = idRN == null
                ? "insert into rn (idPP, idMagacin, brojRN, datumNaloga, idMarke, tipVozila, reg, vozac, brojMotora, brojSasije, km, gorivo, manifestacijaKvara, napomena_prijem, opis) values (@idPP, @idMagacin, @brojRN, STR_TO_DATE(@datumNaloga, GET_FORMAT(DATE, 'EUR')), @idMarke, @tipVozila, @reg, @vozac, @brojMotora, @brojSasije, @km, @gorivo, @manifestacijaKvara, @napomena_prijem, @opis); select id from rn order by id desc limit 1;"
                : "update rn set idPP = @idPP, idMagacin = @idMagacin, brojRN = @brojRN, datumNaloga = STR_TO_DATE(@datumNaloga, GET_FORMAT(DATE, 'EUR')), idMarke = @idMarke, tipVozila = @tipVozila, reg = @reg, vozac = @vozac, brojMotora = @brojMotora, brojSasije = @brojSasije, km = @km, gorivo = @gorivo, manifestacijaKvara = @manifestacijaKvara, napomena_prijem = @napomena_prijem, opis = @opis where id = @id; select @id;";
            using (MySqlConnection myConnection = new MySqlConnection(variable.connStr))
            {
                myConnection.Open();
                MySqlCommand myCommand = new MySqlCommand(mySql, myConnection);
                myCommand.Parameters.AddWithValue("@idPP", idKupca);
                myCommand.Parameters.AddWithValue("@idMagacin", idMagacina);
                myCommand.Parameters.AddWithValue("@brojRN", getBrojRN.Text.Trim());
                // The picker's text is parsed on the server with MySQL's EUR date format
                // (day.month.year), so the text must be in that form.
                myCommand.Parameters.AddWithValue("@datumNaloga", datumNaloga.Text);
                myCommand.Parameters.AddWithValue("@idMarke", myVar.toDouble(idMarke));
                myCommand.Parameters.AddWithValue("@tipVozila", myVar.toDouble(idTipVozila));
                myCommand.Parameters.AddWithValue("@reg", fldRegistracija.Text.Trim());
                myCommand.Parameters.AddWithValue("@vozac", vozac.Text.Trim());
                myCommand.Parameters.AddWithValue("@brojMotora", fldBrojMotora.Text.Trim());
                myCommand.Parameters.AddWithValue("@brojSasije", fldSasija.Text.Trim());
                myCommand.Parameters.AddWithValue("@km", fldKm.Text.Trim());
                myCommand.Parameters.AddWithValue("@gorivo", fldGorivo.Text.Trim());
                myCommand.Parameters.AddWithValue("@manifestacijaKvara", manifestacijaKvara.Text.Trim());
                myCommand.Parameters.AddWithValue("@napomena_prijem", napomenaPrijem.Text.Trim());
                myCommand.Parameters.AddWithValue("@opis", opis.Text.Trim());
                // On insert idRN is null; @id is still bound but only the update statement uses
                // it.
                myCommand.Parameters.AddWithValue("@id", idRN);
                // The scalar is the first column of the last select, i.e. the id of the newest
                // order or the id passed in.
                string id = myCommand.ExecuteScalar().ToString();
                myConnection.Close();
                return id;
            }
        }

        private void otvoriNalog_Click(object sender, EventArgs e)
        {
            if (!proveriZaglavlje())
                return;
            // Reloading the new order by its id sets selectedRow and stanjeNaloga and switches the
            // buttons, so lines can be added at once.
            ucitajNalog(upisiZaglavlje(null));
            rnShow(null);
            MessageBox.Show(String.Format("Radni nalog broj {0} je uspešno otvoren.", getBrojRN.Text.Trim()), "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void izmeniNalog_Click(object sender, EventArgs e)
        {
            // A change needs a loaded order; a blank form from noviNalog is refused before any
            // check or question.
            if (myVar.toDouble(selectedRow) <= 0 || !proveriZaglavlje())
                return;
            upisiZaglavlje(selectedRow);
            rnShow(null);
            MessageBox.Show(String.Format("Podaci radnog naloga broj {0} su uspešno izmenjeni.", getBrojRN.Text.Trim()), "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void dgPromet_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row (RowIndex -1) are ignored.
            if (e.RowIndex >= 0)
                ucitajNalog(dgPromet.Rows[e.RowIndex].Cells["id"].Value.ToString());
        }

        /// <summary>Loads the order's header into the fields and its lines into dgStavke.</summary>
        private void ucitajNalog(string idRN)
        {
            // selectedRow is set before anything else, because rnStShow and the line handlers all
            // read it.
            selectedRow = idRN;
            using (MySqlConnection myConnection = new MySqlConnection(variable.connStr))
            {
                myConnection.Open();
                MySqlCommand myCommand = new MySqlCommand("select * from rn where id = @id", myConnection);
                myCommand.Parameters.AddWithValue("@id", idRN);
                MySqlDataReader rd = myCommand.ExecuteReader();
                rd.Read();
                // The ids are set before the combos are refilled, so each refill selects the
                // loaded value rather than the previous one.
                idKupca = rd["idPP"].ToString();
                idMagacina = rd["idMagacin"].ToString();
                idMarke = rd["idMarke"].ToString();
                idTipVozila = rd["tipVozila"].ToString();
                // Kept so nalogOtvoren can refuse line changes on a closed order without another
                // query.
                stanjeNaloga = rd["stanjeNaloga"].ToString();
                getBrojRN.Text = rd["brojRN"].ToString();
                datumNaloga.Value = Convert.ToDateTime(rd["datumNaloga"]);
                fldRegistracija.Text = rd["reg"].ToString();
                vozac.Text = rd["vozac"].ToString();
                fldBrojMotora.Text = rd["brojMotora"].ToString();
                fldSasija.Text = rd["brojSasije"].ToString();
                fldKm.Text = rd["km"].ToString();
                fldGorivo.Text = rd["gorivo"].ToString();
                manifestacijaKvara.Text = rd["manifestacijaKvara"].ToString();
                napomenaPrijem.Text = rd["napomena_prijem"].ToString();
                opis.Text = rd["opis"].ToString();
                // The total stored on the order is shown with two decimals.
                ukupnoNalogText.Text = "Trenutni zbir radnog naloga je: " + myVar.toDouble(rd["ukupnoZaNalog"].ToString()).ToString("0.00") + " rsd";
                rd.Close();
                myConnection.Close();
            }
            // The brand list is filled before the type list because the type query is filtered by
            // idMarke.
            napuniPPBox();
            napuniMag();
            napuniMarke();
            napuniTipoveVozila();
            rnStShow();
            // A loaded order can be changed but not opened again.
            izmeniNalog.Visible = true;
            otvoriNalog.Visible = false;
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            string srch = searchBar.Text.Trim();
            // The same @s is bound into every pattern, so one text matches number, customer, tax
            // id, plate or driver; the date column is compared with the text read as a
            // day.month.year date.
            if (srch.Length > 0)
                rnShow("select * from rnview where brojRN like CONCAT('%', @s, '%') or nazivfirme like CONCAT('%', @s, '%') or pib like CONCAT('%', @s, '%') or reg like CONCAT('%', @s, '%') or vozac like CONCAT('%', @s, '%') or datumNaloga like STR_TO_DATE(@s, GET_FORMAT(DATE, 'EUR')) order by id desc", "@s", srch);
            else
                rnShow(null);
        }

        /// <summary>Lines may change only on a selected order that is still open.</summary>
        private bool nalogOtvoren()
        {
            // A blank form or an unloaded order has no id above 0.
            if (myVar.toDouble(selectedRow) <= 0)
            {
                MessageBox.Show("Morate označiti radni nalog.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // Only the state 'Z' blocks changes; any other value counts as open.
            if (stanjeNaloga == "Z")
            {
                MessageBox.Show("Radni nalog je zatvoren. Ne možete više vršiti izmene.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        private void novaStavka_Click(object sender, EventArgs e)
        {
            if (!nalogOtvoren())
                return;
            // Hides any article pick list left open and clears the entry fields for the next line;
            // the discount defaults to 0 percent.
            addArtBox.Visible = false;
            boxBarCode.Text = "";
            nazivArt.Text = "";
            getKolicina.Text = "";
            getKolicina.WaterMark = "";
            getCena.Text = "";
            // A discount of 0 is later turned into a multiplier of 1, i.e. no discount.
            getRabat.Text = "0";
            boxBarCode.Focus();
        }

        /// <summary>Fills name and price of the article whose code is typed; the hint shows the stock of the order's warehouse.</summary>
        private void boxBarCode_Leave(object sender, EventArgs e)
        {
            string sifra = boxBarCode.Text.Trim();
            if (sifra.Length == 0)
                return;
            using (MySqlConnection myConnection = new MySqlConnection(variable.connStr))
            {
                myConnection.Open();
                MySqlCommand myCommand = new MySqlCommand("SELECT * FROM artikli where id = @id", myConnection);
                myCommand.Parameters.AddWithValue("@id", sifra);
                MySqlDataReader rd = myCommand.ExecuteReader();
                // An unknown code leaves the focus on the code field with its text selected, so it
                // can be typed again.
                if (!rd.Read())
                {
                    rd.Close();
                    MessageBox.Show(String.Format("Uneti artikal sa ID-om {0} ne postoji u bazi artikala.", sifra), "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    boxBarCode.Focus();
                    boxBarCode.SelectAll();
                    return;
                }
                nazivArt.Text = rd["naziv"].ToString();
                getCena.Text = rd["prodajnaCenaPDV"].ToString();
                // Only goods ("Y") have stock; for anything else the quantity hint shows that it
                // is a service.
                bool roba = rd["roba"].ToString() == "Y";
                string unID = rd["_unID"].ToString();
                rd.Close();
                myConnection.Close();
                // The stock hint is for the order's own warehouse, idMagacina, looked up by the
                // article's _unID.
                getKolicina.WaterMark = roba ? "Max - " + myVar.trenutnaKolicina(unID, idMagacina) : "Usluga.....";
            }
            getKolicina.Focus();
        }

        /// <summary>Searches articles by name, code, bar code or catalogue number into the pick list.</summary>
        private void nazivArt_Leave(object sender, EventArgs e)
        {
            string artName = nazivArt.Text.Trim();
            // The name search runs only when no code was typed and at least two characters were
            // entered.
            if (artName.Length <= 1 || boxBarCode.Text.Trim().Length > 0)
                return;
            // Articles of the order's warehouse and rows with no warehouse (idMag null) are
            // listed; the five patterns all use the same text.
            zajednicko.prikazi(artikli, "SELECT id, naziv, kataloskiBroj, prodajnaCenaPDV, nazivMagacina, _trenutnoStanje FROM artikliView where (naziv like CONCAT('%', @art, '%') or dopunskinaziv like CONCAT('%', @art, '%') or barCode like CONCAT('%', @art, '%') or id like CONCAT('%', @art, '%') or kataloskiBroj like CONCAT('%', @art, '%')) and (idMag = @idMag or idMag is null) order by naziv", "@art", artName, "@idMag", idMagacina);
            addArtBox.Visible = true;
            artikli.Focus();
        }

        private void artikli_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Handling Enter stops the grid from moving to the next row before the current one
                // is taken.
                e.Handled = true;
                izaberiArtikal();
            }
            if (e.KeyData == Keys.Escape)
            {
                addArtBox.Visible = false;
                nazivArt.Focus();
            }
        }

        private void artikli_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                izaberiArtikal();
        }

        private void izaberiArtikal()
        {
            if (artikli.CurrentRow == null)
                return;
            boxBarCode.Text = artikli.CurrentRow.Cells["id"].Value.ToString();
            addArtBox.Visible = false;
            // Calling the code field's leave handler fills name, price and stock hint exactly as
            // typing the code would.
            boxBarCode_Leave(null, null);
        }

        /// <summary>
        /// Adds a line computed as the invoice lines are (variable.price/vta, discount percent as
        /// a multiplier, no VAT for a foreign customer), then the order's totals and the
        /// article's stock.
        /// </summary>
        private void dodajStavku_Click(object sender, EventArgs e)
        {
            if (!nalogOtvoren())
                return;
            string sifra = boxBarCode.Text.Trim();
            // Quantity, price and discount are read from the text boxes at the moment of the
            // click, so edits to the filled price are used.
            double kolicina = myVar.toDouble(getKolicina.Text.Trim());
            double cena = myVar.toDouble(getCena.Text.Trim());
            double rabat = myVar.toDouble(getRabat.Text.Trim());
            // The stored article id comes from uniqueID of the typed code; the same id is later
            // used for stock recalculation.
            double idArt = myVar.uniqueID(sifra);
            if (idArt <= 0 || kolicina <= 0 || cena <= 0)
            {
                MessageBox.Show("Morate uneti artikal, količinu i cenu.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("Da li se odobrava upis?", "Service 2024", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // The percent becomes a multiplier, e.g. 10 gives (100 - 10) / 100 = 0.9; zero or a
            // negative value gives 1, no discount.
            rabat = rabat > 0 ? (100 - rabat) / 100 : 1;
            double[] pr = myVar.price(cena, idArt);
            double[] vta = myVar.vta(sifra); //index 0 - šifra stope; 1 - procenat stope
            // For this case the tax part is zeroed and the rate set to code 2 with 0 percent, and
            // the stored price becomes the price without tax.
            if (myVar.stranaFirma(selectedRow, 1))
            {
                pr[1] = 0;
                vta[0] = 2;
                vta[1] = 0;
                cena = pr[0];
            }
            // pr[0] feeds the amount without tax and pr[1] the tax; e.g. pr[0] = 1000, pr[1] =
            // 200, discount 0.9 and quantity 2 give 1800 and 360, and the line total 2160.
            double ukupno = pr[0] * rabat * kolicina;
            double ukupnoPDV = pr[1] * rabat * kolicina;

            using (MySqlConnection myConnection = new MySqlConnection(variable.connStr))
            {
                myConnection.Open();
                MySqlCommand myCommand = new MySqlCommand("insert into rnelm (idRN, idArt, cena, kolicina, rabat, idPoreskeStope, procStope, ukupno, ukupnoPDV, ukupnoStavka) values (@idRN, @idArt, @cena, @kolicina, @rabat, @idPoreskeStope, @procStope, @ukupno, @ukupnoPDV, @ukupnoStavka)", myConnection);
                myCommand.Parameters.AddWithValue("@idRN", selectedRow);
                myCommand.Parameters.AddWithValue("@idArt", idArt);
                myCommand.Parameters.AddWithValue("@cena", cena);
                myCommand.Parameters.AddWithValue("@kolicina", kolicina);
                // The discount is stored as the typed percent, not as the multiplier used for the
                // amounts above.
                myCommand.Parameters.AddWithValue("@rabat", myVar.toDouble(getRabat.Text.Trim()));
                myCommand.Parameters.AddWithValue("@idPoreskeStope", vta[0]);
                myCommand.Parameters.AddWithValue("@procStope", vta[1]);
                myCommand.Parameters.AddWithValue("@ukupno", ukupno);
                myCommand.Parameters.AddWithValue("@ukupnoPDV", ukupnoPDV);
                // The line total is the sum of the two amounts, which saberiNalog later adds up
                // per order.
                myCommand.Parameters.AddWithValue("@ukupnoStavka", ukupno + ukupnoPDV);
                myCommand.ExecuteNonQuery();
                myConnection.Close();
            }
            // Stock is recalculated after the line is written, then the order totals, so both
            // include the new line.
            myVar.proracunajZalihu(idArt.ToString());
            saberiNalog();
            MessageBox.Show("Stavka uspešno dodata u radni nalog.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Clears the fields for another line; it checks nalogOtvoren again, which still passes
            // for the same open order.
            novaStavka_Click(null, null);
        }

        private void dgStavke_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // The line id and its article id are remembered for obrisiStavku, which needs
                // both.
                selectSt = dgStavke.Rows[e.RowIndex].Cells["id"].Value.ToString();
                idArtSt = dgStavke.Rows[e.RowIndex].Cells["idArt"].Value.ToString();
            }
        }

        private void obrisiStavku_Click(object sender, EventArgs e)
        {
            // A line must have been clicked and the order must still be open.
            if (myVar.toDouble(selectSt) <= 0 || !nalogOtvoren())
                return;
            if (MessageBox.Show("Da li ste sigurni da želite da obrišete izabranu stavku?", "Service 2024", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            using (MySqlConnection myConnection = new MySqlConnection(variable.connStr))
            {
                myConnection.Open();
                // The idRN condition limits the delete to lines of the current order.
                MySqlCommand myCommand = new MySqlCommand("delete from rnelm where id = @id and idRN = @idRN", myConnection);
                myCommand.Parameters.AddWithValue("@id", selectSt);
                myCommand.Parameters.AddWithValue("@idRN", selectedRow);
                myCommand.ExecuteNonQuery();
                myConnection.Close();
            }
            // Stock of the removed line's article is recalculated after the delete, so the line is
            // no longer counted.
            myVar.proracunajZalihu(idArtSt);
            // Cleared so a second click cannot act on the line just deleted.
            selectSt = null;
            saberiNalog();
            MessageBox.Show("Stavka uspešno obrisana.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Writes the line sums into the order's totals, shows them and the lines again.</summary>
        private void saberiNalog()
        {
            using (MySqlConnection myConnection = new MySqlConnection(variable.connStr))
            {
                myConnection.Open();
                // coalesce makes an order with no lines get 0 instead of null; e.g. lines of 2160
                // and 600 give ukupnoZaNalog 2760. The final select returns that total to
                // ExecuteScalar.
                MySqlCommand myCommand = new MySqlCommand("update rn set ukupno = (select coalesce(sum(ukupno), 0) from rnelm where idRN = @id), ukupnoPDV = (select coalesce(sum(ukupnoPDV), 0) from rnelm where idRN = @id), ukupnoZaNalog = (select coalesce(sum(ukupnoStavka), 0) from rnelm where idRN = @id) where id = @id; select ukupnoZaNalog from rn where id = @id", myConnection);
                myCommand.Parameters.AddWithValue("@id", selectedRow);
                // The stored total is read back from the database, not summed again on the client.
                double ukupno = Convert.ToDouble(myCommand.ExecuteScalar());
                myConnection.Close();
                ukupnoNalogText.Text = "Trenutni zbir radnog naloga je: " + ukupno.ToString("0.00") + " rsd";
            }
            // The lines grid is refreshed after the totals, so it shows the added or removed line.
            rnStShow();
        }

        /// <summary>Closes the order (stanjeNaloga 'Z'); status stays 'N' so that an invoice can take it.</summary>
        private void zatvoriNalog_Click(object sender, EventArgs e)
        {
            if (!nalogOtvoren())
                return;
            if (MessageBox.Show("Da li želite da zatvorite izabrani radni nalog?", "Service 2024", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            using (MySqlConnection myConnection = new MySqlConnection(variable.connStr))
            {
                myConnection.Open();
                // Only stanjeNaloga changes; the lines and totals stay as they are.
                MySqlCommand myCommand = new MySqlCommand("update rn set stanjeNaloga = 'Z' where id = @id", myConnection);
                myCommand.Parameters.AddWithValue("@id", selectedRow);
                myCommand.ExecuteNonQuery();
                myConnection.Close();
            }
            // The local state follows the database, so nalogOtvoren blocks further line changes at
            // once.
            stanjeNaloga = "Z";
            rnShow(null);
            MessageBox.Show(String.Format("Radni nalog broj {0} je zatvoren.", getBrojRN.Text.Trim()), "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void stampaRN_Click(object sender, EventArgs e)
        {
            // Printing needs a loaded order and a Yes; otherwise nothing happens.
            if (myVar.toDouble(selectedRow) > 0 && MessageBox.Show("Da li želite štampu izabranog radnog naloga?", "Service 2024", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                myVar.printRN(selectedRow);
        }

        private void closeAll_Click(object sender, EventArgs e)
        {
            // Disposing the form closes it.
            Dispose();
        }
    }
}
