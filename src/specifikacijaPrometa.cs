/*
 * Shows turnover between two chosen dates in a Windows Forms dialog, read from st_racuni_view over
 * MySQL and split into goods (roba = 'Y') and services (every other roba value, including NULL).
 * The constructor formats both date pickers as dd.MM.yyyy, and both click handlers rely on that
 * format when they read the pickers' Text. One handler builds a single total for the period from
 * three grouped queries. The other asks for one row per _datum and keeps a running total for the
 * period. Both write plain text into the read-only result box and show any exception in a message
 * box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using serviceVehicle.Properties;
using System.Diagnostics.Eventing.Reader;
using ComponentFactory.Krypton.Toolkit;
using MySql.Data.MySqlClient;

namespace serviceVehicle
{
    public class specifikacijaPrometa : KryptonForm
    {
        variable myVar = new variable();

        System.Windows.Forms.Label metroLabel1;
        System.Windows.Forms.Label metroLabel2;
        System.Windows.Forms.Button ok;
        System.Windows.Forms.Button metroButton2;
        /// <summary>
        /// Read-only multiline box that holds the report; each run replaces its text.
        /// </summary>
        MetroFramework.Controls.MetroTextBox result;
        private ComponentFactory.Krypton.Toolkit.KryptonPalette myPalette;
        private System.Windows.Forms.DateTimePicker dateFrom;
        private System.Windows.Forms.DateTimePicker dateTo;
        private System.Windows.Forms.Button uradi_po_danima;
        private System.ComponentModel.IContainer components = null;

        public specifikacijaPrometa()
        {
            // InitializeComponent must run first, because the lines below set properties on the
            // pickers it creates.
            InitializeComponent();
            myVar.getDBParam();

            // Changing this format breaks both handlers: ok_Click cuts the Text at fixed positions
            // and uradi_po_danima_Click parses it with exactly "dd.MM.yyyy".
            dateFrom.CustomFormat = "dd.MM.yyyy";
            dateFrom.Format = DateTimePickerFormat.Custom;

            dateTo.CustomFormat = "dd.MM.yyyy";
            dateTo.Format = DateTimePickerFormat.Custom;

        }

        private void metroButton2_Click(object sender, EventArgs e)
        {
            // Cancel disposes the form directly, with nothing read or saved.
            this.Dispose();
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // Each click opens its own connection, and the using block closes it even when the
            // catch shows an error.
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                try
                {
                    var culture = new System.Globalization.CultureInfo("sr-Latn-RS");
                    conn.Open();

                    String dOd = dateFrom.Text;
                    String dDo = dateTo.Text;

                    // Characters 6–9 (year), 3–4 (month) and 0–1 (day) are joined into a yyyyMMdd
                    // string, so the range test compares it with _datum in calendar order; text in
                    // any other layout throws here and lands in the catch.
                    String dOdInt = dOd.Substring(6, 4) + dOd.Substring(3, 2) + dOd.Substring(0, 2);
                    String dDoInt = dDo.Substring(6, 4) + dDo.Substring(3, 2) + dDo.Substring(0, 2);

                    // First pass: net sales (transactionType 0) of invoiceType 0, one summed row
                    // per roba value.
                    String getMySQL = "select sum(ukupno) as ukupno, roba from st_racuni_view where transactionType = 0 and invoiceType = 0 and _datum >= @odD and _datum <= @doD GROUP BY roba";
                    MySqlCommand com = new MySqlCommand(getMySQL, conn);
                    com.Parameters.AddWithValue("@odD", dOdInt);
                    com.Parameters.AddWithValue("@doD", dDoInt);
                    MySqlDataReader dr = com.ExecuteReader();

                    double ukupnoRoba = 0.0;
                    double ukupnoUsluga = 0;

                    while (dr.Read())
                    {
                        // Goods come back as one row; every other roba value (and NULL) is a
                        // group of its own, so the services add up. A total without sales stays 0.
                        if (dr["roba"].ToString() == "Y") { ukupnoRoba = (myVar.toDouble(dr["ukupno"].ToString())); } else { ukupnoUsluga = ukupnoUsluga + (myVar.toDouble(dr["ukupno"].ToString())); }
                    }

                    dr.Close();

                    // Second pass subtracts every transactionType 1 row in the range from the
                    // matching total.
                    getMySQL = "select sum(ukupno) as ukupno, roba from st_racuni_view where transactionType = 1 and invoiceType = 0 and _datum >= @odD and _datum <= @doD GROUP BY roba";
                    com = new MySqlCommand(getMySQL, conn);
                    com.Parameters.AddWithValue("@odD", dOdInt);
                    com.Parameters.AddWithValue("@doD", dDoInt);
                    dr = com.ExecuteReader();

                    while (dr.Read()) { if (dr["roba"].ToString() == "Y") { ukupnoRoba = ukupnoRoba - (myVar.toDouble(dr["ukupno"].ToString())); } else { ukupnoUsluga = ukupnoUsluga - (myVar.toDouble(dr["ukupno"].ToString())); } }

                    dr.Close();

                    // Third pass adds back the transactionType 1 rows that have an InvoiceID, so
                    // only those with a NULL InvoiceID stay subtracted. Example for goods: 1000
                    // sold, 300 of type 1 of which 100 carry an InvoiceID gives 1000 − 300 + 100 =
                    // 800.
                    getMySQL = "select sum(ukupno) as ukupno, roba from st_racuni_view where transactionType = 1 and invoiceType = 0 and _datum >= @odD and _datum <= @doD and InvoiceID is not null GROUP BY roba";
                    com = new MySqlCommand(getMySQL, conn);
                    com.Parameters.AddWithValue("@odD", dOdInt);
                    com.Parameters.AddWithValue("@doD", dDoInt);
                    dr = com.ExecuteReader();

                    while (dr.Read()) { if (dr["roba"].ToString() == "Y") { ukupnoRoba = ukupnoRoba + (myVar.toDouble(dr["ukupno"].ToString())); } else { ukupnoUsluga = ukupnoUsluga + (myVar.toDouble(dr["ukupno"].ToString())); } }

                    dr.Close();

                    // The first line replaces any earlier report; the next lines append to it.
                    result.Text = "Promet za izabrani period je\r\n";

                    result.Text += "Roba: " + string.Format(culture, "{0:C}", (ukupnoRoba.ToString("N2"))) + "\r\n";
                    result.Text += "Usluga: " + string.Format(culture, "{0:C}", (ukupnoUsluga.ToString("N2"))) + "\r\n";
                    // Ukupno is the goods total plus the services total, each already net of the
                    // type 1 rows.
                    result.Text += "\r\nUkupno: " + string.Format(culture, "{0:C}", ((ukupnoUsluga + ukupnoRoba).ToString("N2"))) + "\r\n";
                }
                catch (Exception ex)
                {
                    // Covers a bad date string, a failed connection or a failed query; the result
                    // box then keeps whatever it showed before.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void uradi_po_danima_Click(object sender, EventArgs e)
        {
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                try
                {
                    var culture = new System.Globalization.CultureInfo("sr-Latn-RS");
                    conn.Open();

                    // ParseExact throws if the picker text is not exactly dd.MM.yyyy, and the
                    // catch below shows that error.
                    var dtOd = DateTime.ParseExact(dateFrom.Text, "dd.MM.yyyy", culture);
                    var dtDo = DateTime.ParseExact(dateTo.Text, "dd.MM.yyyy", culture);

                    // Here the bounds are sent as int yyyyMMdd values, not the strings ok_Click
                    // uses.
                    int dOdInt = int.Parse(dtOd.ToString("yyyyMMdd"));
                    int dDoInt = int.Parse(dtDo.ToString("yyyyMMdd"));

                    // One pass does what ok_Click does in three. Type 0 rows add, type 1 rows with
                    // a NULL InvoiceID subtract, and all other rows add 0. NULL roba is tested
                    // explicitly because roba <> 'Y' alone is not true for NULL. Days with no
                    // invoiceType 0 rows produce no row at all.
                    string query = @"
            SELECT 
                _datum,
                SUM(CASE 
                        WHEN roba = 'Y' AND transactionType = 0 THEN ukupno
                        WHEN roba = 'Y' AND transactionType = 1 and InvoiceID is null THEN -ukupno
                        ELSE 0
                    END) AS roba_ukupno,
                SUM(CASE 
                        WHEN (roba <> 'Y' OR roba IS NULL) AND transactionType = 0 THEN ukupno
                        WHEN (roba <> 'Y' OR roba IS NULL) AND transactionType = 1 and InvoiceID is null THEN -ukupno
                        ELSE 0
                    END) AS usluga_ukupno
            FROM st_racuni_view
            WHERE invoiceType = 0
              AND _datum >= @odD
              AND _datum <= @doD
            GROUP BY _datum
            ORDER BY _datum";



                    using (var cmd = new MySqlCommand(query, conn))
                    {
                        cmd.Parameters.AddWithValue("@odD", dOdInt);
                        cmd.Parameters.AddWithValue("@doD", dDoInt);

                        using (var reader = cmd.ExecuteReader())
                        {
                            var sb = new System.Text.StringBuilder();
                            double ukupnoRoba = 0;
                            double ukupnoUsluga = 0;

                            sb.AppendLine("Promet po danima za izabrani period");
                            sb.AppendLine("");

                            while (reader.Read())
                            {
                                var datumStr = reader["_datum"].ToString();
                                // _datum must read back as exactly yyyyMMdd; any other text throws
                                // and stops the whole report.
                                DateTime datum = DateTime.ParseExact(datumStr, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);

                                // A day whose ukupno values are all NULL sums to DBNull and is
                                // counted as 0.
                                double robaReal = reader["roba_ukupno"] != DBNull.Value ? Convert.ToDouble(reader["roba_ukupno"]) : 0;
                                double uslugaReal = reader["usluga_ukupno"] != DBNull.Value ? Convert.ToDouble(reader["usluga_ukupno"]) : 0;

                                // Running totals for the period footer; they equal the sum of the
                                // daily lines printed above.
                                ukupnoRoba += robaReal;
                                ukupnoUsluga += uslugaReal;

                                sb.AppendLine(string.Format("Datum: {0:dd.MM.yyyy}", datum));
                                sb.AppendLine("Roba: " + robaReal.ToString("C", culture));
                                sb.AppendLine("Usluga: " + uslugaReal.ToString("C", culture));
                                sb.AppendLine("Ukupno: " + (robaReal + uslugaReal).ToString("C", culture));
                                sb.AppendLine("");
                            }

                            sb.AppendLine("Ukupno za ceo period:");
                            
                            sb.AppendLine("Roba: " + ukupnoRoba.ToString("C", culture));
                            sb.AppendLine("Usluga: " + ukupnoUsluga.ToString("C", culture));
                            sb.AppendLine("Ukupno: " + (ukupnoRoba + ukupnoUsluga).ToString("C", culture));

                            // The text is assigned only after the reader finishes, so a failure
                            // partway leaves the previous report on screen.
                            result.Text = sb.ToString();
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the Krypton palette created with it in InitializeComponent, so
            // disposing it releases the palette together with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls, hooks the three buttons to their handlers, and applies
        /// myPalette to the form.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(specifikacijaPrometa));
            this.metroLabel1 = new System.Windows.Forms.Label();
            this.metroLabel2 = new System.Windows.Forms.Label();
            this.ok = new System.Windows.Forms.Button();
            this.metroButton2 = new System.Windows.Forms.Button();
            this.result = new MetroFramework.Controls.MetroTextBox();
            this.myPalette = new ComponentFactory.Krypton.Toolkit.KryptonPalette(this.components);
            this.dateFrom = new System.Windows.Forms.DateTimePicker();
            this.dateTo = new System.Windows.Forms.DateTimePicker();
            this.uradi_po_danima = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(18, 54);
            this.metroLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(81, 18);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "Od datuma";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(18, 120);
            this.metroLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(81, 18);
            this.metroLabel2.TabIndex = 3;
            this.metroLabel2.Text = "Do datuma";
            // 
            // ok
            // 
            this.ok.Location = new System.Drawing.Point(18, 187);
            this.ok.Margin = new System.Windows.Forms.Padding(4);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(112, 32);
            this.ok.TabIndex = 4;
            this.ok.Text = "Uradi";
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // metroButton2
            // 
            this.metroButton2.Location = new System.Drawing.Point(222, 187);
            this.metroButton2.Margin = new System.Windows.Forms.Padding(4);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(112, 32);
            this.metroButton2.TabIndex = 5;
            this.metroButton2.Text = "Odustani";
            this.metroButton2.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // result
            // 
            this.result.CustomButton.Image = null;
            this.result.CustomButton.Location = new System.Drawing.Point(76, 2);
            this.result.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.result.CustomButton.Name = "";
            this.result.CustomButton.Size = new System.Drawing.Size(237, 237);
            this.result.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.result.CustomButton.TabIndex = 1;
            this.result.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.result.CustomButton.UseSelectable = true;
            this.result.CustomButton.Visible = false;
            this.result.FontWeight = MetroFramework.MetroTextBoxWeight.Bold;
            this.result.Lines = new string[0];
            this.result.Location = new System.Drawing.Point(18, 289);
            this.result.Margin = new System.Windows.Forms.Padding(4);
            this.result.MaxLength = 32767;
            this.result.Multiline = true;
            this.result.Name = "result";
            this.result.PasswordChar = '\0';
            this.result.ReadOnly = true;
            this.result.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.result.SelectedText = "";
            this.result.SelectionLength = 0;
            this.result.SelectionStart = 0;
            this.result.ShortcutsEnabled = true;
            this.result.Size = new System.Drawing.Size(316, 242);
            this.result.TabIndex = 6;
            this.result.Theme = MetroFramework.MetroThemeStyle.Light;
            this.result.UseSelectable = true;
            this.result.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.result.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // myPalette
            // 
            this.myPalette.FormStyles.FormMain.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(252)))));
            this.myPalette.FormStyles.FormMain.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(252)))));
            this.myPalette.FormStyles.FormMain.StateCommon.Border.Color1 = System.Drawing.Color.Black;
            this.myPalette.FormStyles.FormMain.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.myPalette.FormStyles.FormMain.StateCommon.Border.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
            this.myPalette.HeaderStyles.HeaderForm.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(252)))));
            this.myPalette.HeaderStyles.HeaderForm.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(252)))));
            this.myPalette.HeaderStyles.HeaderForm.StateCommon.ButtonEdgeInset = 12;
            // 
            // dateFrom
            // 
            this.dateFrom.Location = new System.Drawing.Point(106, 54);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Size = new System.Drawing.Size(172, 24);
            this.dateFrom.TabIndex = 7;
            // 
            // dateTo
            // 
            this.dateTo.Location = new System.Drawing.Point(106, 120);
            this.dateTo.Name = "dateTo";
            this.dateTo.Size = new System.Drawing.Size(172, 24);
            this.dateTo.TabIndex = 8;
            // 
            // uradi_po_danima
            // 
            this.uradi_po_danima.Location = new System.Drawing.Point(21, 227);
            this.uradi_po_danima.Margin = new System.Windows.Forms.Padding(4);
            this.uradi_po_danima.Name = "uradi_po_danima";
            this.uradi_po_danima.Size = new System.Drawing.Size(136, 32);
            this.uradi_po_danima.TabIndex = 9;
            this.uradi_po_danima.Text = "Uradi po danima";
            this.uradi_po_danima.Click += new System.EventHandler(this.uradi_po_danima_Click);
            // 
            // specifikacijaPrometa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(352, 544);
            this.Controls.Add(this.uradi_po_danima);
            this.Controls.Add(this.dateTo);
            this.Controls.Add(this.dateFrom);
            this.Controls.Add(this.result);
            this.Controls.Add(this.metroButton2);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "specifikacijaPrometa";
            this.Palette = this.myPalette;
            this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.SparkleBlue;
            this.Text = "Specifikacija prometa";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
