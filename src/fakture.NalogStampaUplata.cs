/*
 * Handles the invoice form's buttons for pulling a work order into the selected invoice, printing
 * and emailing invoice specifications and fiscal receipts, and booking a payment against the
 * invoice. Each handler opens its own MySQL connection from variable.connStr and keys its queries
 * on the form's selectedRow, the invoice id; addRN_Click also uses idRN, the work order id. The
 * payment flow is split in two steps. uplata_Click shows panelPlaceno and fills its fields from
 * the invoice, and metroButton7_Click reads those fields back to insert the payment row, so the
 * panel is expected to be filled first. Yes/No dialogs gate the writes and the prints.
 */
#region

using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using MySql.Data.MySqlClient;

#endregion

namespace serviceVehicle
{
    public partial class fakture : KryptonForm
    {
        #region Buttons

        /// <summary>
        /// Copies the lines of work order idRN into invoice selectedRow and marks the order with
        /// status 'F'. It then runs the stock steps for each copied article and copies the vehicle
        /// details from the order onto the invoice. Nothing happens unless idRN converts to a
        /// positive number and the user confirms.
        /// </summary>
        private void addRN_Click(object sender, EventArgs e)
        {
            var buttons = MessageBoxButtons.YesNo;
            var icon = MessageBoxIcon.Question;
            if (myVar.toDouble(idRN) > 0)
            {
                var result1 = MessageBox.Show("Da li se odobrava upis?", "Service 2024", buttons, icon);

                if (result1 == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    using (var conn = new MySqlConnection(variable.connStr))
                    {
                        //define the SelectCommand,
                        var arts = new string[9999, 9];
                        // arts keeps the id, quantity and price of each copied line in columns 0
                        // to 2 for the stock loop after the insert. lastArt counts the lines and
                        // also serves as the parameter suffix.
                        var lastArt = 0;
                        var sql = "select * from rnelm where idRN = @idRN";


                        conn.Open();
                        var cmd = new MySqlCommand(sql, conn);
                        cmd.Parameters.AddWithValue("@idRN", idRN);
                        var read = cmd.ExecuteReader();
                        // All inserts go into one command. @idFakture and @idRN are shared, while
                        // each row gets its own suffixed parameters, so two order lines give
                        // @idArt0 and @idArt1 and two insert statements in the batch.
                        var insCmd = new MySqlCommand("", conn);
                        insCmd.Parameters.AddWithValue("@idFakture", selectedRow);
                        insCmd.Parameters.AddWithValue("@idRN", idRN);
                        sql = "";
                        while (read.Read())
                        {
                            sql +=
                                $"insert into elfakture (idFakture, idArt, cena, kolicina, rabat, idPoreskeStope, procStope, ukupno, ukupnoPDV, ukupnoStavka) values(@idFakture, @idArt{lastArt}, @cena{lastArt}, @kolicina{lastArt}, @rabat{lastArt}, @idPoreskeStope{lastArt}, @procStope{lastArt}, @ukupno{lastArt}, @ukupnoPDV{lastArt}, @ukupnoStavka{lastArt}); ";
                            insCmd.Parameters.AddWithValue($"@idArt{lastArt}", read["idArt"]);
                            insCmd.Parameters.AddWithValue($"@cena{lastArt}", read["cena"]);
                            insCmd.Parameters.AddWithValue($"@kolicina{lastArt}", read["kolicina"]);
                            insCmd.Parameters.AddWithValue($"@rabat{lastArt}", read["rabat"]);
                            insCmd.Parameters.AddWithValue($"@idPoreskeStope{lastArt}", read["idPoreskeStope"]);
                            insCmd.Parameters.AddWithValue($"@procStope{lastArt}", read["procStope"]);
                            insCmd.Parameters.AddWithValue($"@ukupno{lastArt}", read["ukupno"]);
                            insCmd.Parameters.AddWithValue($"@ukupnoPDV{lastArt}", read["ukupnoPDV"]);
                            insCmd.Parameters.AddWithValue($"@ukupnoStavka{lastArt}", read["ukupnoStavka"]);

                            //zaduzenje robe
                            arts[lastArt, 0] = read["idArt"].ToString();
                            arts[lastArt, 1] = read["kolicina"].ToString();
                            // The post-increment sits on the last of the three assignments, so
                            // lastArt advances only after this row's id, quantity and price are
                            // stored.
                            arts[lastArt++, 2] = read["cena"].ToString();
                        }

                        // The reader is closed before insCmd runs on the same connection, because
                        // that connection can carry only one open reader at a time.
                        read.Close();

                        // The status update is appended after the inserts, so the line copies and
                        // the status change are sent in a single round trip.
                        sql += "update rn set status = 'F' where id = @idRN";
                        cmd = insCmd;
                        // Reusing insCmd keeps every per-row parameter bound to the batched text.
                        cmd.CommandText = sql;
                        read = cmd.ExecuteReader();

                        read.Close();

                        //zaduzenje robe
                        odradiZaduzenjePP();

                        for (var i1 = 0; i1 <= lastArt; i1++)
                            if (myVar.toDouble(arts[i1, 0]) > 0)
                            {
                                myVar.proracunajZalihu(arts[i1, 0]);
                                myVar.checkNiv(selectedRow.ToString(), arts[i1, 0], myVar.toDouble(arts[i1, 1]),
                                    myVar.toDouble(arts[i1, 2]));
                            }


                        // Reads idMarke, tipVozila, brojSasije, brojMotora, reg and vozac from the
                        // work order so they can be written onto the invoice, which is also linked
                        // to the order through id_rn.
                        sql = "select * from rn where id = @idRN";
                        cmd = new MySqlCommand(sql, conn);
                        cmd.Parameters.AddWithValue("@idRN", idRN);
                        read = cmd.ExecuteReader();
                        read.Read();
                        var idMarke = read["idMarke"].ToString();
                        var tipVozila = read["tipVozila"].ToString();
                        var brojSasije = read["brojSasije"].ToString();
                        var brojMotora = read["brojMotora"].ToString();
                        var reg = read["reg"].ToString();
                        var vozac = read["vozac"].ToString();
                        read.Close();
                        sql =
                            "Update fakture set idMarke = @idMarke, tipVozila = @tipVozila, brojSasije = @brojSasije, brojMotora = @brojMotora, reg = @reg, vozac = @vozac, id_rn = @idRN where id = @id ";
                        cmd = new MySqlCommand(sql, conn);
                        cmd.Parameters.AddWithValue("@idMarke", idMarke);
                        cmd.Parameters.AddWithValue("@tipVozila", tipVozila);
                        cmd.Parameters.AddWithValue("@brojSasije", brojSasije);
                        cmd.Parameters.AddWithValue("@brojMotora", brojMotora);
                        cmd.Parameters.AddWithValue("@reg", reg);
                        cmd.Parameters.AddWithValue("@vozac", vozac);
                        cmd.Parameters.AddWithValue("@idRN", idRN);
                        cmd.Parameters.AddWithValue("@id", selectedRow);
                        read = cmd.ExecuteReader();
                        read.Close();
                        // Hides artBox. After the success message, rnStShow refreshes the view.
                        artBox.Visible = false;

                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Radni nalog je uspešno dodat u fakturu", "Service 2024", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        rnStShow();
                    }
                }
            }
        }

