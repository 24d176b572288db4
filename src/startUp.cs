/*
 * Main MDI window: the constructor builds the designer layout, fixes the window frame, styles the
 * MDI client area, fills the due-obligations grid and sets the title from the executable's file
 * version and variable.firma. Almost every menu handler creates a child form and hands it to
 * CheckMdiChildren, which either shows it inside this window or focuses an open form of the same
 * type. The two fiscal report items only call methods on myVar after a Yes in a confirmation box.
 * The obligations panel is hidden by its close button and shown again, with freshly loaded data,
 * from the Izveštaji menu.
 */
using ComponentFactory.Krypton.Toolkit;
using MySql.Data.MySqlClient;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace serviceVehicle
{
    public partial class startUp : Form
    {
        /// <summary>
        /// Raw Win32 window-style access, used in the constructor to change the native frame after
        /// the handle exists.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", EntryPoint = "GetWindowLong", SetLastError = true)]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Index for the window's basic style word and the style bit for a sizing border; the
        /// constructor clears that bit.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_THICKFRAME = 0x00040000;

        private const int GWL_EXSTYLE = -20;
        private const int WS_EX_CLIENTEDGE = 0x00000200;

        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOZORDER = 0x0004;
        private const uint SWP_NOREDRAW = 0x0008;
        private const uint SWP_NOACTIVATE = 0x0010;
        private const uint SWP_FRAMECHANGED = 0x0020;
        private const uint SWP_SHOWWINDOW = 0x0040;
        private const uint SWP_HIDEWINDOW = 0x0080;
        private const uint SWP_NOCOPYBITS = 0x0100;
        private const uint SWP_NOOWNERZORDER = 0x0200;
        private const uint SWP_NOSENDCHANGING = 0x0400;

        /// <summary>
        /// Instance used for getDBParam, presek_stanja and dnevni_promet, while connStr and firma
        /// are read as static members of the same type.
        /// </summary>
        variable myVar = new variable();

        public startUp()
        {
            // Must run first: every control touched below, including picBox, dataGridView and the
            // MDI client, is created here.
            InitializeComponent();

            // Reads the current style word, clears only the WS_THICKFRAME bit and writes it back,
            // so the other style bits stay as they were; reading this.Handle creates the native
            // window if it does not yet exist.
            SetWindowLong(this.Handle, GWL_STYLE, GetWindowLong(this.Handle, GWL_STYLE) & ~WS_THICKFRAME);

            // Closing this window ends the whole application through Application.Exit, not just
            // this form.
            FormClosing += new FormClosingEventHandler(frm_menu_FormClosing);

            menuStrip1.BackColor = Color.White;

            // Setting IsMdiContainer in the designer adds an MdiClient to Controls; it is found by
            // type and, after the first match, the loop stops.
            foreach (Control ctrl in this.Controls)
            {
                MdiClient mc = ctrl as MdiClient;

                if (mc != null)
                {
                    mc.BackColor = Color.FromArgb(55, 57, 62);
                    mc.Dock = DockStyle.Fill;
                    break;
                }
            }

            // Loads the grid at start-up, so panel1 is visible with current data as soon as the
            // window opens.
            obaveze();

            Assembly assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);

            
            this.BackColor = Color.FromArgb(55, 57, 62);
            this.Text = "Service - ";
            this.Text = this.Text + " ver." + versionInfo.FileVersion + " ";
            this.Text = this.Text + " - " + variable.firma;

            picBox.Dock = DockStyle.Bottom;
            picBox.SizeMode = PictureBoxSizeMode.StretchImage;
            // Subscribed after all setup, so the strip height is set to 3 by the first resize, for
            // example when the maximized window state is applied.
            this.Resize += new System.EventHandler(MainForm_Resize);
        }

        private void MainForm_Resize(object sender, System.EventArgs e)
        {
            // Keeps the bottom strip as wide as the client area and 3 pixels high, which overrides
            // the 2-pixel height set in the designer.
            picBox.Size = new System.Drawing.Size(this.ClientSize.Width, 3);
        }

        private void frm_menu_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Fills dataGridView with open obligations due by ten days from now; runs from the
        /// constructor and again each time the matching menu item is chosen.
        /// </summary>
        private void obaveze()
        {
            // Called before variable.connStr is read on the next line.
            myVar.getDBParam();

            using (MySqlConnection con = new MySqlConnection(variable.connStr))
            {
                con.Open();

                DateTime vDate = DateTime.Now;
                // The cutoff is now plus 10 days, so a row due 3 days ago or 9 days ahead is
                // listed, while one due 12 days ahead is not.
                vDate = vDate.AddDays(10);

                // dd.MM.yyyy matches MySQL's EUR date format, which STR_TO_DATE uses to turn the
                // text back into a date; saldo != 0 keeps only unsettled rows, and the oldest due
                // date comes first.
                string vQuery = string.Format("select * from uplateviewsintetika where datumDospecaObaveze <= STR_TO_DATE('{0}', GET_FORMAT(DATE, 'EUR')) and saldo != 0 order by datumDospecaObaveze", vDate.ToString("dd.MM.yyyy"));

                // Four unbound text columns; their names are assigned right after, and the
                // alignment lookup on "Iznos" depends on that name.
                dataGridView.ColumnCount = 4;

                dataGridView.Columns[0].Name = "Datum dok.";
                dataGridView.Columns[1].Name = "Poslovni partner";
                dataGridView.Columns[2].Name = "Dok. veze";
                dataGridView.Columns[3].Name = "Iznos";

                dataGridView.Columns["Iznos"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dataGridView.BorderStyle = BorderStyle.None;
                dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(238, 239, 249);
                dataGridView.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
                dataGridView.DefaultCellStyle.SelectionBackColor = Color.DarkTurquoise;
                dataGridView.DefaultCellStyle.SelectionForeColor = Color.WhiteSmoke;
                dataGridView.BackgroundColor = Color.White;
                dataGridView.EnableHeadersVisualStyles = false;
                dataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(20, 25, 72);
                dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                // Clears earlier rows so a reload from the menu replaces the list instead of
                // appending to it.
                dataGridView.Rows.Clear();

                MySqlCommand command = new MySqlCommand(vQuery, con);
                MySqlDataReader reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    while(reader.Read())
                    {
                        // The due date is turned into text by the reader and parsed back with the
                        // current culture, then shown again as dd.MM.yyyy.
                        DateTime date = Convert.ToDateTime(reader["datumDospecaObaveze"].ToString());
                        // Cell order must match the four columns defined above; the amount is
                        // shown as the reader's text form of saldo, with no number formatting.
                        string[] row = new string[] { date.ToString("dd.MM.yyyy"), reader["nazivfirme"].ToString(), reader["brDokVeze"].ToString(), reader["saldo"].ToString() };
                        dataGridView.Rows.Add(row);
                    }
                }

                // Reader is closed before the connection; the using block disposes the connection
                // afterwards as well.
                reader.Close();
                con.Close();
            }    
        }

        /// <summary>
        /// Opens at most one child window per form type: if a child of the same type is open it
        /// only gets focus. The new instance passed in is then disposed, never shown.
        /// </summary>
        private void CheckMdiChildren(Form form)
        {
            foreach (Form frm in this.MdiChildren)
            {
                if (frm.GetType() == form.GetType())
                {
                    frm.Focus();
                    form.Dispose();
                    return;
                }
            }

            form.MdiParent = this;
            form.Show();
        }

        /// <summary>
        /// Same pattern as the handlers below: a new form is built on every click, and
        /// CheckMdiChildren decides whether it is shown or thrown away.
        /// </summary>
        private void artikliToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Form frm = new artikli();
            CheckMdiChildren(frm);
        }

        private void grupeArtikalaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Form frm = new grpeArtikala();
            CheckMdiChildren(frm);
        }

        private void magaciniToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = new magacini();
            CheckMdiChildren(frm);
        }

        private void poslovniPartneriToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Form frm = new poslovniPartneri();
            CheckMdiChildren(frm);
        }

        private void poreskeStopeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Form frm = new poreskeStope();
            CheckMdiChildren(frm);
        }

        private void mestaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Form frm = new mesta();
            CheckMdiChildren(frm);
        }

        private void prijemneKalkulacijeToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Form frm = new kalkulacije();
            CheckMdiChildren(frm);
        }

        private void nivelacijeToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Form frm = new nivelacije();
            CheckMdiChildren(frm);
        }

        private void radniNaloziOtpremniceToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Form frm = new rn();
            CheckMdiChildren(frm);
        }

        private void faktureToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Form frm = new fakture();
            CheckMdiChildren(frm);
        }

        private void zbirneFaktureToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Form frm = new zbirneFakture();
            CheckMdiChildren(frm);
        }

        /// <summary>
        /// Nothing happens unless the user answers Yes; the work itself is done by presek_stanja on
        /// myVar.
        /// </summary>
        private void presekStanjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string message = "Da li želite da uradite presek stanja?";
            string title = "Service 2024";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            MessageBoxIcon icon = MessageBoxIcon.Question;
            DialogResult result = MessageBox.Show(message, title, buttons, icon);

            if(result == DialogResult.Yes)
            {
                myVar.presek_stanja();
            }
        }

        /// <summary>
        /// Same confirm-then-run flow as the handler above, calling dnevni_promet instead.
        /// </summary>
        private void dnevniIzveštajToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string message = "Da li želite da uradite dnevni izveštaj?";
            string title = "Service 2024";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            MessageBoxIcon icon = MessageBoxIcon.Question;
            DialogResult result = MessageBox.Show(message, title, buttons, icon);

            if (result == DialogResult.Yes)
            {
                myVar.dnevni_promet();
            }
        }

        private void periodičniIzveštajToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = new periodicni();
            CheckMdiChildren(frm);
        }

        private void specifikacijaPrometaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = new specifikacijaPrometa();
            CheckMdiChildren(frm);
        }

        private void profaktureToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Form frm = new proFakture();
            CheckMdiChildren(frm);
        }

        private void evidencijePlaćanjaToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Form frm = new uplate();
            CheckMdiChildren(frm);
        }

        private void specifikacijaFakturaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = new specFaktura();
            CheckMdiChildren(frm);
        }

        private void karticaArtikalaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = new specifikacijaArtikla();
            CheckMdiChildren(frm);
        }

        private void podešavanjeNalogaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Only hides the obligations panel; the grid keeps its rows until the next reload.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            panel1.Visible = false;
        }

        /// <summary>
        /// Shows the panel again and reloads the data, so the list reflects the current date and
        /// database state.
        /// </summary>
        private void pregledFinasijskiObavezaUOdnosuNaTrenutniDatumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel1.Visible = true;
            obaveze();
        }

        private void evidentiranjePopisaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = new popis();
            CheckMdiChildren(frm);
        }

        /// <summary>
        /// Wired to the Tabele menu item labelled "Države"; it opens drzave.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Form frm = new drzave();
            CheckMdiChildren(frm);
        }

        private void pregledIzdatihFiskalnihIsečakaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = new pregled_racuna();
            CheckMdiChildren(frm);
        }

        /// <summary>
        /// Its parent menu, Elektronska arhiva, is disabled in the designer, so this handler and
        /// the next cannot be reached from the menu as it is set up.
        /// </summary>
        private void grupeDokumentacijeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = new arhiva_grupe();
            CheckMdiChildren(frm);
        }

        private void podgrupeDokumentacijeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = new arhiva_arhiva_pod_grupe();
            CheckMdiChildren(frm);
        }

        /// <summary>
        /// Listed under the Tools menu together with the dnevni - kep item handled at the end of
        /// this class.
        /// </summary>
        private void rekalkulišiKoličineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = new rekalkulisi_kolicina();
            CheckMdiChildren(frm);
        }

        private void knjigaEvidencijePrometaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = new kep();
            CheckMdiChildren(frm);
        }

        private void knjigaOOstvarenomPrometuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = new kpo();
            CheckMdiChildren(frm);
        }

        private void zbirniPregledFinansijskihObavezaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = new obaveze_zbirno();
            CheckMdiChildren(frm);
        }

        private void izvodOtvorenihStavkiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = new ios();
            CheckMdiChildren(frm);
        }

        private void tabelaTroškovaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = new troskovi();
            CheckMdiChildren(frm);
        }

        /// <summary>
        /// Opens dnevni_kep under the same one-per-type rule, separately from the kep form opened
        /// from Knjige prometa.
        /// </summary>
        private void dnevniKepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = new dnevni_kep();
            CheckMdiChildren(frm);
        }
    }
}
