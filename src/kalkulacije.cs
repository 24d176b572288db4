/*
 * Maintains calculation documents and their lines in a Windows Forms form backed by MySQL.
 * selectedRow holds the id of the document picked in dgPromet and selectedStavka the id of the
 * line picked in dgStavke; both are set by the cell-click handlers and read by line entry, line
 * deletion and the totals recalculation. While a line is entered, leaving the code box loads the
 * article, and leaving the price or margin box fills the other fields: margin from retail price,
 * or retail price from margin, depending on which radio button is checked. After a line is
 * deleted, proracunajKalkulaciju sums the document's lines again and writes the totals to the
 * document row. The matching payment row's debit is then set to the new invoice total.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace serviceVehicle
{
    public partial class kalkulacije : ComponentFactory.Krypton.Toolkit.KryptonForm
    {

        #region proracunaj kalkulaciju 

        /// <summary>
        /// Reads every line of the document in selectedRow from stkalkulacijeview, writes six sums
        /// to that kalkulacije row and returns the retail total. Example: one line with ukupno 120,
        /// predhodniPDV 10 and kolicina 2 gives ukupnoFak 120, fakPDV 20 and fakturnaVrednost 100.
        /// A document with no lines writes zeros and returns 0. The method opens its own
        /// connection, so callers can hold another one open.
        /// </summary>
        double proracunajKalkulaciju()
        {
            double retVal = 0;

            using (MySqlConnection cd = new MySqlConnection(variable.connStr))
            {

                cd.Open();


                // Running sums over all lines; they start at zero so an empty result still
                // produces a valid update.
                double fakturnaVrednost = 0;
                double ukupnoFak = 0;
                double fakPDV = 0;
                double obrVrednost = 0;
                double obrPDV = 0;
                double obrUkupno = 0;
                string kveri = string.Format(" Select * from stkalkulacijeview  where idKalkulacije = {0}", selectedRow);

                MySqlCommand cmd = new MySqlCommand(kveri, cd);

                MySqlDataReader r = cmd.ExecuteReader();


                while (r.Read())
                {
                    // The invoice value is the line total minus the input tax of the line. The view
                    // stores tax and base per unit but values per line, so the tax is multiplied by
                    // quantity, while ukupno and mpVrednost are summed as line totals.
                    fakturnaVrednost = fakturnaVrednost + (Convert.ToDouble(r["ukupno"].ToString()) - Convert.ToDouble(r["predhodniPDV"].ToString()) * Convert.ToDouble(r["kolicina"].ToString()));
                    ukupnoFak = ukupnoFak + (Convert.ToDouble(r["ukupno"].ToString()));
                    fakPDV = fakPDV + Convert.ToDouble(r["predhodniPDV"].ToString()) * Convert.ToDouble(r["kolicina"].ToString());
                    obrVrednost = obrVrednost + Convert.ToDouble(r["poreskaOsnovica"].ToString()) * Convert.ToDouble(r["kolicina"].ToString());
                    obrUkupno = obrUkupno + Convert.ToDouble(r["mpVrednost"].ToString());
                    obrPDV = obrPDV + Convert.ToDouble(r["obracunatiPDV"].ToString()) * Convert.ToDouble(r["kolicina"].ToString());
                }
                // The same six sums go back to the document header, so its totals match the lines
                // read above.
                kveri = string.Format(" Update kalkulacije set fakturnaVrednost = {0}, fakPDV={1}, ukupnoFak = {2}, obrVrednost={3}, obrPDV={4}, obrUkupno = {5}  where id={6}",
                                        fakturnaVrednost, fakPDV, ukupnoFak, obrVrednost, obrPDV, obrUkupno, selectedRow);
                // The reader has to be closed before the next command runs on this connection,
                // because MySQL allows only one open reader per connection.
                r.Close();

                cmd = new MySqlCommand(kveri, cd);
                // The update returns no rows, so its reader is closed at once.
                r = cmd.ExecuteReader();
                r.Close();
                cd.Close();


                // The caller gets the summed retail value (mpVrednost), not the invoice value.
                retVal = obrUkupno;

                // Called after the connection is closed, with the document id as text and 0.
                myVar.makeKEP(selectedRow.ToString(),0);

            }

            return retVal;
        }


        #endregion

        #region opšte obavezne funkcije 

        /// <summary>
        /// When the number box is left empty, proposes the next document number: it reads the
        /// second column of the row with the highest id and adds one. Example: the last row holds
        /// 41, so 42 is proposed. With no rows, or a value that is not an integer, GetInt32 throws,
        /// the empty catch keeps 0, and the box gets 1.
        /// </summary>
        private void brojKalkulacije_Leave(object sender, EventArgs e)
        {
            string bk = brojKalkulacije.Text.Trim();
            if (bk.Length == 0)
            {
                MySqlConnection myCon = new MySqlConnection(variable.connStr);
                myCon.Open();
                MySqlCommand myComm = new MySqlCommand("SELECT * FROM kalkulacije order by id desc limit 1", myCon);
                MySqlDataReader myReader = myComm.ExecuteReader();
                myReader.Read();

                int broj = 0;

                try
                {
                    broj = myReader.GetInt32(1);
                }
                catch
                { }
                broj++;

                brojKalkulacije.Text = broj.ToString();

                if (brojKalkulacije.Text.Trim().Length == 0) brojKalkulacije.Focus();
                myCon.Close();
            }
        }


        /// <summary>
        /// Works from the gross retail price toward the margin. It applies the discounts to the
        /// purchase price, fills the input-tax amount or percent from the other field, then shows
        /// margin, tax base, output tax and line value. Exceptions outside the inner try blocks end
        /// the handler through the outer empty catch, so any boxes not yet written keep their old
        /// text.
        /// </summary>
        private void mpCenaBox_Leave(object sender, EventArgs e)
        {

            try
            {
                // An empty retail price box computes nothing.
                if (mpCenaBox.Text.Trim().Length == 0) return;
                double mpCena = Math.Round(myVar.toDouble(mpCenaBox.Text), 2);

                double manT = 0;
                double kolicina = 1;
                // Gives the share of tax contained in a gross price, 100·p/(100+p)/100 for tax
                // rate p. It is used to split mpCena into base and tax.
                double PDVstopa = (100 * _procenatPoreza / (100 + _procenatPoreza)) / 100;
                try
                {
                    manT = myVar.toDouble(manTroskovi.Text);
                }
                catch { }

                double kolicinaUnos = 1;
                try
                {
                    if (boxKolicina.Text.Trim().Length > 0) kolicinaUnos = Math.Round(myVar.toDouble(boxKolicina.Text), 3);
                }
                catch
                {
                }

                // The three discount percentages (document, article group, article) are read here
                // and turned into factors below.
                double rabatR = Math.Round(myVar.toDouble(rabat.Text), 2);
                double rabatGrupaArtikla = Math.Round(myVar.toDouble(rabat1.Text), 2);
                double rabatArtikla = Math.Round(myVar.toDouble(rabat2.Text), 2);


                // The purchase price defaults to 1 when its box is empty. A zero price is also
                // forced to 1 and written back, so the margin division below does not divide by a
                // zero price.
                double cena = 1;
                try
                {
                    if (boxCena.Text.Trim().Length > 0) cena = Math.Round(myVar.toDouble(boxCena.Text), 2);
                    if (cena == 0)
                    {
                        cena = 1;
                        boxCena.Text = "1";
                    }
                }
                catch { }

                double cenaSaRabatom1 = 0;
                double predhodniPDV = 0;
                double izPDV = 0;
                double izPopust = 0;
                double oldMpCena = 0;

                try { oldMpCena = Convert.ToDouble(oldMP.Text); } catch { }

                // Discounts compound rather than add. Example: price 100 with discounts 10 and 5
                // and article discount 0 gives 100·0.9·0.95 = 85.5, not 85.
                try { rabatR = 1 - (rabatR / 100); cenaSaRabatom1 = cena * rabatR; } catch { }
                try { rabatGrupaArtikla = 1 - (rabatGrupaArtikla / 100); cenaSaRabatom1 = cenaSaRabatom1 * rabatGrupaArtikla; } catch { }
                try { rabatArtikla = 1 - (rabatArtikla / 100); cenaSaRabatom1 = cenaSaRabatom1 * rabatArtikla; } catch { }

                // The percent box wins. The input-tax amount is the discounted price times the
                // percent, so 85.5 at 20 gives 17.1. Only if the percent does not parse is the
                // amount box read and the percent derived back from it.
                try
                {
                    predhodniPDV = Math.Round(Convert.ToDouble(boxPrPDV.Text, CultureInfo.InvariantCulture), 2);
                    izPopust = cenaSaRabatom1 * predhodniPDV / 100;
                    boxPrIznos.Text = (Math.Round(izPopust, 2)).ToString();
                }
                catch
                {
                    try
                    {
                        izPDV = Math.Round(Convert.ToDouble(boxPrIznos.Text, CultureInfo.InvariantCulture), 2);
                        predhodniPDV = Math.Round(izPDV / cenaSaRabatom1 * 100, 2);
                        boxPrPDV.Text = predhodniPDV.ToString();
                    }
                    catch
                    {
                        // When neither field parses, the user is told and sent to the percent box,
                        // but the calculation below still runs with a zero input tax.
                        MessageBox.Show("Preneti porez nije unet ispravno! Unesite ispravnu vrednost za preneti porez.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        boxPrPDV.Focus();
                    }
                }

                // The margin is the net retail price minus manipulative costs, over the discounted
                // purchase price, minus 100 percent. Example: mpCena 120 with 20 of tax inside it,
                // manT 0 and cenaSaRabatom1 80 give 100/80·100 − 100 = 25.
                double ruc = Math.Round((mpCena - (mpCena * PDVstopa) - manT) / cenaSaRabatom1 * 100 - 100, 2);
                rucBox.Text = ruc.ToString();

                // Base and tax are rounded to variable._zaokruzenje decimals; the margin above
                // always uses 2.
                porOsnovica.Text = Math.Round((mpCena - (mpCena * PDVstopa)), variable._zaokruzenje).ToString();
                obrPDV.Text = Math.Round(mpCena * PDVstopa, variable._zaokruzenje).ToString();

                // Falls back to quantity 1 when the box is empty.
                if (boxKolicina.Text.Trim().Length > 0) kolicina = myVar.toDouble(boxKolicina.Text);
                mpVrednostBox.Text = Math.Round(mpCena * kolicina, variable._zaokruzenje).ToString();



                // The warning is only shown when a previous retail price is known (above zero) and
                // differs from the one entered.
                if (mpCena != oldMpCena && oldMpCena > 0)
                {
                    MessageBox.Show("Postoji razlika između stare i nove maloprodajne cene!", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch
            {

            }


        }





        /// <summary>
        /// Does the reverse of mpCenaBox_Leave: from the margin it computes the new retail price.
        /// It only works while lControl is set. When retail-price mode is checked, it hands control
        /// back to rbMPCena_Click, which puts the cursor in the price box.
        /// </summary>
        private void rucBox_Leave(object sender, EventArgs e)
        {

            if (lControl)
            {
                if (rbMPCena.Checked == false)
                {

                    try
                    {
                        double kolicina = Math.Round(myVar.toDouble(boxKolicina.Text), 3);
                        double rabatR = Math.Round(myVar.toDouble(rabat.Text), 2);
                        double rabatGrupaArtikla = Math.Round(myVar.toDouble(rabat1.Text), 2);
                        double rabatArtikla = Math.Round(myVar.toDouble(rabat2.Text), 2);
                        double cena = Math.Round(myVar.toDouble(boxCena.Text), 2);
                        double cenaSaRabatom1 = 0;
                        double predhodniPDV = 0;
                        double izPDV = 0;
                        double izPopust = 0;

                        try { rabatR = 1 - (rabatR / 100); cenaSaRabatom1 = cena * rabatR; } catch { }
                        try { rabatGrupaArtikla = 1 - (rabatGrupaArtikla / 100); cenaSaRabatom1 = cenaSaRabatom1 * rabatGrupaArtikla; } catch { }
                        try { rabatArtikla = 1 - (rabatArtikla / 100); cenaSaRabatom1 = cenaSaRabatom1 * rabatArtikla; } catch { }

                        double oldMpCena = 0;

                        try { oldMpCena = Convert.ToDouble(oldMP.Text); } catch { }

                        try
                        {
                            predhodniPDV = Math.Round(Convert.ToDouble(boxPrPDV.Text, CultureInfo.InvariantCulture), 2);
                            izPopust = cenaSaRabatom1 * predhodniPDV / 100;
                            boxPrIznos.Text = (Math.Round(izPopust, 2)).ToString();
                        }
                        catch
                        {
                            try
                            {
                                izPDV = Math.Round(Convert.ToDouble(boxPrIznos.Text, CultureInfo.InvariantCulture), 2);
                                predhodniPDV = Math.Round(izPDV / cenaSaRabatom1 * 100, 2);
                                boxPrPDV.Text = predhodniPDV.ToString();
                            }
                            catch
                            {
                                MessageBox.Show("Preneti porez nije unet ispravno! Unesite ispravnu vrednost za preneti porez.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                boxPrPDV.Focus();
                            }
                        }

                        double ruc = myVar.toDouble(rucBox.Text);
                        double man = myVar.toDouble(manTroskovi.Text);


                        // vrednost is the purchase price after all three discounts, the base the
                        // margin is applied to.
                        double vrednost = cenaSaRabatom1;

                        double poreskaOsnovica = 1;

                        if (boxPrIznos.Text.Length > 0) { izPopust = Convert.ToDouble(boxPrIznos.Text); }
                        else if (predhodniPDV == 0) { predhodniPDV = 100; izPopust = vrednost * (predhodniPDV / 100); }

                        try
                        {
                            poreskaOsnovica = Math.Round(_procenatPoreza * 100 / (_procenatPoreza + 100) / 100, 5);
                        }
                        catch
                        { }


                        // An empty tax-rate box makes Substring throw, and the outer catch then
                        // ends the handler before any box is updated.
                        string PDVstopa = boxPStopa.Text.Substring(0, 1);


                        double smanjenaVrednost = 0;

                        // m_u_Proc treats ruc as a percent and m_u_Izn as a fixed amount; with
                        // neither checked, smanjenaVrednost stays 0. Example (percent): vrednost
                        // 80, ruc 25 and man 0 give 100; as an amount, ruc 25 gives 105.
                        if (m_u_Proc.Checked)
                        {
                            smanjenaVrednost = Math.Round(vrednost * (1 + (ruc / 100)) + man, variable._zaokruzenje);
                        }
                        else if (m_u_Izn.Checked)
                        {
                            smanjenaVrednost = Math.Round(vrednost + ruc + man, variable._zaokruzenje);

                        }
                        double mpCena = Math.Round(smanjenaVrednost * poreskaOsnovica, variable._zaokruzenje);
                        // The gross retail price adds _procenatPoreza percent to the net value,
                        // and the line value multiplies it by the quantity.
                        double novaMpCena = Math.Round(smanjenaVrednost * (1 + (_procenatPoreza / 100)), variable._zaokruzenje);
                        double mpVred = Math.Round(novaMpCena * kolicina, variable._zaokruzenje);
                        double mpVred2 = Math.Round(mpCena * kolicina - (izPopust * kolicina), variable._zaokruzenje);

                        // The tax base shown is the net selling value, including the manipulative
                        // costs.
                        porOsnovica.Text = smanjenaVrednost.ToString();
                        obrPDV.Text = (Math.Round(smanjenaVrednost * _procenatPoreza / 100, variable._zaokruzenje)).ToString();
                        mpCenaBox.Text = Math.Round(novaMpCena, variable._zaokruzenje).ToString();
                        mpVrednostBox.Text = Math.Round(mpVred, variable._zaokruzenje).ToString();
                        // Unlike mpCenaBox_Leave, this warning also fires when no old price is
                        // known (oldMpCena 0), as long as the new price is positive.
                        if (novaMpCena != oldMpCena && novaMpCena > 0)
                        {
                            MessageBox.Show("Postoji razlika između stare i nove maloprodajne cene!", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }


                    }
                    catch { }
                }
                else rbMPCena_Click(null, null);
            }

        }


        /// <summary>
        /// Switches to retail-price mode: the price box becomes editable and the margin box is
        /// locked. mpCenaBox_Leave then derives the margin.
        /// </summary>
        private void rbMPCena_Click(object sender, EventArgs e)
        {
            mpCenaBox.Enabled = true;
            mpCenaBox.ReadOnly = false;
            rucBox.Enabled = false;
            rucBox.ReadOnly = true;
            mpCenaBox.Focus();
        }
        /// <summary>
        /// Percent and amount margin modes unlock the same boxes; only rucBox_Leave tells them
        /// apart, by which radio button is checked.
        /// </summary>
        private void m_u_Proc_Click(object sender, EventArgs e)
        {
            m_u_Izn_Click(sender, e);
        }

        /// <summary>
        /// Locks the retail price and unlocks the margin, so the price is derived in rucBox_Leave.
        /// </summary>
        private void m_u_Izn_Click(object sender, EventArgs e)
        {
            mpCenaBox.Enabled = false;
            mpCenaBox.ReadOnly = true;
            rucBox.Enabled = true;
            rucBox.ReadOnly = false;

            mpCenaBox.Focus();
            rucBox.Focus();

        }


        /// <summary>
        /// Looks up the entered code against the id column of artikliView. Only goods (roba 'Y')
        /// are accepted; services are rejected. A found article fills the name, unit, tax, old
        /// price, stock and last purchase price, and then mpCenaBox_Leave computes the margin. An
        /// unknown code offers to open article entry, "*" calls newID_Click, and an empty box opens
        /// the name box for searching. The name box is cleared first, so a failed lookup leaves it
        /// empty.
        /// </summary>
        private void boxBarCode_Leave(object sender, EventArgs e)
        {
            this.boxNazivArt.Text = "";
            if (lControl)
            {
                try
                {
                    string barKod = this.boxBarCode.Text.Trim();
                    if (barKod.Length > 0)
                    {

                        using (MySqlConnection cd = new MySqlConnection(variable.connStr))
                        {


                            cd.Open();

                            // Takes the eleventh cell of the selected document row and passes it
                            // as the second argument to trenutnaKolicina. A selection with fewer
                            // cells throws into the outer catch.
                            string idMag = dgPromet.SelectedCells[10].Value.ToString();

                            string myQuery = "SELECT * FROM artikliView where id = @id ";

                            MySqlCommand myComm = new MySqlCommand(myQuery, cd);
                            myComm.Parameters.AddWithValue("@id", barKod);
                            MySqlDataReader myReader = myComm.ExecuteReader();
                            myReader.Read();

                            if (myReader.HasRows)
                            {
                                if (myReader["roba"].ToString() == "Y")
                                {
                                    myVar.proracunajZalihu(myReader["_unID"].ToString());


                                    this.boxNazivArt.Text = myReader["naziv"].ToString();
                                    this.boxJM.Text = myReader["jm"].ToString();
                                    this.boxPStopa.Text = myReader["nazivPoreza"].ToString() + "-" + myReader["procenatPoreza"].ToString() + "%";
                                    this.oldMP.Text = myReader["prodajnaCenaPDV"].ToString();
                                    // vrednostStope keeps the rate as a double. _procenatPoreza
                                    // below goes through Convert.ToInt32, so a rate with decimals
                                    // throws there and leaves the form only partly filled.
                                    this.vrednostStope = Convert.ToDouble(myReader["procenatPoreza"].ToString());
                                    this.idArt = Convert.ToDouble(myReader.GetString(0));

                                    addArtBox.Enabled = false;
                                    this.boxKolicina.Text = "";


                                    try
                                    {
                                        boxAKolicina.Text = myVar.trenutnaKolicina(myVar.nadji_un_id(barKod).ToString(), idMag).ToString();
                                    }
                                    catch
                                    {
                                        boxAKolicina.Text = "0";
                                    }

                                    this._procenatPoreza = Convert.ToInt32(myReader["procenatPoreza"].ToString());

                                    unID = myReader.GetString(0);

                                    m_u_Izn.Checked = false;
                                    m_u_Proc.Checked = false;

                                    // Loading an article always switches to retail-price mode,
                                    // because the article already carries a selling price.
                                    rbMPCena.Checked = true;

                                    // The input-tax percent defaults to the article's own tax
                                    // rate.
                                    boxPrPDV.Text = myReader["procenatPoreza"].ToString();
                                    mpCenaBox.Text = myReader["prodajnaCenaPDV"].ToString();

                                    this.boxCena.Text = myVar.zadnjaNabavnaCena(unID).ToString();

                                    boxKolicina.Focus();

                                    // Called directly so the margin is computed at once from the
                                    // loaded selling price and last purchase price.
                                    mpCenaBox_Leave(null, null);

                                }
                                else
                                {
                                    boxBarCode.Text = "";
                                    boxBarCode.Update();
                                    MessageBox.Show("Uneti bar kod ne predstavlja robu, već uslugu. Ne možete raditi kalkulaciju na uslugu!", "Service 2024",
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    boxBarCode.Focus();
                                }
                            }
                            else
                            {
                                if (barKod != "*")
                                {
                                    // The reader is closed before the dialog, so article entry can
                                    // run while this connection stays open.
                                    try { myReader.Close(); } catch { }

                                    DialogResult dr = MessageBox.Show("Uneta šifra kod ne postoji u tabeli artikala. Uneti artikal?", "Service 2024",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                    if (dr == DialogResult.Yes)
                                    {
                                        otvoriUnosArtikla();
                                    }
                                    else
                                    {
                                        this.boxBarCode.Select();
                                        this.lContinue = false;
                                    }

                                }
                                else if (barKod == "*")
                                {
                                    newID_Click(null, null);
                                }

                            }
                            cd.Close();
                        }
                    }
                    else
                    {
                        this.boxNazivArt.Enabled = true;
                        this.boxNazivArt.ReadOnly = false;
                        this.boxNazivArt.Focus();
                    }
                }
                catch { }
            }



        }

        /// <summary>
        /// Searches goods whose name, extra name, barcode, id, catalogue number or price contains
        /// the typed text, and shows them in the artikli grid. At least two characters are needed;
        /// shorter input does nothing.
        /// </summary>
        private void boxNazivArt_Leave(object sender, EventArgs e)
        {
            string nazivArt = this.boxNazivArt.Text.Trim();

            if (nazivArt.Length > 1)
            {
                using (MySqlConnection MyConn2 = new MySqlConnection(variable.connStr))
                {
                    string myQ = "SELECT * FROM artikliView  where roba = 'Y' and (naziv like @pretraga or dopunskinaziv like @pretraga or barCode like @pretraga or id like @pretraga or kataloskiBroj like @pretraga or prodajnaCenaPDV like @pretraga)";
                    MySqlCommand myCommand2 = new MySqlCommand(myQ, MyConn2);
                    myCommand2.CommandType = CommandType.Text;
                    myCommand2.Parameters.AddWithValue("@pretraga", "%" + nazivArt + "%");
                    MySqlDataAdapter da = new MySqlDataAdapter(myCommand2);
                    DataSet ds = new DataSet();
                    da.Fill(ds, "Artikli");


                    // With automatic columns off, the grid uses only its designer columns, which
                    // have to be bound to artikliView column names.
                    this.artikli.AutoGenerateColumns = false;

                    artikli.MultiSelect = false;
                    artikli.DataSource = ds.Tables["Artikli"];
                    MyConn2.Close();
                    addArtBox.Visible = true;
                    addArtBox.Enabled = true;
                    artikli.Enabled = true;
                    artikli.Focus();

                }
            }
        }

        /// <summary>
        /// Enter copies the first selected cell of the artikli grid into the code box and runs
        /// boxBarCode_Leave as if the code had been typed. That cell therefore has to hold the
        /// article id. Escape closes the search without choosing anything.
        /// </summary>
        private void artikli_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                boxBarCode.Text = artikli.SelectedCells[0].Value.ToString();
                splitContainer5.Panel2.Enabled = false;
                boxNazivArt.ReadOnly = true;
                boxNazivArt.Enabled = false;
                boxBarCode_Leave(null, null);
                addArtBox.Visible = false;
                boxKolicina.Focus();
            }

            if (e.KeyData == Keys.Escape)
            {
                splitContainer5.Panel2.Enabled = false;
                boxNazivArt.ReadOnly = true;
                boxNazivArt.Enabled = false;
                boxNazivArt.Text = "";
                addArtBox.Visible = false;
                boxBarCode.Focus();
            }
        }

        /// <summary>
        /// Cancels line entry: it unlocks the document grid, shows the lines again and reloads both
        /// grids.
        /// </summary>
        private void btnOdustaniSt_Click(object sender, EventArgs e)
        {
            dgPromet.Enabled = true;
            dgStavke.Visible = true;

            boxBarCode.Text = "";
            boxNazivArt.Text = "";
            btnNovast.Enabled = true;
            eraseRow.Enabled = true;
            btnNovast.Visible = true;

            dokumentaShow(null);
            stavkeShow();

        }



        /// <summary>
        /// Starts a new line, but only when a document is selected; selectedRow 0 means none. The
        /// document grid is disabled, so the selection cannot change while the line is entered.
        /// </summary>
        private void btnNovast_Click(object sender, EventArgs e)
        {
            try
            {
                if (selectedRow != 0)
                {
                    this.lbBrojDok.Text = dgPromet.SelectedCells[1].Value.ToString();
                    this.lbDatumDok.Text = dgPromet.SelectedCells[2].Value.ToString();
                    dgPromet.Enabled = false;
                    anulirajStavke();
                    dgStavke.Visible = false;

                    boxBarCode.Select();

                    btnNovast.Visible = false;
                    promeniStavku.Visible = false;
                    btnDodajSt.Enabled = true;
                    btnDodajSt.Visible = true;
                    eraseRow.Enabled = false;

                    splitContainer5.Panel2.Enabled = false;
                    addArtBox.Visible = false;
                    rucBox.ReadOnly = true;
                } 
            }
            catch { }


        }

        /// <summary>
        /// Clears every input of the line form. manTroskovi and rabat get "0" instead of empty, so
        /// the calculations parse them as zero. rabat1 and rabat2 are not reset. Percent margin
        /// mode becomes the default, and _procenatPoreza goes back to 0 until an article is loaded.
        /// </summary>
        private void anulirajStavke()
        {
            this.boxBarCode.Text = "";
            this.boxNazivArt.Text = "";
            this.boxJM.Text = "";
            this.boxKolicina.Text = "";
            this.boxCena.Text = "";
            this.boxPrPDV.Text = "";
            this.rucBox.Text = "";
            manTroskovi.Text = "0";
            this.porOsnovica.Text = "";
            this.obrPDV.Text = "";
            this.mpCenaBox.Text = "";
            this.mpVrednostBox.Text = "";
            this.boxAKolicina.Text = "";
            this.boxBarCode.Enabled = true;
            boxKolicina.Enabled = true;
            boxCena.Enabled = true;
            oldMP.Text = "";
            rabat.Text = "0";
            boxPrIznos.Text = "";
            mpCenaBox.Text = "";
            mpCenaBox.Enabled = false;
            mpCenaBox.ReadOnly = true;

            mpVrednostBox.Text = "";
            m_u_Proc.Checked = true;

            _procenatPoreza = 0;
        }



        private void btnZatvori_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }





        /// <summary>
        /// Takes the document id from the first selected cell. Any failure, including a date text
        /// shorter than 10 characters in the status line, resets selectedRow to 0 even if the id
        /// was read, so btnNovast_Click then refuses a new line.
        /// </summary>
        private void dgPromet_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                selectedRow = Convert.ToDouble(dgPromet.SelectedCells[0].Value.ToString());
                stavkeShow();
                this.btnNovast.Enabled = true; ;
                this.eraseRow.Enabled = true;
                this.toolStripL.Text = "Selektovan je dokument " + dgPromet.SelectedCells[1].Value.ToString() + " od " + dgPromet.SelectedCells[2].Value.ToString().Substring(0, 10);


            }
            catch
            {
                selectedRow = 0;
                stavkeShow();
                this.toolStripL.Text = "Nema označenog dokumenta.";
            }
        }

        /// <summary>
        /// selectedStavka stays as text; null means no line is selected, and eraseRow_Click turns
        /// null into 0.
        /// </summary>
        private void dgStavke_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                selectedStavka = dgStavke.SelectedCells[0].Value.ToString();
            }
            catch
            {
                selectedStavka = null;
            }
        }




        /// <summary>
        /// Deletes the selected line after two confirmations. It refuses when current stock minus
        /// the line's quantity would be negative: stock 3 and a line of 5 give −2, and nothing is
        /// deleted. After deleting, it recalculates the document totals and the stock, and updates
        /// the linked payment row.
        /// </summary>
        private void eraseRow_Click(object sender, EventArgs e)
        {
            string poruka = "Da li želite da obrišete selekovanu stavku kalkulacije?";
            string caption = "Service 2024";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            MessageBoxIcon icon = MessageBoxIcon.Question;

            DialogResult result;

            
            MySqlConnection MyConn1 = new MySqlConnection(variable.connStr);
            MyConn1.Open();


            try
            {
                if (Convert.ToDouble(selectedStavka) > 0)
                {

                    result = MessageBox.Show(poruka, caption, buttons, icon);

                    if (result == DialogResult.Yes)
                    {
                        result = MessageBox.Show("Da li ste sigurni? Ova operacija je nepovratna!", caption, buttons, MessageBoxIcon.Warning);

                        if (result == DialogResult.Yes)
                        {
                            string Kverist2ZaKol = "SELECT * FROM stKalkulacije where id = @id";

                            MySqlCommand Cmd2 = new MySqlCommand(Kverist2ZaKol, MyConn1);
                            Cmd2.Parameters.AddWithValue("@id", selectedStavka);
                            MySqlDataReader RdrK2 = Cmd2.ExecuteReader();
                            RdrK2.Read();
                            string id = RdrK2["idArtikla"].ToString();

                            myVar.proracunajZalihu(id);

                            double zaliha = myVar.trenutnaKolicina(id, "");


                            double kol = myVar.toDouble(RdrK2["kolicina"].ToString());

                            

                            if (zaliha - kol < 0)
                            {
                                MessageBox.Show("Nakon izmene količina će biti negativna! Nije moguć unos stavke kalkulacije. Proverite unete parametre.", caption,
                                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // On refusal the article id is logged with "delete" and the method
                                // returns before the delete runs.
                                myVar.make_log(id, "delete");
                                return;
                            }


                            // Closed before the next command, because only one reader may be open
                            // on a connection.
                            RdrK2.Close();

                            Kverist2ZaKol = " Delete from stKalkulacije where id=@id";

                            Cmd2 = new MySqlCommand(Kverist2ZaKol, MyConn1);
                            Cmd2.Parameters.AddWithValue("@id", selectedStavka);
                            RdrK2 = Cmd2.ExecuteReader();
                            RdrK2.Close();
                            // The totals must be recalculated before the document row is read
                            // below, because the payment update uses the new ukupnoFak.
                            proracunajKalkulaciju();

                            myVar.proracunajZalihu(id);

                            Kverist2ZaKol = "Select * from kalkulacije where id = " + selectedRow.ToString();

                            Cmd2 = new MySqlCommand(Kverist2ZaKol, MyConn1);
                            RdrK2 = Cmd2.ExecuteReader();
                            RdrK2.Read();
                            double vred = myVar.toDouble(RdrK2["ukupnoFak"].ToString());

                            // Columns 3 and 13 are read by position, so a change in the
                            // kalkulacije column order changes what is read here.
                            string brojUlDok = RdrK2.GetString(3).Trim();
                            string idPP = RdrK2.GetString(13).Trim();

                            // Only rows linked to this document by both idDokVeze and
                            // idKalkulacije with potrazuje 0 get the new debit and partner id.
                            Kverist2ZaKol = string.Format("Update uplate set duguje={0},  idPP=@idPP where idDokVeze='{1}' and idKalkulacije = {2} and potrazuje = 0", vred, selectedRow, selectedRow);

                            RdrK2.Close();

                            Cmd2 = new MySqlCommand(Kverist2ZaKol, MyConn1);
                            Cmd2.Parameters.AddWithValue("@idPP", idPP);
                            RdrK2 = Cmd2.ExecuteReader();
                            RdrK2.Close();

                            MyConn1.Close();
                            selectedStavka = null;

                            setFilter_Click(null, null);
                            MessageBox.Show("Stavka je uspešno obrisana.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                    }
                }
            }
            catch { }
            // Closing again covers the paths that leave the try early or through an exception;
            // closing an already closed connection has no effect.
            MyConn1.Close();

            // Both grids are reloaded whatever the outcome, so they show the state after the
            // deletion or its refusal.
            dokumentaShow(null);
            stavkeShow();
        }

        #endregion
    }
}
