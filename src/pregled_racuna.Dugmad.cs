/*
 * These are the button handlers of the invoice review form. They cancel some or all of an invoice,
 * copy an invoice, send an e-invoice and reset the view. The shared field selectDG holds the
 * chosen invoice id, and every action except the e-invoice one ends by resetting it to 0.
 * Cancelling and copying both follow the same order: kreirajTempTabelu, then fill the table named
 * by tabelaKorpe, then rewrite_invoice, then obrisiTempTabelu. Cancelling fills that table row by
 * row from dgItems and st_racuni, and only when at least one row has a nonzero quantity. Copying
 * fills it through napuniStavkeUKorpu.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using MySql.Data.MySqlClient;

namespace serviceVehicle
{
    public partial class pregled_racuna : KryptonForm
    {
        #region === STORNIRAJ ===
        /// <summary>
        /// Nothing happens unless the user answers Yes. Whatever the answer, the form is reset
        /// through odustani_Click at the end.
        /// </summary>
        private void storniraj_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Odštampati da stornirate kompletan račun?", "ERacuni", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                int rowTotal = Convert.ToInt32(dgItems.RowCount.ToString());

                // The temporary table has to exist before the loop inserts into tabelaKorpe.
                kreirajTempTabelu();

                // This becomes true once any row is copied. Only then are the invoice rewritten
                // and the temporary table dropped.
                bool record = false;

                for (int i = 0; i < rowTotal; i++)
                {
                    double quatityOld = 0;
                    // A null or unparsable cell makes the empty catch leave the quantity at 0.
                    try
                    {
                        quatityOld = myVar.toDouble(dgItems.Rows[i].Cells[3].Value.ToString());
                    }
                    catch { }
                    double quatity = 0;
                    try
                    {
                        quatity = myVar.toDouble(dgItems.Rows[i].Cells[4].Value.ToString());
                    }
                    catch { }

                    // Cell 0 holds the st_racuni id of the sold line and is used to look that line
                    // up.
                    string racun_st_id = dgItems.Rows[i].Cells[0].Value.ToString();

                    // The cancelled quantity is capped at the sold quantity. With 7 sold, an entry
                    // of 9 becomes 7, while an entry of 2 stays 2.
                    if (quatity > quatityOld) quatity = quatityOld;

                    // A row whose quantity is 0, whether entered, unreadable or empty, is skipped
                    // and adds nothing to the table.
                    if (quatity != 0)
                    {
                        // Each copied row opens its own connection, which the using block
                        // disposes.
                        using (MySqlConnection mySqlConnection = new MySqlConnection(variable.connStr))
                        {
                            mySqlConnection.Open();
                            string query = "select * from st_racuni where id = @id";
                            MySqlCommand mySqlCommand = new MySqlCommand(query, mySqlConnection);
                            mySqlCommand.Parameters.AddWithValue("@id", racun_st_id);
                            MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader();
                            mySqlDataReader.Read(); // Read could be false and this will cause exception!

                            // The target table name comes from tabelaKorpe, so the item goes into
                            // the temporary table built by kreirajTempTabelu, not into st_racuni.
                            query = string.Format(" insert into {0} (sifra,  naziv, kolicina, porez, cena, ukupno, porezProc, idArt, id_p_stope, oznaka_stope) " +
                                " values ( @sifra,  @naziv, @kolicina, @porez, @cena, @ukupno, @porezProc, @idArt, @id_p_stope, @oznaka_stope); ",
                                                 tabelaKorpe);
                            MySqlCommand insertCommand = new MySqlCommand(query, mySqlConnection);
                            insertCommand.Parameters.AddWithValue("@sifra", mySqlDataReader["sifra"].ToString());
                            insertCommand.Parameters.AddWithValue("@naziv", mySqlDataReader["naziv"].ToString());
                            insertCommand.Parameters.AddWithValue("@kolicina", quatity);
                            insertCommand.Parameters.AddWithValue("@porez", mySqlDataReader["vrednost_stope"].ToString());
                            insertCommand.Parameters.AddWithValue("@cena", mySqlDataReader["prodajna_cena"].ToString());
                            // The line total is the sold line's total, pro rata for the capped
                            // quantity: 2874.56 for 7 of 7, 821.30 for 2 of 7.
                            insertCommand.Parameters.AddWithValue("@ukupno", Math.Round(myVar.toDouble(mySqlDataReader["ukupno"].ToString()) * quatity / myVar.toDouble(mySqlDataReader["kolicina"].ToString()), 2));
                            insertCommand.Parameters.AddWithValue("@porezProc", mySqlDataReader["vrednost_stope"].ToString());
                            insertCommand.Parameters.AddWithValue("@idArt", mySqlDataReader["id_art"].ToString());
                            insertCommand.Parameters.AddWithValue("@id_p_stope", mySqlDataReader["id_poreske_stope"].ToString());
                            insertCommand.Parameters.AddWithValue("@oznaka_stope", mySqlDataReader["oznaka_stope"].ToString());
                            // The reader is closed before the insert runs, because MySQL Connector
                            // allows only one open reader per connection.
                            mySqlDataReader.Close();
                            mySqlDataReader = insertCommand.ExecuteReader();
                            mySqlDataReader.Close();
                            mySqlConnection.Close();
                            record = true;
                        }
                    }

                }
                if (record)
                {
                    // The invoice type is read from the racuni row of selectDG and passed,
                    // together with 1, to rewrite_invoice.
                    int invoiceType = 0;

                    using (MySqlConnection mySqlConnection = new MySqlConnection(variable.connStr))
                    {
                        mySqlConnection.Open();
                        string query = string.Format("select * from racuni where  id = {0}", selectDG);
                        MySqlCommand mySqlCommand = new MySqlCommand(query, mySqlConnection);
                        MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader();
                        mySqlDataReader.Read();
                        invoiceType = myVar.toInt(mySqlDataReader["invoiceType"].ToString());
                        mySqlDataReader.Close();
                        mySqlConnection.Close();
                    }
                    // The value rewrite_invoice returns is stored in selectDG, which is then
                    // cleared two lines later.
                    selectDG = rewrite_invoice(invoiceType, 1);

                    // The temporary table is dropped only after rewrite_invoice has returned.
                    obrisiTempTabelu();
                    selectDG = 0;

                    // When a row was recorded, the reset runs here and again after the if block.
                    odustani_Click(null, null);
                }
            }
            odustani_Click(null, null);
        }
        #endregion

        private void odustani_Click(object sender, EventArgs e)
        {
            // Resetting selectDG to 0 means the copy and e-invoice actions need a fresh selection
            // after any action. The list and Kopija računa are shown and Storniraj hidden again,
            // as the form opened.
            dgRacuni.Visible = true;
            // Storniraj is hidden here and must be made visible elsewhere before another
            // cancellation.
            storniraj.Visible = false;
            makeCopy.Visible = true;
            selectDG = 0;
            // The list is reloaded newest first, so it shows the invoice the last action wrote.
            racuniShow(" select * from racuni_view  order by  id desc");
        }

        #region === KOPIRAJ RAČUN ===
        private void makeCopy_Click(object sender, EventArgs e)
        {
            // 0 means no selection (as after any action): there is nothing to copy.
            if (selectDG <= 0) return;
            // The table is created and then filled by napuniStavkeUKorpu before anything is
            // rewritten. Swapping these two calls would leave the filling step without a table.
            kreirajTempTabelu();
            napuniStavkeUKorpu();
            int kopija = 0;
            using (MySqlConnection mySqlConnection = new MySqlConnection(variable.connStr))
            {
                string query = string.Format("select * from racuni where id = {0} ", selectDG);
                mySqlConnection.Open();
                MySqlCommand mySqlCommand = new MySqlCommand(query, mySqlConnection);
                MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader();
                mySqlDataReader.Read();
                // The original invoice's transactionType becomes the second argument of
                // rewrite_invoice, and 2 is always the first.
                kopija = myVar.toInt(mySqlDataReader["transactionType"].ToString());
                mySqlDataReader.Close();
                mySqlConnection.Close();

            }
            rewrite_invoice(2, kopija);
            // The temporary table is dropped and the form reset even though nothing returned by
            // rewrite_invoice is used.
            obrisiTempTabelu();
            odustani_Click(null, null);

        } 
        #endregion

        private void makeEInvoice_Click(object sender, EventArgs e)
        {
            // This action leaves selectDG set, so it can be repeated for the same invoice without
            // selecting it again.
            if (selectDG > 0)
            {
                myEI.myEIinvoice(selectDG);
            }

        }

        /// <summary>
        /// The designer's components are released only on an explicit dispose, and the base form is
        /// disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
     
    }
}
