/*
 * Shows document groups from arhiva_grupe_view in a searchable grid and edits rows of arhiva_grupe
 * on the same form. The constructor loads the full list. A cell click stores the row key in
 * selectedRow, and a double-click loads that record into the edit fields, hides the grid and
 * refills the organisational-unit combo. Novi clears the fields for a new record. Both save
 * handlers validate, ask for confirmation, write, and then go back to the list through
 * otkazi_Click. The combo items and strArraylist are filled in parallel, and _id_org_jed must be
 * set before napuni_orj_box runs so the matching unit can be selected.
 */
using System;
using System.Drawing;
using MySql.Data.MySqlClient;
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

namespace serviceVehicle
{
    public class arhiva_grupe : KryptonForm
    {
        /// <summary>
        /// Holds the text of the first selected cell from the last click; the double-click and
        /// update handlers use it as the record id.
        /// </summary>
        private string selectedRow;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private MetroFramework.Controls.MetroGrid dgGrupe;
        private System.Windows.Forms.Button otkazi;
        private System.Windows.Forms.Button izmeniSlog;
        private System.Windows.Forms.Button upisiSlog;
        private Label metroLabel2;
        private System.Windows.Forms.Button endBtn;
        private System.Windows.Forms.Button noviArt;
        private System.Windows.Forms.Button _trazi;
        private Label metroLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPalette myPalette;
        private Label metroLabel3;
        private ComboBox ppOrgJed;
        private TextBox trazi;
        private TextBox sifra_grupe;
        private TextBox naziv;
        private DataGridViewTextBoxColumn _unID;
        private DataGridViewTextBoxColumn _Sifra;
        private DataGridViewTextBoxColumn _Naziv;
        private DataGridViewTextBoxColumn Column1;
        /// <summary>
        /// Instance helper: its getDBParam is called before the first query, and its toInt converts
        /// the id strings read from the database.
        /// </summary>
        variable myVar = new variable();
        /// <summary>
        /// Id of the chosen organisational unit; 0 means none, and both save handlers refuse to
        /// write unless it is above 0.
        /// </summary>
        int _id_org_jed = 0;
        /// <summary>
        /// Maps a combo index to a mag row id, for example item 2 to strArraylist[2]; it is
        /// overwritten from index 0 on each refill, and an index past 99998 would throw.
        /// </summary>
        private string[] strArraylist = new string[99999];
        private IContainer components = null;

        public arhiva_grupe()
        {
            InitializeComponent();
            // Handlers are attached here rather than in InitializeComponent, so they exist only
            // once the constructor runs.
            this.dgGrupe.CellClick += new DataGridViewCellEventHandler(this.dgGrupe_CellClick);
            this.dgGrupe.CellDoubleClick += new DataGridViewCellEventHandler(this.dgGrupe_CellDoubleClick);
            this.dgGrupe.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgGrupe_CellFormatting);

            // Dock Fill overrides the designer's location and size, so while visible the grid
            // covers the edit fields that share its panel; toggling Visible switches between list
            // and edit views.
            this.dgGrupe.Dock = DockStyle.Fill;
            this.dgGrupe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgGrupe.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(230, 242, 245);
            this.dgGrupe.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgGrupe.DefaultCellStyle.SelectionBackColor = Color.FromArgb(102, 165, 173); // Boja selektovanog reda
            this.dgGrupe.DefaultCellStyle.SelectionForeColor = Color.FromArgb(14, 21, 29);    // Boja teksta u selektovanom redu
            this.dgGrupe.BackgroundColor = Color.White;
            this.dgGrupe.EnableHeadersVisualStyles = false;
            this.dgGrupe.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgGrupe.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(7, 87, 91);
            this.dgGrupe.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            // Row height follows the shared font size, for example _fonts 10 gives rows 30 pixels
            // high.
            this.dgGrupe.RowTemplate.Height = variable._fonts * 3;