        /// <summary>
        /// Offers the specification print for the selected invoice. On a second Yes it emails
        /// another printFak rendering to the address on faktureview, which replaces f. The mail is
        /// sent only when that address is non-empty.
        /// </summary>
        private void stmpaRN_Click(object sender, EventArgs e)
        {
            if (selectedRow > 0)
            {
                var buttons = MessageBoxButtons.YesNo;
                var icon = MessageBoxIcon.Question;
                var result1 = MessageBox.Show("Da li želite štampu specifikacije računa?", "Service 2024", buttons,
                    icon);
                if (result1 == DialogResult.Yes)
                {
                    var f = myVar.printFak(selectedRow.ToString(), true, false);
                    result1 = MessageBox.Show(
                        "Da li želite specifikaciju računa da posaljete na email kupca?",
                        "Service 2024", buttons, icon);

                    if (result1 == DialogResult.Yes)
                    {
                        var subject = "";
                        var to = "";
                        var faknum = "";
                        using (var conn = new MySqlConnection(variable.connStr))
                        {
                            //define the SelectCommand,
                            var sql = $"select * from faktureview where id = {selectedRow}";
                            conn.Open();
                            var cmd = new MySqlCommand(sql, conn);
                            // brojFI feeds both the subject text and faknum, and email_adresa
                            // gives the recipient.
                            var read = cmd.ExecuteReader();
                            read.Read();
                            subject = "Specifikacija fiskalnog računa za izvršene radove - " +
                                      read["brojFI"];
                            faknum = read["brojFI"].ToString();
                            to = read["email_adresa"].ToString();
                            read.Close();
                            conn.Close();
                        }

                        if (to.Length > 0)
                        {
                            f = myVar.printFak(selectedRow.ToString(), false, true);
                            myVar.sendDocToEmail(f, subject, to, faknum);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the invoice's fiskal column reads exactly "Y". Any other value,
        /// including an empty one, gives false.
        /// </summary>
        private bool isPrintFiskal()
        {
            var ret = false;
            using var conn = new MySqlConnection(variable.connStr);
            //define the SelectCommand,
            var sql = $"select * from fakture where id = {selectedRow}";
            conn.Open();
            var cmd = new MySqlCommand(sql, conn);
            var read = cmd.ExecuteReader();
            read.Read();
            if (read["fiskal"].ToString() == "Y") ret = true;
            read.Close();
            conn.Close();

            return ret;
        }

        /// <summary>
        /// Answering No to the first prompt returns without printing anything. On Yes it prints
        /// through stampaj_racun and refreshes through rnShow(null) before the specification and
        /// email steps.
        /// </summary>
        private void prnFI_Click(object sender, EventArgs e)
        {
            if (selectedRow > 0)
            {
                var buttons = MessageBoxButtons.YesNo;
                var icon = MessageBoxIcon.Question;
                var result1 = MessageBox.Show(
                    "Da li želite štampu fiskalnog isečka izabranu fakturu/gotovinski račun?",
                    "Service 2024", buttons, icon);


                if (result1 != DialogResult.Yes) return;
                stampaj_racun();
                rnShow(null);


                // Opens the specification; the emailed one below, with the seller block, is made
                // only on Yes and with an address.
                var f = myVar.printFak(selectedRow.ToString(), true, false);
                result1 = MessageBox.Show("Da li želite specifikaciju računa da posaljete na email kupca?",
                    "Service 2024", buttons, icon);

                if (result1 == DialogResult.Yes)
                {
                    var subject = "";
                    var to = "";
                    var faknum = "";
                    using (var conn = new MySqlConnection(variable.connStr))
                    {
                        //define the SelectCommand,
                        var sql = $"select * from faktureview where id = {selectedRow}";
                        conn.Open();
                        var cmd = new MySqlCommand(sql, conn);
                        var read = cmd.ExecuteReader();
                        // The query reads the same faktureview row as in stmpaRN_Click, taking
                        // brojFI for the subject and faknum and email_adresa for the recipient.
                        read.Read();
                        subject = "Specifikacija fiskalnog računa za izvršene radove - " +
                                  read["brojFI"];
                        faknum = read["brojFI"].ToString();
                        to = read["email_adresa"].ToString();
                        read.Close();
                        conn.Close();
                    }

                    // An empty email_adresa means the emailed rendering is never built or sent.
                    if (to.Length > 0)
                        myVar.sendDocToEmail(myVar.printFak(selectedRow.ToString(), false, true), subject, to, faknum);
                }
            }
        }

        /// <summary>
        /// Hides the payment panel without writing anything.
        /// </summary>
        private void metroButton4_Click(object sender, EventArgs e)
        {
            panelPlaceno.Visible = false;
        }

        /// <summary>
        /// Books a payment for the selected invoice from the values entered on panelPlaceno.
        /// brojDokumenta and idPP come from the invoice row.
        /// </summary>
        private void metroButton7_Click(object sender, EventArgs e)
        {
            if (selectedRow > 0)
            {
                panelPlaceno.Visible = true;
                using var conn = new MySqlConnection(variable.connStr);
                //define the SelectCommand,
                var sql = $"select * from fakture where id = {selectedRow}";
                conn.Open();
                var cmd = new MySqlCommand(sql, conn);
                var read = cmd.ExecuteReader();
                read.Read();
                var iznosUplate = iznosPlacanja.Text;
                var brDok = read["brojDokumenta"].ToString();
                var idPP = read["idPP"].ToString();
                // Substring(0, 10) keeps the first ten characters of each date box. That is
                // exactly the length of the dd.MM.yyyy text that uplata_Click writes.
                var dIzvoda = datumIzvoda.Text.Substring(0, 10);
                var dIzvKnjizenja = datumKnjizenja.Text.Substring(0, 10);
                var _banka = banka.Text;
                var _brIzvoda = brojIzvoda.Text;


                read.Close();
                var buttons = MessageBoxButtons.YesNo;
                var icon = MessageBoxIcon.Question;
                // Field values are captured before the prompt, so the insert uses whatever the
                // panel held when the button was pressed.
                var result1 = MessageBox.Show("Da li se odobrava upis?", "Service 2024", buttons, icon);
                if (result1 == DialogResult.Yes)
                {
                    //Insert Query

                    sql =
                        "Insert into uplate ( idPP,  datumDokumenta,opisDokumenta, brDokVeze,idDokVeze,duguje, potrazuje,  tip, datumKnjizenja, broj_izvoda, banka   ) Values (@idPP, STR_TO_DATE(@datumDokumenta, GET_FORMAT(DATE,'EUR')), @opisDokumenta, @brDokVeze, @idDokVeze, @duguje, @potrazuje, @tip, STR_TO_DATE(@datumKnjizenja, GET_FORMAT(DATE,'EUR')), @brojIzvoda, @banka )";
                    // STR_TO_DATE with GET_FORMAT(DATE,'EUR') parses day.month.year text, which
                    // matches the ten-character strings taken above. The amount goes into duguje
                    // with potrazuje set to 0 and tip set to 'F', and idDokVeze links the payment
                    // back to the invoice id.
                    cmd = new MySqlCommand(sql, conn);
                    cmd.Parameters.AddWithValue("@idPP", idPP);
                    cmd.Parameters.AddWithValue("@datumDokumenta", dIzvoda);
                    cmd.Parameters.AddWithValue("@opisDokumenta", "Uplata po broju dokumenta " + brDok);
                    cmd.Parameters.AddWithValue("@brDokVeze", brDok);
                    cmd.Parameters.AddWithValue("@idDokVeze", selectedRow);
                    cmd.Parameters.AddWithValue("@duguje", iznosUplate);
                    cmd.Parameters.AddWithValue("@potrazuje", 0);
                    cmd.Parameters.AddWithValue("@tip", "F");
                    cmd.Parameters.AddWithValue("@datumKnjizenja", dIzvKnjizenja);
                    cmd.Parameters.AddWithValue("@brojIzvoda", _brIzvoda);
                    cmd.Parameters.AddWithValue("@banka", _banka);
                    read = cmd.ExecuteReader();


                    read.Close();
                    MessageBox.Show("Uplata prognjižena.", "Service 2024", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }

                // The connection is closed and the panel hidden whether or not the user confirmed.
                conn.Close();

                panelPlaceno.Visible = false;
            }
        }

        /// <summary>
        /// Opens panelPlaceno prefilled for a payment. The amount defaults to the invoice's
        /// ukupnoDok, both dates to today's dd.MM.yyyy and the bank to variable._naziv_banke. The
        /// booking date box is disabled so it stays at today.
        /// </summary>
        private void uplata_Click(object sender, EventArgs e)
        {
            if (selectedRow > 0)
            {
                panelPlaceno.Visible = true;
                using var conn = new MySqlConnection(variable.connStr);
                //define the SelectCommand,
                var sql = $"select * from fakture where id = {selectedRow}";
                conn.Open();
                var cmd = new MySqlCommand(sql, conn);
                var read = cmd.ExecuteReader();
                read.Read();

                // ukupnoDok is shown as text, and metroButton7_Click later sends whatever the box
                // holds as the duguje value.
                iznosPlacanja.Text = read["ukupnoDok"].ToString();
                datumKnjizenja.Text = DateTime.Now.ToString("dd.MM.yyyy");
                datumKnjizenja.Enabled = false;
                datumIzvoda.Text = DateTime.Now.ToString("dd.MM.yyyy");

                banka.Text = variable._naziv_banke;
                read.Close();

                conn.Close();
            }
        }

        #endregion

        private void searchBar_Click(object sender, EventArgs e)
        {
        }
    }
}
