/*
 * Lists collective invoices (fakture rows with tipDok 'Z') in dgPromet, loads a clicked invoice's
 * header and its work orders, creates new invoices, and fiscalises and prints the selected one.
 * The handlers share state through fields. selectedRow holds the clicked invoice id, which
 * rnStShow, stampaj_racun and the update query read. idKupca holds the customer id, which
 * napuniPPBox uses to reselect fldPP and the insert writes as idPP. novaFaktura_Click clears that
 * state and switches to entry mode, and otvoriNalog_Click inserts the row and returns to the list.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace serviceVehicle
{
    public partial class zbirneFakture : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        variable myVar = new variable();
        /// <summary>
        /// Id of the invoice last clicked in dgPromet, kept as text from the grid's first cell;
        /// null means no invoice is chosen, as after novaFaktura_Click.
        /// </summary>
        string selectedRow = null;
        string selectSt = null;
        string idRN = null;
        /// <summary>
        /// Customer id of the current header; otvoriNalog_Click refuses to insert while it has
        /// length zero.
        /// </summary>
        string idKupca = "";
        string[] strArrayRN;
        /// <summary>
        /// Ids in the same order as fldPP's items, so an item's position in fldPP is its index
        /// here, both when reading a choice and when reselecting one.
        /// </summary>
        string[] strArraylist;
        /// <summary>
        /// Filled as out values by fiskalniRacun in stampaj_racun.
        /// </summary>
        string journal;
        string verificationUrl;

        public zbirneFakture()
        {
            InitializeComponent();
            rnShow(null);
            napuniPPBox();
        }

        private void rnShow(string sql)
        {
            // With no query passed, as from the constructor and odustaniNalog_Click, it falls back
            // to every 'Z' document, highest id first.
            zajednicko.prikazi(dgPromet, sql ?? "select * from faktureview where tipDok = 'Z' order by id desc");
        }

        private void rnStShow()
        {
            // Shows the work orders whose idFakture equals selectedRow, the invoice last clicked
            // in dgPromet.
            zajednicko.prikazi(dgStavke, "select idRN, brojRN, datumNaloga, reg, ukupnoPDV, ukupnoZaNalog from zbirneFaktureElementiView where idFakture = @id", "@id", selectedRow);
        }

        private void napuniPPBox()
        {
            strArraylist = zajednicko.napuni(fldPP, "SELECT * FROM PP  where tip = 'K' or tip = 'O'  order by nazivfirme", rd => rd["nazivfirme"] + " - " + rd["pib"], null);
            // Array.IndexOf gives -1 when idKupca is not in the list, which leaves fldPP with no
            // selection.
            fldPP.SelectedIndex = Array.IndexOf(strArraylist, idKupca);
        }

        private void odustaniNalog_Click(object sender, EventArgs e)
        {
            // Brings back the list hidden by novaFaktura_Click and requeries it, so an invoice
            // just inserted appears at the top.
            dgPromet.Visible = true;
            rnShow(null);
        }

        private void fldPP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards against index -1, which occurs when the selection is cleared, for example by
            // napuniPPBox.
            if (fldPP.SelectedIndex >= 0) idKupca = strArraylist[fldPP.SelectedIndex];
        }

        private void rnBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rnBox.SelectedIndex >= 0) idRN = strArrayRN[rnBox.SelectedIndex];
        }

        private void dgStavke_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a column header gives RowIndex -1, which has no row to read.
            if (e.RowIndex < 0) return;
            selectSt = dgStavke.Rows[e.RowIndex].Cells[0].Value.ToString();
        }

        /// <summary>Loads the clicked invoice's header into the fields and its work orders into dgStavke.</summary>
        private void dgPromet_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // The first cell is taken as the invoice id that every later query for this invoice
            // uses.
            selectedRow = dgPromet.Rows[e.RowIndex].Cells[0].Value.ToString();
            using (MySqlConnection cn = new MySqlConnection(variable.connStr))
            {
                cn.Open();
                MySqlCommand command = new MySqlCommand("select * from fakture where id = @id", cn);
                command.Parameters.AddWithValue("@id", selectedRow);
                MySqlDataReader reader = command.ExecuteReader();
                reader.Read();
                getBrojFak.Text = reader["brojDokumenta"].ToString();
                datumDokumenta.Value = Convert.ToDateTime(reader["datumDok"]);
                datumIzdavanja.Value = Convert.ToDateTime(reader["datumIzdavanja"]);
                datumPrometa.Value = Convert.ToDateTime(reader["datumPrometa"]);
                datumValute.Value = Convert.ToDateTime(reader["datumValute"]);
                napomena.Text = reader["napomena"].ToString();
                mestoIzdavanja.Text = reader["mestoIzdavanja"].ToString();
                ukupnoNalogText.Text = reader["ukupnoDok"].ToString();
                // Set before napuniPPBox on the line after this block, so the refilled list
                // reselects this invoice's customer.
                idKupca = reader["idPP"].ToString();
                reader.Close();
            }
            napuniPPBox();
            izmeniNalog.Visible = true;
            otvoriNalog.Visible = false;
            // An existing invoice keeps its number; only novaFaktura_Click makes the field
            // editable again.
            getBrojFak.ReadOnly = true;
            // The previous invoice's selected line no longer applies once dgStavke is reloaded for
            // this invoice.
            selectSt = null;
            rnStShow();
        }

        /// <summary>Prepares the header for a new collective invoice (as fakture's button8_Click).</summary>
        private void novaFaktura_Click(object sender, EventArgs e)
        {
            selectedRow = null;
            selectSt = null;
            idKupca = "";
            getBrojFak.Text = "";
            datumDokumenta.Value = DateTime.Now;
            datumIzdavanja.Value = DateTime.Now;
            datumPrometa.Value = DateTime.Now;
            datumValute.Value = DateTime.Now;
            brojDana.Text = "";
            napomena.Text = "";
            ukupnoNalogText.Text = "";
            // A new invoice starts with today's dates and the place from variable.mPrometa.
            mestoIzdavanja.Text = variable.mPrometa;
            napuniPPBox();
            // selectedRow is null here, so the lines grid no longer shows the previous invoice's
            // work orders.
            rnStShow();
            izmeniNalog.Visible = false;
            otvoriNalog.Visible = true;
            dgPromet.Visible = false;
            getBrojFak.ReadOnly = false;
        }

        /// <summary>Saves the new collective invoice as a fakture row with tip 'Z' (as fakture's otvoriNalog_Click).</summary>
        private void otvoriNalog_Click(object sender, EventArgs e)
        {
            string brDok = getBrojFak.Text.Trim();
            // Both a document number and a customer are required; otherwise the else branch shows
            // an error and nothing is written.
            if (brDok.Length > 0 && idKupca.Length > 0)
            {
                if (MessageBox.Show("Da li se odobrava upis?", "Service 2024", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    using (MySqlConnection myConn = new MySqlConnection(variable.connStr))
                    {
                        try
                        {
                            string sql = "Insert into fakture (idPP, brojFI, datumDok, datumIzdavanja, datumPrometa, datumValute, brojDokumenta, mestoIzdavanja, napomena, tip) Values(@idPP, @brojFI, STR_TO_DATE(@datumDok, GET_FORMAT(DATE, 'EUR')), STR_TO_DATE(@datumIzdavanja, GET_FORMAT(DATE, 'EUR')), STR_TO_DATE(@datumPrometa, GET_FORMAT(DATE, 'EUR')), STR_TO_DATE(@datumValute, GET_FORMAT(DATE, 'EUR')), @brojDokumenta, @mestoIzdavanja, @napomena, @tip)";
                            myConn.Open();
                            MySqlCommand myCommand = new MySqlCommand(sql, myConn);
                            myCommand.Parameters.AddWithValue("@idPP", idKupca);
                            // Left empty at creation; stampaj_racun later writes the fiscal
                            // invoice number into brojFI.
                            myCommand.Parameters.AddWithValue("@brojFI", "");
                            // Dates go as the pickers' text and are parsed with MySQL's EUR date
                            // format, day.month.year, so the pickers must display that format.
                            myCommand.Parameters.AddWithValue("@datumDok", datumDokumenta.Text);
                            myCommand.Parameters.AddWithValue("@datumIzdavanja", datumIzdavanja.Text);
                            myCommand.Parameters.AddWithValue("@datumPrometa", datumPrometa.Text);
                            myCommand.Parameters.AddWithValue("@datumValute", datumValute.Text);
                            myCommand.Parameters.AddWithValue("@brojDokumenta", brDok);
                            myCommand.Parameters.AddWithValue("@mestoIzdavanja", mestoIzdavanja.Text);
                            myCommand.Parameters.AddWithValue("@napomena", napomena.Text.Trim());
                            myCommand.Parameters.AddWithValue("@tip", "Z");
                            // Runs the insert through a reader that is closed at once; no rows are
                            // read.
                            myCommand.ExecuteReader().Close();
                            odustaniNalog_Click(null, null);
                            MessageBox.Show(string.Format("Faktura broj {0} je uspešno generisana", brDok), "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch
                        {
                            // Any exception from opening the connection or inserting ends here, so
                            // one message covers both missing fields and a number already in use.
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
        /// The fiscal receipt of the selected collective invoice: items from invoice_item, payments from
        /// fiBoxPanel; its work orders are marked fiscalised and the slip is printed with printInvoice.
        /// </summary>
        private void stampaj_racun()
        {
            // Seven amounts in this fixed order; their positions in the array are what
            // fiskalniRacun receives.
            double[] placanja = { myVar.toDouble(_iznosOstalo.Text), myVar.toDouble(iznos_gotovina.Text), myVar.toDouble(iznos_kartica.Text),
                myVar.toDouble(iznos_cek.Text), myVar.toDouble(iznos_virman.Text), myVar.toDouble(iznos_vaucer.Text), myVar.toDouble(iznos_mob.Text) };
            // Unit price is the line total divided by quantity, rounded to two decimals. For
            // example, a total of 100 for quantity 3 gives 33.33.
            string stavkeSql = "select sifraArtikla sifra, naziv, jm, kolicina, round(ukupnoStavka / kolicina, 2) cena, ukupnoStavka ukupno, procStope vrednost_stope, oznaka_stope, idArt id_art, idPoreskeStope id_poreske_stope from zbirne_fakture_rn where idFakture = @id";
            string invoiceNumber;
            // selectedRow goes in twice: parsed with toInt to look up the PIB, and as text next to
            // the items query.
            long idRacuna = myVar.fiskalniRacun(invoice_item(), placanja, myVar.seekPibPP(myVar.toInt(selectedRow)), 0, 0, 0, idKupca, null, stavkeSql, selectedRow,
                out journal, out verificationUrl, out invoiceNumber);
            // A returned id of zero ends here, so the work orders are not marked, brojFI is not
            // set and nothing is printed.
            if (idRacuna == 0) return;

            // The work orders are marked first, then the invoice number from the fiscal call is
            // stored on the fakture row.
            myVar.fiskalizovanaZbirnaFaktura(selectedRow);
            using (MySqlConnection cn = new MySqlConnection(variable.connStr))
            {
                cn.Open();
                MySqlCommand command = new MySqlCommand("update fakture set brojFI = @brojFI where id = @id", cn);
                command.Parameters.AddWithValue("@brojFI", invoiceNumber);
                command.Parameters.AddWithValue("@id", selectedRow);
                command.ExecuteReader().Close();
            }

            PrintDocument printDoc = new PrintDocument();
            printDoc.PrinterSettings.PrinterName = variable.PrinterName;
            // Print raises PrintPage, so printInvoice draws the slip on the printer named in
            // variable.PrinterName.
            printDoc.PrintPage += new PrintPageEventHandler(printInvoice);
            printDoc.Print();
            // The payment panel is hidden only after Print returns; an exception while printing
            // leaves it open.
            fiBoxPanel.Visible = false;
        }
    }
}