            // Runs before showArt so the helper is prepared before the first grid load.
            myVar.getDBParam();
            showArt(null);
        }
        /// <summary>
        /// Rebuilds the organisational-unit combo from every mag row, ordered by id, showing each
        /// row as "naziv  ]-&gt;lokacija" and storing the row's first column as its id at the same
        /// index.
        /// </summary>
        private void napuni_orj_box()
        {
            using (MySqlConnection myConn = new MySqlConnection(variable.connStr))
            {
                myConn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM mag  order by id", myConn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                ppOrgJed.Items.Clear();
                ppOrgJed.ResetText();
                String id;
                String tekst;
                int i = 0;
                while (rdr.Read())
                {

                    id = rdr.GetString(0).Trim();
                    tekst = rdr["naziv"].ToString() + "  ]->" + rdr["lokacija"].ToString();
                    strArraylist[i++] = id;
                    ppOrgJed.Items.Add(tekst);
                    // The row whose id equals _id_org_jed gets the combo's selection properties
                    // set from its id and text, which is how an edited record shows its current
                    // unit.
                    if (myVar.toInt(id) == _id_org_jed)
                    {
                        ppOrgJed.SelectedItem = id;
                        ppOrgJed.SelectedText = tekst;
                    }
                }
                rdr.Close();
                myConn.Close();
            }
        }
        private void pp_box_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // A SelectedIndex of -1 (nothing chosen) throws on the array index, and the catch
                // then resets the unit to 0.
                _id_org_jed = myVar.toInt(strArraylist[ppOrgJed.SelectedIndex].ToString());
            }
            catch
            {
                _id_org_jed = 0;
            }
        }
        private void dgGrupe_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Runs for every formatted cell; header cells have RowIndex -1, which makes
                // Rows[...] throw, and the empty catch ignores that.
                this.dgGrupe.Rows[e.RowIndex].DefaultCellStyle.Font = new Font("Microsoft Sans Serif", variable._fonts, FontStyle.Regular);
                this.dgGrupe.RowTemplate.Height = variable._fonts * 3;
            }
            catch
            {
            }
        }
        private void trazi_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key press reruns the search. KeyPress fires before the new character reaches
            // trazi.Text, so the search is posted to run after it.
            BeginInvoke(new MethodInvoker(() => _trazi_Click(null, null)));
        }
        /// <summary>
        /// Binds the grid to a query result; a null sql means all rows ordered by sifra. Because
        /// AutoGenerateColumns is false, only the designer columns bound to id, sifra, naziv_grupe
        /// and lokacija are shown.
        /// </summary>
        private void showArt(String sql, String filter = null)
        {
            using (MySqlConnection myConn = new MySqlConnection(variable.connStr))
            {
                if (sql == null)
                {
                    sql = $"SELECT * from arhiva_grupe_view  order by sifra";
                }
                MySqlCommand cmd = new MySqlCommand(sql, myConn);
                cmd.CommandType = System.Data.CommandType.Text;
                if (filter != null)
                {
                    // Wraps the text for a substring LIKE match, for example "ab" becomes "%ab%";
                    // callers must pass a query that uses @filter.
                    cmd.Parameters.AddWithValue("@filter", "%" + filter + "%");
                }
                MySqlDataAdapter mda = new MySqlDataAdapter(cmd);
                DataSet ds = new DataSet();
                // The adapter opens the closed connection itself for the fill.
                mda.Fill(ds, "mesta");
                dgGrupe.AutoGenerateColumns = false;
                dgGrupe.MultiSelect = false;
                dgGrupe.DataSource = ds.Tables["mesta"];
                myConn.Close();
            }
        }
        private void dgGrupe_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                selectedRow = this.dgGrupe.SelectedCells[0].Value.ToString();
            }
            catch
            {
                // An empty value here makes the next double-click fail in Convert.ToInt32 and show
                // the exception text.
                selectedRow = "";
            }
        }

        /// <summary>
        /// Switches to edit mode for the clicked record; only ids above 0 are looked up.
        /// </summary>
        private void dgGrupe_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (Convert.ToInt32(selectedRow) > 0)
                {
                    using (MySqlConnection myConn = new MySqlConnection(variable.connStr))
                    {
                        try
                        {
                            myConn.Open();
                            string sql = "SELECT  * from arhiva_grupe where id = @id";
                            MySqlCommand cmd = new MySqlCommand(sql, myConn);
                            cmd.Parameters.AddWithValue("@id", Convert.ToInt32(this.selectedRow));
                            MySqlDataReader rdr = cmd.ExecuteReader();
                            rdr.Read();
                            // HasRows is checked after Read, so an id with no matching record
                            // leaves the form in list view.
                            if (rdr.HasRows)
                            {
                                this.naziv.Text = rdr["naziv_grupe"].ToString();
                                sifra_grupe.Text = rdr["sifra"].ToString();
                                this.dgGrupe.Visible = false;
                                upisiSlog.Visible = false;
                                izmeniSlog.Visible = true;
                                // Must precede napuni_orj_box so its loop can match the record's
                                // unit.
                                _id_org_jed = myVar.toInt(rdr["id_org_jedinice"].ToString());
                                napuni_orj_box();
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString());
            }
        }
        #region ----------------------- nova art ------------------
        /// <summary>
        /// Disposing closes the form.
        /// </summary>
        private void endBtn_Click(object sender, System.EventArgs e)
        {
            this.Dispose();

        }
        /// <summary>
        /// Enters insert mode: the fields are cleared and the unit is reset to 0, so a unit must be
        /// picked before saving.
        /// </summary>
        private void noviArt_Click(object sender, System.EventArgs e)
        {
            this.dgGrupe.Visible = false;
            naziv.Text = "";
            sifra_grupe.Text = "";
            upisiSlog.Visible = true;
            izmeniSlog.Visible = false;
            _id_org_jed = 0;
            napuni_orj_box();
        }
        /// <summary>
        /// Returns to the list and reloads every row, ignoring any search text; both save handlers
        /// call it after a successful write.
        /// </summary>
        private void otkazi_Click(object sender, System.EventArgs e)
        {
            this.dgGrupe.Visible = true;
            showArt(null);
        }
        #endregion
        #region ---------------- upisivanje i azuriranje polja ---------
        /// <summary>
        /// Inserts a new group. The name and unit are required, while the code may be empty;
        /// nothing is written unless the user answers Yes.
        /// </summary>
        private void upisiSlog_Click(object sender, System.EventArgs e)
        // ----------------------------------------------------------------
        {
            string _naziv = naziv.Text.Trim();
            string _sifra = sifra_grupe.Text.Trim();

            if (_naziv.Length > 0 && _id_org_jed > 0)
            {
                if (DialogResult.Yes == MessageBox.Show("Da li se odabrava upis?",
                               "Service 2024", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    string sql = "insert into arhiva_grupe (sifra, id_org_jedinice, naziv_grupe) values (@sifra, @id_org_jedinice, @naziv_grupe)";
                    using (MySqlConnection myConn = new MySqlConnection(variable.connStr))
                    {
                        try
                        {
                            myConn.Open();
                            MySqlCommand cmd = new MySqlCommand(sql, myConn);
                            cmd.Parameters.AddWithValue("@sifra", _sifra);
                            cmd.Parameters.AddWithValue("@id_org_jedinice", _id_org_jed);
                            cmd.Parameters.AddWithValue("@naziv_grupe", _naziv);
                            // The insert runs through ExecuteReader; the returned reader is not
                            // read.
                            cmd.ExecuteReader();
                            MessageBox.Show("Uspešno upisan slog.",
                                "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            otkazi_Click(null, null);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        myConn.Close();
                    }
                }
            }
            else
            {
                MessageBox.Show("Nisu popunjeni svi parametri za unos podataka. Proverite unete podatke!",
                       "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Updates the record whose id is in selectedRow, set by the click that opened edit mode,
        /// with the same validation and confirmation as the insert.
        /// </summary>
        private void izmeniSlog_Click(object sender, System.EventArgs e)
        // -----------------------------------------------------------------
        {
            string _naziv = naziv.Text.Trim();
            string _sifra = sifra_grupe.Text.Trim();
            if (_naziv.Length > 0 && _id_org_jed > 0)
            {
                if (DialogResult.Yes == MessageBox.Show("Da li se odabrava upis?",
                                   "Service 2024", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    string sql = "update arhiva_grupe set sifra = @sifra, naziv_grupe = @naziv_grupe, id_org_jedinice = @id_org_jedinice where id = @id";
                    using (MySqlConnection myConn = new MySqlConnection(variable.connStr))
                    {
                        try
                        {
                            myConn.Open();
                            MySqlCommand cmd = new MySqlCommand(sql, myConn);
                            cmd.Parameters.AddWithValue("@sifra", _sifra);
                            cmd.Parameters.AddWithValue("@naziv_grupe", _naziv);
                            cmd.Parameters.AddWithValue("@id_org_jedinice", _id_org_jed);
                            cmd.Parameters.AddWithValue("@id", selectedRow);
                            cmd.ExecuteReader();
                            MessageBox.Show("Uspešno upisan slog.",
                                "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            otkazi_Click(null, null);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        myConn.Close();
                    }
                }
            }
            else
            {
                MessageBox.Show("Nisu popunjeni svi parametri za unos podataka. Proverite unete podatke!",
                       "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Empty search text lists all rows ordered by sifra; otherwise it matches naziv_grupe or
        /// sifra and orders by naziv_grupe. The length check uses the untrimmed text, so "  "
        /// becomes the pattern "%%".
        /// </summary>
        private void _trazi_Click(object sender, System.EventArgs e)
        // -----------------------------------------------------------------
        {
            string sql = "SELECT * from arhiva_grupe_view  order by sifra";
            string filter = null;
            try
            {
                if (trazi.Text.Length > 0)
                {
                    sql = "SELECT * from arhiva_grupe_view where naziv_grupe like @filter or sifra like @filter order by naziv_grupe";
                    filter = trazi.Text.Trim();
                }
            }
            catch
            { }
            showArt(sql, filter);
        }
        #endregion

        /// <summary>
        /// Disposes the components container, which owns myPalette, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The constructor runs after this and overrides several grid settings,
        /// such as the cell border style and header colours. The hidden _unID column carries the
        /// id, and Panel2 holds both the grid and the edit fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(arhiva_grupe));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.trazi = new System.Windows.Forms.TextBox();
            this._trazi = new System.Windows.Forms.Button();
            this.dgGrupe = new MetroFramework.Controls.MetroGrid();
            this._unID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._Sifra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._Naziv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sifra_grupe = new System.Windows.Forms.TextBox();
            this.naziv = new System.Windows.Forms.TextBox();
            this.metroLabel3 = new System.Windows.Forms.Label();
            this.ppOrgJed = new System.Windows.Forms.ComboBox();
            this.metroLabel1 = new System.Windows.Forms.Label();
            this.otkazi = new System.Windows.Forms.Button();
            this.izmeniSlog = new System.Windows.Forms.Button();
            this.upisiSlog = new System.Windows.Forms.Button();
            this.metroLabel2 = new System.Windows.Forms.Label();
            this.endBtn = new System.Windows.Forms.Button();
            this.noviArt = new System.Windows.Forms.Button();
            this.myPalette = new ComponentFactory.Krypton.Toolkit.KryptonPalette(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGrupe)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.endBtn);
            this.splitContainer1.Panel2.Controls.Add(this.noviArt);
            this.splitContainer1.Size = new System.Drawing.Size(867, 577);
            this.splitContainer1.SplitterDistance = 516;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.splitContainer2.Panel1.Controls.Add(this.trazi);
            this.splitContainer2.Panel1.Controls.Add(this._trazi);
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.splitContainer2.Panel2.Controls.Add(this.dgGrupe);
            this.splitContainer2.Panel2.Controls.Add(this.sifra_grupe);
            this.splitContainer2.Panel2.Controls.Add(this.naziv);
            this.splitContainer2.Panel2.Controls.Add(this.metroLabel3);
            this.splitContainer2.Panel2.Controls.Add(this.ppOrgJed);
            this.splitContainer2.Panel2.Controls.Add(this.metroLabel1);
            this.splitContainer2.Panel2.Controls.Add(this.otkazi);
            this.splitContainer2.Panel2.Controls.Add(this.izmeniSlog);
            this.splitContainer2.Panel2.Controls.Add(this.upisiSlog);
            this.splitContainer2.Panel2.Controls.Add(this.metroLabel2);
            this.splitContainer2.Size = new System.Drawing.Size(867, 516);
            this.splitContainer2.SplitterDistance = 47;
            this.splitContainer2.SplitterWidth = 6;
            this.splitContainer2.TabIndex = 0;
            // 
            // trazi
            // 
            this.trazi.Location = new System.Drawing.Point(12, 10);
            this.trazi.Name = "trazi";
            this.trazi.Size = new System.Drawing.Size(399, 24);
            this.trazi.TabIndex = 79;
            // 
            // _trazi
            // 
            this._trazi.BackgroundImage = global::serviceVehicle.Properties.Resources.icons8_search_48;
            this._trazi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._trazi.Location = new System.Drawing.Point(436, 6);
            this._trazi.Margin = new System.Windows.Forms.Padding(4);
            this._trazi.Name = "_trazi";
            this._trazi.Size = new System.Drawing.Size(32, 32);
            this._trazi.TabIndex = 2;
            this._trazi.Click += new System.EventHandler(this._trazi_Click);
            // 
            // dgGrupe
            // 
            this.dgGrupe.AllowUserToAddRows = false;
            this.dgGrupe.AllowUserToDeleteRows = false;
            this.dgGrupe.AllowUserToOrderColumns = true;
            this.dgGrupe.AllowUserToResizeRows = false;
            this.dgGrupe.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dgGrupe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgGrupe.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgGrupe.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgGrupe.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgGrupe.ColumnHeadersHeight = 28;
            this.dgGrupe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._unID,
            this._Sifra,
            this._Naziv,
            this.Column1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgGrupe.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgGrupe.EnableHeadersVisualStyles = false;
            this.dgGrupe.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgGrupe.GridColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dgGrupe.Location = new System.Drawing.Point(51, 221);
            this.dgGrupe.Margin = new System.Windows.Forms.Padding(4);
            this.dgGrupe.MultiSelect = false;
            this.dgGrupe.Name = "dgGrupe";
            this.dgGrupe.ReadOnly = true;
            this.dgGrupe.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgGrupe.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgGrupe.RowHeadersVisible = false;
            this.dgGrupe.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgGrupe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgGrupe.Size = new System.Drawing.Size(722, 109);
            this.dgGrupe.TabIndex = 20;
            this.dgGrupe.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // _unID
            // 
            this._unID.DataPropertyName = "id";
            this._unID.HeaderText = "_unID";
            this._unID.Name = "_unID";
            this._unID.ReadOnly = true;
            this._unID.Visible = false;
            // 
            // _Sifra
            // 
            this._Sifra.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._Sifra.DataPropertyName = "sifra";
            this._Sifra.HeaderText = "Šifra";
            this._Sifra.Name = "_Sifra";
            this._Sifra.ReadOnly = true;
            // 
            // _Naziv
            // 
            this._Naziv.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._Naziv.DataPropertyName = "naziv_grupe";
            this._Naziv.FillWeight = 300F;
            this._Naziv.HeaderText = "Naziv";
            this._Naziv.Name = "_Naziv";
            this._Naziv.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.DataPropertyName = "lokacija";
            this.Column1.FillWeight = 150F;
            this.Column1.HeaderText = "Lokacija";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // sifra_grupe
            // 
            this.sifra_grupe.Location = new System.Drawing.Point(134, 27);
            this.sifra_grupe.Name = "sifra_grupe";
            this.sifra_grupe.Size = new System.Drawing.Size(203, 24);
            this.sifra_grupe.TabIndex = 0;
            // 
            // naziv
            // 
            this.naziv.Location = new System.Drawing.Point(144, 88);
            this.naziv.Name = "naziv";
            this.naziv.Size = new System.Drawing.Size(399, 24);
            this.naziv.TabIndex = 1;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(51, 156);
            this.metroLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(157, 18);
            this.metroLabel3.TabIndex = 78;
            this.metroLabel3.Text = "Organizaciona jedinica";
            // 
            // ppOrgJed
            // 
            this.ppOrgJed.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ppOrgJed.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ppOrgJed.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ppOrgJed.FormattingEnabled = true;
            this.ppOrgJed.Location = new System.Drawing.Point(54, 187);
            this.ppOrgJed.Margin = new System.Windows.Forms.Padding(4);
            this.ppOrgJed.Name = "ppOrgJed";
            this.ppOrgJed.Size = new System.Drawing.Size(541, 26);
            this.ppOrgJed.TabIndex = 2;
            this.ppOrgJed.SelectedIndexChanged += new System.EventHandler(this.pp_box_SelectedIndexChanged);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(48, 30);
            this.metroLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(79, 18);
            this.metroLabel1.TabIndex = 22;
            this.metroLabel1.Text = "Šifra grupe";
            // 
            // otkazi
            // 
            this.otkazi.Location = new System.Drawing.Point(717, 379);
            this.otkazi.Margin = new System.Windows.Forms.Padding(4);
            this.otkazi.Name = "otkazi";
            this.otkazi.Size = new System.Drawing.Size(112, 32);
            this.otkazi.TabIndex = 5;
            this.otkazi.Text = "Otkaži";
            this.otkazi.Click += new System.EventHandler(this.otkazi_Click);
            // 
            // izmeniSlog
            // 
            this.izmeniSlog.Location = new System.Drawing.Point(36, 379);
            this.izmeniSlog.Margin = new System.Windows.Forms.Padding(4);
            this.izmeniSlog.Name = "izmeniSlog";
            this.izmeniSlog.Size = new System.Drawing.Size(112, 32);
            this.izmeniSlog.TabIndex = 4;
            this.izmeniSlog.Text = "Upiši";
            this.izmeniSlog.Click += new System.EventHandler(this.izmeniSlog_Click);
            // 
            // upisiSlog
            // 
            this.upisiSlog.Location = new System.Drawing.Point(36, 339);
            this.upisiSlog.Margin = new System.Windows.Forms.Padding(4);
            this.upisiSlog.Name = "upisiSlog";
            this.upisiSlog.Size = new System.Drawing.Size(112, 32);
            this.upisiSlog.TabIndex = 3;
            this.upisiSlog.Text = "Upiši";
            this.upisiSlog.Click += new System.EventHandler(this.upisiSlog_Click);
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(51, 91);
            this.metroLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(86, 18);
            this.metroLabel2.TabIndex = 2;
            this.metroLabel2.Text = "Naziv grupe";
            // 
            // endBtn
            // 
            this.endBtn.Location = new System.Drawing.Point(750, 4);
            this.endBtn.Margin = new System.Windows.Forms.Padding(4);
            this.endBtn.Name = "endBtn";
            this.endBtn.Size = new System.Drawing.Size(112, 32);
            this.endBtn.TabIndex = 1;
            this.endBtn.Text = "Zatvori";
            this.endBtn.Click += new System.EventHandler(this.endBtn_Click);
            // 
            // noviArt
            // 
            this.noviArt.Location = new System.Drawing.Point(18, 4);
            this.noviArt.Margin = new System.Windows.Forms.Padding(4);
            this.noviArt.Name = "noviArt";
            this.noviArt.Size = new System.Drawing.Size(112, 32);
            this.noviArt.TabIndex = 0;
            this.noviArt.Text = "Novi";
            this.noviArt.Click += new System.EventHandler(this.noviArt_Click);
            // 
            // myPalette
            // 
            this.myPalette.FormStyles.FormMain.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(250, 250, 252);
            this.myPalette.FormStyles.FormMain.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(250, 250, 252);
            this.myPalette.FormStyles.FormMain.StateCommon.Border.Color1 = System.Drawing.Color.Black;
            this.myPalette.FormStyles.FormMain.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.myPalette.FormStyles.FormMain.StateCommon.Border.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
            this.myPalette.HeaderStyles.HeaderForm.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(250, 250, 252);
            this.myPalette.HeaderStyles.HeaderForm.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(250, 250, 252);
            this.myPalette.HeaderStyles.HeaderForm.StateCommon.ButtonEdgeInset = 12;
            // 
            // arhiva_grupe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 577);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "arhiva_grupe";
            this.Palette = this.myPalette;
            this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Custom;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "eArhiva - Grupe dokumentacije";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgGrupe)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
