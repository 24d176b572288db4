using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace serviceVehicle
{
    /// <summary>
    /// What the document forms share: a grid filled from a query, and a combo box filled from a
    /// query with the ids in a parallel array.
    /// </summary>
    static class zajednicko
    {
        /// <summary>Fills the grid with the rows of the query; parametri are name, value pairs.</summary>
        public static void prikazi(DataGridView grid, string sql, params object[] parametri)
        {
            grid.DataSource = redovi(sql, parametri);
        }

        /// <summary>The rows of the query; parametri are name, value pairs.</summary>
        public static DataTable redovi(string sql, params object[] parametri)
        {
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                for (int i = 0; i + 1 < parametri.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)parametri[i], parametri[i + 1]);
                DataTable tabela = new DataTable();
                new MySqlDataAdapter(cmd).Fill(tabela);
                conn.Close();
                return tabela;
            }
        }

        /// <summary>The values of the query's first column, as text; parametri are name, value pairs.</summary>
        public static System.Collections.Generic.List<string> idovi(string sql, params object[] parametri)
        {
            var ids = new System.Collections.Generic.List<string>();
            foreach (DataRow red in redovi(sql, parametri).Rows)
                ids.Add(red[0].ToString());
            return ids;
        }

        /// <summary>The sum of a numeric column over the grid's rows (0 for an empty grid).</summary>
        public static double zbir(DataGridView grid, string kolona)
        {
            double suma = 0;
            foreach (DataGridViewRow red in grid.Rows)
                suma += Convert.ToDouble(red.Cells[kolona].Value);
            return suma;
        }

        /// <summary>
        /// Fills the combo box with naziv(row) for each row of the query and returns the rows' ids
        /// in the same order; the row whose id is izabraniId is selected.
        /// </summary>
        public static string[] napuni(ComboBox box, string sql, Func<IDataRecord, string> naziv, string izabraniId, params object[] parametri)
        {
            box.Items.Clear();
            box.ResetText();
            var ids = new System.Collections.Generic.List<string>();
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                for (int i = 0; i + 1 < parametri.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)parametri[i], parametri[i + 1]);
                MySqlDataReader rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    string id = rd["id"].ToString();
                    ids.Add(id);
                    box.Items.Add(naziv(rd));
                    if (id == izabraniId) box.SelectedIndex = box.Items.Count - 1;
                }
                rd.Close();
                conn.Close();
            }
            return ids.ToArray();
        }
    }
}
