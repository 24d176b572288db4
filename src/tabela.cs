using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using ComponentFactory.Krypton.Toolkit;

namespace serviceVehicle
{
    /// <summary>
    /// What the code-table forms of the Tabele menu share: the table's rows in a grid, one labeled
    /// box per column (a combo box where the column refers to another table), Nov / Sačuvaj /
    /// Obriši / Zatvori. Each form names its table, key, columns and its check in its constructor.
    /// </summary>
    public partial class tabela : KryptonForm
    {
        private protected variable myVar = new variable();
        protected const string nepotpuno = "Nisu popunjeni svi parametri za unos podataka. Proverite unete podatke!";
        string imeTabele;
        string kljuc;
        /// <summary>Key of the row being edited; null while a new row is typed.</summary>
        string izabrani;

        class polje
        {
            public string kolona, natpis, izvor;
            public Control kontrola;
            public string[] ids;
        }
        readonly List<polje> polja = new List<polje>();

        public tabela()
        {
            InitializeComponent();
        }

        protected void postavi(string tabela, string naslov, string kljuc)
        {
            imeTabele = tabela;
            this.kljuc = kljuc;
            Text = naslov;
        }

        /// <summary>
        /// Adds a labeled box for the column; with izvor (a query giving id and naziv) a combo box
        /// of its rows. Boxes go five to a column.
        /// </summary>
        protected void dodajPolje(string kolona, string natpis, string izvor = null)
        {
            int i = polja.Count;
            Control c = izvor == null ? new TextBox() : (Control)new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            c.Name = kolona;
            c.Location = new Point(135 + i / 5 * 330, 10 + i % 5 * 32);
            c.Size = new Size(190, 24);
            c.TabIndex = i;
            panelPolja.Controls.Add(new Label { Text = natpis, Location = new Point(12 + i / 5 * 330, 13 + i % 5 * 32), Size = new Size(120, 20) });
            panelPolja.Controls.Add(c);
            polja.Add(new polje { kolona = kolona, natpis = natpis, izvor = izvor, kontrola = c });
        }

        /// <summary>The box's text, or the chosen row's id (null when nothing is chosen).</summary>
        protected string vrednost(string kolona)
        {
            polje p = polja.First(x => x.kolona == kolona);
            if (p.izvor == null) return p.kontrola.Text.Trim();
            int i = ((ComboBox)p.kontrola).SelectedIndex;
            return i >= 0 ? p.ids[i] : null;
        }

        /// <summary>The form's own check before a save: the message to show, or null when all is right.</summary>
        protected virtual string proveri()
        {
            return null;
        }

        protected void prikazi()
        {
            zajednicko.prikazi(grid, "select * from " + imeTabele + " order by " + kljuc);
            izaberi(null);
        }

        /// <summary>Shows the row in the boxes (null: empty boxes for a new row).</summary>
        void izaberi(DataRow red)
        {
            izabrani = red?[kljuc].ToString();
            foreach (polje p in polja)
            {
                string v = red?[p.kolona].ToString() ?? "";
                if (p.izvor == null) p.kontrola.Text = v;
                else p.ids = zajednicko.napuni((ComboBox)p.kontrola, p.izvor, rd => rd["naziv"].ToString(), v);
            }
        }

        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                izaberi(((DataRowView)grid.Rows[e.RowIndex].DataBoundItem).Row);
        }

        private void grid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (polje p in polja)
                if (grid.Columns.Contains(p.kolona)) grid.Columns[p.kolona].HeaderText = p.natpis;
            // No row looks chosen while the boxes wait for a new one.
            grid.ClearSelection();
        }

        private void nov_Click(object sender, EventArgs e)
        {
            grid.ClearSelection();
            izaberi(null);
            if (polja.Count > 0) polja[0].kontrola.Focus();
        }

        private void sacuvaj_Click(object sender, EventArgs e)
        {
            string greska = proveri();
            if (greska == null && polja.Any(p => p.izvor != null && vrednost(p.kolona) == null))
                greska = nepotpuno;
            if (greska != null)
            {
                MessageBox.Show(greska, "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (DialogResult.Yes != MessageBox.Show("Da li se odobrava upis?", "Service 2024", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            string kolone = string.Join(", ", polja.Select(p => p.kolona));
            string sql = izabrani == null
                ? "insert into " + imeTabele + " (" + kolone + ") values (" + string.Join(", ", polja.Select(p => "@" + p.kolona)) + ")"
                : "update " + imeTabele + " set " + string.Join(", ", polja.Select(p => p.kolona + " = @" + p.kolona)) + " where " + kljuc + " = @_kljuc";
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                try
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(sql, conn);
                    DataTable redovi = (DataTable)grid.DataSource;
                    foreach (polje p in polja)
                    {
                        // A number column takes what is typed as variable.toDouble reads it ("," or ".").
                        TypeCode tip = Type.GetTypeCode(redovi.Columns[p.kolona].DataType);
                        cmd.Parameters.AddWithValue("@" + p.kolona, tip >= TypeCode.SByte && tip <= TypeCode.Decimal ? (object)myVar.toDouble(vrednost(p.kolona)) : vrednost(p.kolona));
                    }
                    cmd.Parameters.AddWithValue("@_kljuc", izabrani);
                    cmd.ExecuteNonQuery();
                    MessageBox.Show("Uspešno upisan slog.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    prikazi();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                conn.Close();
            }
        }

        private void obrisi_Click(object sender, EventArgs e)
        {
            if (izabrani == null)
            {
                MessageBox.Show("Niste izabrali slog. Brisanje otkazano.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (DialogResult.Yes != MessageBox.Show("Da li ste sigurni da želite da obrišete izabrani slog?", "Service 2024", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("delete from " + imeTabele + " where " + kljuc + " = @id", conn);
                cmd.Parameters.AddWithValue("@id", izabrani);
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            MessageBox.Show("Slog uspešno obrisan.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            prikazi();
        }

        private void zatvori_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
