/*
 * Lists, searches, adds and edits archive documentation subgroups stored in MySQL. The constructor
 * styles the grid and fills it through showArt, which every search and every cancel also goes
 * through. A cell click stores the clicked row's id in selectedRow, and a double-click loads that
 * record into the edit fields, hides the grid and switches to update mode. "Novi" clears the
 * fields and switches to insert mode. Both modes refill the group combo through napuni_grupe_box,
 * whose strArraylist turns the combo index into the group id that insert and update write.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;

namespace serviceVehicle
{
    public partial class arhiva_arhiva_pod_grupe : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        string selectedRow;
        variable myVar = new variable();
        /// <summary>
        /// The group id picked in grpDoc, where 0 means no group. Insert and update both refuse to
        /// run unless it is greater than 0.
        /// </summary>
        int _id_grupe = 0;

        /// <summary>
        /// Runs parallel to grpDoc.Items: combo index i maps to the group id stored at
        /// strArraylist[i]. Its capacity is 99999 entries.
        /// </summary>
        private string[] strArraylist = new string[99999];

        public arhiva_arhiva_pod_grupe()
        {
            InitializeComponent();
            // These grid handlers are attached here in code; the designer does not attach them.
            dgGrupe.CellClick += new DataGridViewCellEventHandler(dgGrupe_CellClick);
            dgGrupe.CellDoubleClick += new DataGridViewCellEventHandler(dgGrupe_CellDoubleClick);

            dgGrupe.CellFormatting += new DataGridViewCellFormattingEventHandler(dgGrupe_CellFormatting);
            // Fill docking overrides the designer's size and location, so the grid covers
            // splitContainer2's lower panel and the edit fields in it. Setting Visible = false is
            // what reveals the fields.
            dgGrupe.Dock = DockStyle.Fill;
            dgGrupe.BorderStyle = BorderStyle.None;
            dgGrupe.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(230, 242, 245);
            dgGrupe.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgGrupe.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(102, 165, 173);
            dgGrupe.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(14, 21, 29);
            dgGrupe.BackgroundColor = System.Drawing.Color.White;
            dgGrupe.EnableHeadersVisualStyles = false;
            dgGrupe.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgGrupe.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(7, 87, 91);
            dgGrupe.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
            // Row height is three times the font size; for example, _fonts = 10 gives 30-pixel
            // rows.
            dgGrupe.RowTemplate.Height = variable._fonts * 3;
            // Runs before showArt opens the first connection.
            myVar.getDBParam();

            // Passing null makes showArt use its default, unfiltered query.
            showArt(null);
        }

        /// <summary>
        /// Reads every group ordered by id. Each item's text is its code, "  ]-&gt;" and its name;
        /// for example, code "A1" and name "Opšta" give "A1  ]-&gt;Opšta". The trimmed first column
        /// is stored as that item's id.
        /// </summary>
        private void napuni_grupe_box()
        {
            using (MySqlConnection con = new MySqlConnection(variable.connStr))
            {
                con.Open();
                MySqlCommand comNew = new MySqlCommand("SELECT * FROM arhiva_grupe_view  order by id", con);
                MySqlDataReader myReader = comNew.ExecuteReader();
                // Clearing first stops a refill from appending duplicates. strArraylist is
                // rewritten from index 0, so it stays aligned with the new items.
                grpDoc.Items.Clear();
                grpDoc.ResetText();
                string id;
                string tekst;
                int i = 0;
                while (myReader.Read())
                {
                    id = myReader.GetString(0).Trim();
                    tekst = myReader["sifra"].ToString() + "  ]->" + myReader["naziv_grupe"].ToString();
                    strArraylist[i++] = id;
                    grpDoc.Items.Add(tekst);
                    // Preselects the group whose id matches _id_grupe. After noviArt_Click sets
                    // it to 0 this only matches a row with id 0, so normally nothing is
                    // preselected for a new entry.
                    if (myVar.toInt(id) == _id_grupe)
                    {
                        grpDoc.SelectedItem = id;
                        grpDoc.SelectedText = tekst;
                    }
                }
                myReader.Close();
                con.Close();
            }

        }

        /// <summary>
        /// Translates the selected combo index into the group id. When nothing is selected the
        /// index is -1, indexing the array throws, and the catch resets the id to 0.
        /// </summary>
        private void pp_box_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this._id_grupe = myVar.toInt(strArraylist[grpDoc.SelectedIndex].ToString());
            }
            catch
            {
                this._id_grupe = 0;
            }
        }

        private void dgGrupe_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Runs for each formatted cell. A row index outside Rows, such as -1, throws and
                // the exception is ignored.
                dgGrupe.Rows[e.RowIndex].DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", variable._fonts, System.Drawing.FontStyle.Regular);
                dgGrupe.RowTemplate.Height = variable._fonts * 3;
            }
            catch { }
        }

        private void trazi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyPress fires before the key reaches trazi.Text, so the search is posted to run
            // after it.
            BeginInvoke(new MethodInvoker(() => _trazi_Click(null, null)));
        }

        private void showArt(string sql, string filter = null)
        {
            using (MySqlConnection con = new MySqlConnection(variable.connStr))
            {
                if (sql == null)
                {
                    sql = "SELECT * from arhiva_podgrupe_view  order by sifra";
                }
                MySqlCommand cmd = new MySqlCommand(sql, con);
                cmd.CommandType = System.Data.CommandType.Text;
                if (filter != null)
                {
                    // The search query uses @trazi twice; this single parameter serves both uses.
                    cmd.Parameters.AddWithValue("@trazi", "%" + filter + "%");
                }
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                System.Data.DataSet ds = new System.Data.DataSet();
                da.Fill(ds, "mesta");
                dgGrupe.AutoGenerateColumns = false;
                dgGrupe.MultiSelect = false;
                dgGrupe.DataSource = ds.Tables["mesta"];
                con.Close();
            }
        }

        private void dgGrupe_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A null cell value throws here, and the catch stores "" instead.
                selectedRow = dgGrupe.SelectedCells[0].Value.ToString();
            }
            catch { selectedRow = "";  }
        }

        private void dgGrupe_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A null selectedRow converts to 0, so nothing is loaded. An empty string throws
                // FormatException, which the outer catch shows in a message box.
                if (Convert.ToInt32(selectedRow)>0)
                {
                    using (MySqlConnection con = new MySqlConnection(variable.connStr))
                    {
                        try
                        {
                            // Any failure while loading is swallowed by the inner catch, leaving
                            // the fields as they were.
                            con.Open();
                            string sql = string.Format("SELECT  * from arhiva_podgrupe where id = {0}", selectedRow);
                            MySqlCommand comNew = new MySqlCommand(sql, con);
                            MySqlDataReader myReader = comNew.ExecuteReader();
                            myReader.Read();
                            // Read returns false when no row has the id, and this check keeps the
                            // field reads from running in that case.
                            if (myReader.HasRows)
                            {
                                naziv.Text = myReader["naziv_podgrupe"].ToString();
                                sifra_grupe.Text = myReader["sifra_podgrupe"].ToString();
                                klas_oznaka.Text = myReader["klasifikaciona_oznaka"].ToString();
                                rok_cuvanja.Text = myReader["rok_cuvanja"].ToString();
                                broj_saglasnosti.Text = myReader["broj_saglasnosti"].ToString();
                                // Hiding the grid uncovers the fields. Showing only izmeniSlog
                                // puts the form in update mode.
                                dgGrupe.Visible = false;
                                upisiSlog.Visible = false;
                                izmeniSlog.Visible = true;
                                // The group id is set before napuni_grupe_box so that the refill can
                                // preselect the matching group.
                                this._id_grupe = myVar.toInt(myReader["id_grupe"].ToString());
                                napuni_grupe_box();
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void endBtn_Click(object sender, EventArgs e)
        {
            // Disposing the form closes it.
            this.Dispose();
        }

        private void noviArt_Click(object sender, EventArgs e)
        {
            // Switches to insert mode: the grid is hidden, every field is empty and only upisiSlog
            // is visible.
            dgGrupe.Visible = false;
            naziv.Text = "";
            sifra_grupe.Text = "";
            klas_oznaka.Text = "";
            rok_cuvanja.Text = "";
            broj_saglasnosti.Text = "";
            upisiSlog.Visible = true;
            izmeniSlog.Visible = false;
            // Clearing the group id forces the user to pick a group before the insert check
            // passes.
            _id_grupe = 0;
            napuni_grupe_box();
        }

        private void otkazi_Click(object sender, EventArgs e)
        {
            // Brings the grid back and reloads the unfiltered list, which drops any search that
            // was active.
            dgGrupe.Visible = true;
            showArt(null);
        }

        private void upisiSlog_Click(object sender, EventArgs e)
        {
            string _naziv = naziv.Text.Trim();
            string _sifra = sifra_grupe.Text.Trim();
            // Unlike the name and code, these three values are not trimmed and are stored exactly
            // as typed.
            string _oznaka = klas_oznaka.Text;
            string _rok = rok_cuvanja.Text;
            string _broj = broj_saglasnosti.Text;
            // Only the trimmed name and the group id are required; an empty code still passes this
            // check.
            if ((_naziv.Length > 0) && (_id_grupe > 0))
            {
                if (DialogResult.Yes == MessageBox.Show("Da li se odabrava upis?", "Service 2024", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    string sql = "insert into arhiva_podgrupe (sifra_podgrupe, id_grupe, naziv_podgrupe, klasifikaciona_oznaka, rok_cuvanja,broj_saglasnosti ) values (@sifra, @id_grupe, @naziv, @oznaka, @rok, @broj)";
                    using (MySqlConnection con = new MySqlConnection(variable.connStr))
                    {
                        try
                        {
                            con.Open();
                            MySqlCommand comNew = new MySqlCommand(sql, con);
                            comNew.Parameters.AddWithValue("@sifra", _sifra);
                            comNew.Parameters.AddWithValue("@id_grupe", this._id_grupe);
                            comNew.Parameters.AddWithValue("@naziv", _naziv);
                            comNew.Parameters.AddWithValue("@oznaka", _oznaka);
                            comNew.Parameters.AddWithValue("@rok", _rok);
                            comNew.Parameters.AddWithValue("@broj", _broj);
                            comNew.ExecuteReader();
                            MessageBox.Show("Uspešno upisan slog.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // After a successful insert the form goes back to the list. On an
                            // exception control jumps to the catch, which shows the error and
                            // skips this step, so the form stays open with its input.
                            otkazi_Click(null, null);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        con.Close();
                    }
                }
            }
            else
            {
                MessageBox.Show("Nisu popunjeni svi parametri za unos podataka. Proverite unete podatke!", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void izmeniSlog_Click(object sender, EventArgs e)
        {
            string _naziv = naziv.Text.Trim();
            string _sifra = sifra_grupe.Text.Trim();
            string _oznaka = klas_oznaka.Text;
            string _rok = rok_cuvanja.Text;
            string _broj = broj_saglasnosti.Text;
            if ((_naziv.Length>0)&&(this._id_grupe>0))
            {
                if (DialogResult.Yes == MessageBox.Show("Da li se odabrava upis?", "Service 2024", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // @id_org binds the selected group id. @id is selectedRow, the id captured by
                    // the cell click before the double-click that loaded this record.
                    string sql = "update arhiva_podgrupe set sifra_podgrupe = @sifra, naziv_podgrupe = @naziv, id_grupe = @id_org, klasifikaciona_oznaka = @oznaka, rok_cuvanja = @rok, broj_saglasnosti = @broj where id = @id";
                    using (MySqlConnection con = new MySqlConnection(variable.connStr))
                    {
                        try
                        {
                            con.Open();
                            MySqlCommand comNew = new MySqlCommand(sql, con);
                            comNew.Parameters.AddWithValue("@sifra", _sifra);
                            comNew.Parameters.AddWithValue("@naziv", _naziv);
                            comNew.Parameters.AddWithValue("@id_org", this._id_grupe);
                            comNew.Parameters.AddWithValue("@oznaka", _oznaka);
                            comNew.Parameters.AddWithValue("@rok", _rok);
                            comNew.Parameters.AddWithValue("@broj", _broj);
                            comNew.Parameters.AddWithValue("@id", this.selectedRow);
                            comNew.ExecuteReader();
                            MessageBox.Show("Uspešno upisan slog.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            otkazi_Click(null, null);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        con.Close();
                    }
                }
            }
            else
            {
                // Shown when the name is blank after trimming or no group is selected.
                MessageBox.Show("Nisu popunjeni svi parametri za unos podataka. Proverite unete podatke!", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Empty search text keeps the default query with no parameter. Otherwise the trimmed text
        /// is matched against the subgroup name or code and the results are sorted by name. Text
        /// made only of spaces passes the length check and trims to "", so "%%" matches every row,
        /// ordered by name.
        /// </summary>
        private void _trazi_Click(object sender, EventArgs e)
        {
            string sql = "SELECT * from arhiva_podgrupe_view  order by sifra";
            string filter = null;
            try
            {
                if (trazi.Text.Length > 0)
                {
                    sql = "SELECT * from arhiva_podgrupe_view where naziv_podgrupe like @trazi or sifra_podgrupe like @trazi order by naziv_podgrupe";
                    filter = trazi.Text.Trim();
                }
            }
            catch { }
            showArt(sql, filter);
        }
    }
}
