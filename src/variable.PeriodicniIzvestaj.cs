/*
 * Draws a periodic sales report for the range _odDatuma to _doDatuma onto a narrow receipt page.
 * The report has a company header, sales by payment method, output VAT per rate, the same two for
 * refunds, net figures (sales minus refunds), net goods and services turnover, and e-invoice
 * turnover and VAT. Each data section opens its own MySqlConnection from connStr and runs
 * parameterised queries against the views. Every printed row moves topMargin down 15 units, and
 * the row's rectangle is rebuilt from it. Totals and arrays filled by earlier sections (Placanja,
 * PlacanjaRef, stope, stopeRefund, ukupnoTax, ukupnoTaxRef and the turnover sums) are reused by
 * the net sections, so the section order must be kept.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using MetroFramework;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using MySql.Data.MySqlClient;
using System.Net.Http;
using Microsoft.Win32;
using Newtonsoft.Json;
using serviceVehicle.Properties;

namespace serviceVehicle
{
    partial class variable
    {
    /// <summary>
    /// Has the PrintPage handler signature and draws the whole report through ev.Graphics in one
    /// call; it never sets ev.HasMorePages, so the report is one page however long it grows. It
    /// reads paperSize, firma, fAdresa, fMesto, _odDatuma, _doDatuma and connStr, and queries the
    /// database each time it runs, so a second print or preview reflects current data.
    /// </summary>
    private void printPeriodicniIzvestaj(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
    {
       
      // A monospaced font gives every character the same width, so the width of the separator rows
      // depends only on their character count.
      Font printFont = new Font("Courier New", 8);
      SolidBrush Brush = new SolidBrush(Color.Black);

      float sirinaReda = 0;

      // The line width is 275 for 80 mm paper and 192 for any other size.
      if (paperSize == 80)
      {
        sirinaReda = 275;
      }
      else
      {
        sirinaReda = 192;
      }

      // Each row moves topMargin down by the same 15 units as its height, so rows do not overlap.
      float visinaReda = 15;
      // The row spans x 5 to 280 on 80 mm paper and x 5 to 197 otherwise.
      float leftMargin = 5;
      // On 80 mm paper the logo covers y 5 to 40, so the first row starts right under it.
      float topMargin = 40;

      // Titles and separators are centered with this format. Label and amount rows use formatLeft
      // and formatRight instead, drawn into the same rectangle so both sit on one line at opposite
      // edges.
      StringFormat StrFormat = new StringFormat();
      StrFormat.LineAlignment = StringAlignment.Center;
      StrFormat.Alignment = StringAlignment.Center;

      Image image = global::serviceVehicle.Properties.Resources.logos_black1;
      if (paperSize == 80)
      {
        // With x 42 and width 200 the logo's center is at 142, which matches the row center 5 +
        // 275 / 2 = 142.5.
        ev.Graphics.DrawImage(image, 42, 5, 200, 35);
      }
      else
      {
        ev.Graphics.DrawImage(image, 2, 16, 200, 30);
      }

      // RectangleF is a value type that copies topMargin when it is built, so it is rebuilt after
      // every topMargin change; reusing an old one would print over the previous row.
      RectangleF printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);

      if (paperSize == 80)
      {
        // For 80 mm paper the width argument is 80 / 2 + 10 = 50; for any other size it is half of
        // paperSize.
        ev.Graphics.DrawString(centeredString("=", ((paperSize / 2) + 10), '='), printFont, Brush, printArea, StrFormat);
      }
      else
      {
        ev.Graphics.DrawString(centeredString("=", (paperSize / 2), '='), printFont, Brush, printArea, StrFormat);
      }

      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString(firma, printFont, Brush, printArea, StrFormat);

      System.Drawing.StringFormat formatLeft = new System.Drawing.StringFormat()
      {
        Alignment = System.Drawing.StringAlignment.Near
      };
      System.Drawing.StringFormat formatRight = new System.Drawing.StringFormat()
      {
        Alignment = System.Drawing.StringAlignment.Far
      };
      topMargin = topMargin + 15;

      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);

      // Trim is called on fAdresa and fMesto, so both must be non-null here or printing stops with
      // an exception.
      ev.Graphics.DrawString(fAdresa.Trim(), printFont, Brush, printArea, StrFormat);

      topMargin = topMargin + 15;

      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString(fMesto.Trim(), printFont, Brush, printArea, StrFormat);

      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      if (paperSize == 80)
      {
        ev.Graphics.DrawString(centeredString("=", ((paperSize / 2) + 10), '='), printFont, Brush, printArea, StrFormat);
      }
      else
      {
        ev.Graphics.DrawString(centeredString("=", (paperSize / 2), '='), printFont, Brush, printArea, StrFormat);
      }

      // The range strings must be at least 8 characters laid out as year (0–3), month (4–5) and
      // day (6–7). Substring throws on shorter input, and the result reads dd.MM.yyyy.
      string fromDate = _odDatuma.Substring(6, 2) + "." + _odDatuma.Substring(4, 2) + "." + _odDatuma.Substring(0, 4);
      string toDate = _doDatuma.Substring(6, 2) + "." + _doDatuma.Substring(4, 2) + "." + _doDatuma.Substring(0, 4);
      string period = string.Format("za period od {0} do {1}", fromDate, toDate);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("PERIODIČNI IZVEŠTAJ", printFont, Brush, printArea, StrFormat);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);

      ev.Graphics.DrawString(period, printFont, Brush, printArea, StrFormat);
      topMargin = topMargin + 15;

      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      // The print time comes from the local clock on a 24-hour format and is the only header row
      // that is left-aligned.
      ev.Graphics.DrawString("Štampano: " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), printFont, Brush, printArea, formatLeft);

      topMargin = topMargin + 15;

      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      if (paperSize == 80)
      {
        ev.Graphics.DrawString(centeredString("=", ((paperSize / 2) + 10), '='), printFont, Brush, printArea, StrFormat);
      }
      else
      {
        ev.Graphics.DrawString(centeredString("=", (paperSize / 2), '='), printFont, Brush, printArea, StrFormat);
      }
      topMargin = topMargin + 15;

      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);

      ev.Graphics.DrawString("Specifikacija prodaje", printFont, Brush, printArea, StrFormat);

      // Index layout shared with PlacanjaRef and the net section: 0 other, 1 cash, 2 card, 3
      // check, 4 wire transfer, 5 voucher, 6 mobile money. The row order below and the subtraction
      // in the net section both depend on this mapping.
      double[] Placanja = new double[7];
      Placanja[0] = 0;
      Placanja[1] = 0;
      Placanja[2] = 0;
      Placanja[3] = 0;
      Placanja[4] = 0;
      Placanja[5] = 0;
      Placanja[6] = 0;

      double ukupnoPrometa = 0;
      double ukupnoPrometaRef = 0;

      // Each section opens its own connection, and the using block disposes it when the section
      // ends.
      using (MySqlConnection con = new MySqlConnection(connStr))
      {

        // With aggregates and no GROUP BY the query returns one row for sales (transactionType 0)
        // of invoice types 0 and 4. Both ends of the date range are inclusive.
        string query = "select sum(_Cash) as _Cash, sum(_Card) as _Card, sum(_Check) as _Check,  sum(_Wire_Transfer) as _Wire_Transfer,  sum(_Mobile_Money) as _Mobile_Money, sum(_Voucher) as _Voucher, sum(_Other) as _Other, _datum from racuni_view   where (invoiceType = 0 or invoiceType = 4) and transactionType = 0 and _datum >= @odDatuma and _datum <= @doDatuma";

        con.Open();
        MySqlCommand cmd = new MySqlCommand(query, con);
        cmd.Parameters.AddWithValue("@odDatuma", _odDatuma);
        cmd.Parameters.AddWithValue("@doDatuma", _doDatuma);
        MySqlDataReader rdr1 = cmd.ExecuteReader();
        // The result of Read is not checked, because the aggregate query always yields one row.
        // When no rows match, the sums come back as NULL.
        rdr1.Read();
        try
        {
          // The total is computed before any single entry. If any of the seven conversions throws,
          // neither the total nor any Placanja entry is assigned, so the printed parts and total
          // stay consistent, at zero.
          ukupnoPrometa = ukupnoPrometa + toDouble(rdr1["_Other"].ToString()) + toDouble(rdr1["_Cash"].ToString()) + toDouble(rdr1["_Card"].ToString()) + toDouble(rdr1["_Check"].ToString()) + toDouble(rdr1["_Wire_Transfer"].ToString()) + toDouble(rdr1["_Voucher"].ToString()) + toDouble(rdr1["_Mobile_Money"].ToString());
          Placanja[0] = toDouble(rdr1["_Other"].ToString());
          Placanja[1] = toDouble(rdr1["_Cash"].ToString());
          Placanja[2] = toDouble(rdr1["_Card"].ToString());
          Placanja[3] = toDouble(rdr1["_Check"].ToString());
          Placanja[4] = toDouble(rdr1["_Wire_Transfer"].ToString());
          Placanja[5] = toDouble(rdr1["_Voucher"].ToString());
          Placanja[6] = toDouble(rdr1["_Mobile_Money"].ToString());
        }
        catch { }
        rdr1.Close();
      }
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Ostali načini plaćanja: ", printFont, Brush, printArea, formatLeft);
      // N2 prints two decimals with the current culture's group and decimal separators,
      // right-aligned against the label on the same row.
      ev.Graphics.DrawString(Placanja[0].ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Gotovinsko plaćanje: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString(Placanja[1].ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Kartica: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString(Placanja[2].ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Ček: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString(Placanja[3].ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Virmansko plaćanje: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString(Placanja[4].ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Vaučera: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString(Placanja[5].ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Mob. transfer: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString(Placanja[6].ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      // The total is the sum of the same seven values, so it matches the rows above up to display
      // rounding.
      ev.Graphics.DrawString("Ukupan promet: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString(ukupnoPrometa.ToString("N2"), printFont, Brush, printArea, formatRight);

      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Specifikacija izlaznog PDV-a", printFont, Brush, printArea, StrFormat);

      // Each row holds label, summed amount and rate as text. Amounts are converted only when a
      // rate is looked up, and 30 rows is the most either array can hold.
      string[,] stope = new string[30, 3]; double ukupnoTax = 0;
      string[,] stopeRefund = new string[30, 3]; double ukupnoTaxRef = 0;
      using (MySqlConnection con = new MySqlConnection(connStr))
      {
        con.Open();
        // Rows are summed per label, and the rate column is taken from the rows of each label's
        // group.
        string query = "select label, sum(amount) as amount, rate, _datum  from tax_view  where  (invoiceType = 0 or invoiceType = 4) and transactionType = 0 and _datum >= @odDatuma and _datum <= @doDatuma GROUP BY label";
        MySqlCommand cmd = new MySqlCommand(query, con);
        cmd.Parameters.AddWithValue("@odDatuma", _odDatuma);
        cmd.Parameters.AddWithValue("@doDatuma", _doDatuma);
        MySqlDataReader rdr1 = cmd.ExecuteReader();
        // counter is the next free row of stope. It only advances after all three cells are
        // written.
        int counter = 0;
        // Once 30 labels are stored, writing a 31st throws at row 30. The catch swallows it and
        // counter stays at 30, so every later label is dropped and its rate prints 0.00.
        while (rdr1.Read())
        {
          try
          {
            stope[counter, 0] = rdr1["label"].ToString();
            stope[counter, 1] = rdr1["amount"].ToString();
            stope[counter, 2] = rdr1["rate"].ToString();
            counter = counter + 1;
          }
          catch { }
        }
        // The reader is closed first because a MySql.Data connection allows only one open reader
        // at a time, and the same connection runs the next query.
        rdr1.Close();

        // The rate table decides what is printed: every configured rate appears in t_name order,
        // even with no sales, and labels missing from it never print.
        query = "select * from poreskestope order by t_name";
        cmd = new MySqlCommand(query, con);
        rdr1 = cmd.ExecuteReader();

        while (rdr1.Read())
        {
          try
          {
            // topMargin moves before anything can throw, so a row whose fields fail to read still
            // takes its 15 units, and the outer catch leaves it partly drawn or blank.
            topMargin = topMargin + 15;
            printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Stopa: " + rdr1["t_name"].ToString() + " - " + rdr1["t_proc"].ToString() + "%", printFont, Brush, printArea, formatLeft);
            double iznos = 0;
            try
            {
              // If the lookup or the conversion throws, for example when the rate had no sales,
              // iznos stays 0 and the rate prints 0.00.
              iznos = toDouble(stope[seek_element(stope, rdr1["t_name"].ToString()), 1]);
            }
            catch { }
            ev.Graphics.DrawString(iznos.ToString("N2"), printFont, Brush, printArea, formatRight);
            // The total covers only the rates printed above, so it can be lower than the sum of
            // all rows in stope.
            ukupnoTax = ukupnoTax + iznos;
          }
          catch { }
        }
        rdr1.Close();
      }
      // This total is reused in the net VAT section at the end.
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Ukupno za stope: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString(ukupnoTax.ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;

      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      if (paperSize == 80)
      {
        ev.Graphics.DrawString(centeredString("=", ((paperSize / 2) + 10), '='), printFont, Brush, printArea, StrFormat);
      }
      else
      {
        ev.Graphics.DrawString(centeredString("=", (paperSize / 2), '='), printFont, Brush, printArea, StrFormat);
      }

      // Same index layout as Placanja, so the net rows can subtract entry by entry.
      double[] PlacanjaRef = new double[7];
      PlacanjaRef[0] = 0;
      PlacanjaRef[1] = 0;
      PlacanjaRef[2] = 0;
      PlacanjaRef[3] = 0;
      PlacanjaRef[4] = 0;
      PlacanjaRef[5] = 0;
      PlacanjaRef[6] = 0;

      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);

      ev.Graphics.DrawString("Specifikacija REFUNDACIJE prodaje", printFont, Brush, printArea, StrFormat);

      using (MySqlConnection con = new MySqlConnection(connStr))
      {

        // This is the sales payment query again with transactionType 1, the rows this report
        // labels as refunds.
        string query = "select sum(_Cash) as _Cash, sum(_Card) as _Card, sum(_Check) as _Check,  sum(_Wire_Transfer) as _Wire_Transfer,  sum(_Mobile_Money) as _Mobile_Money, sum(_Voucher) as _Voucher, sum(_Other) as _Other, _datum from racuni_view   where (invoiceType = 0 or invoiceType = 4) and transactionType = 1 and _datum >= @odDatuma and _datum <= @doDatuma";

        con.Open();
        MySqlCommand cmd = new MySqlCommand(query, con);
        cmd.Parameters.AddWithValue("@odDatuma", _odDatuma);
        cmd.Parameters.AddWithValue("@doDatuma", _doDatuma);
        MySqlDataReader rdr1 = cmd.ExecuteReader();
        rdr1.Read();
        try
        {
          // As with sales, the total is assigned only if all seven conversions succeed.
          ukupnoPrometaRef = ukupnoPrometaRef + toDouble(rdr1["_Other"].ToString()) + toDouble(rdr1["_Cash"].ToString()) + toDouble(rdr1["_Card"].ToString()) + toDouble(rdr1["_Check"].ToString()) + toDouble(rdr1["_Wire_Transfer"].ToString()) + toDouble(rdr1["_Voucher"].ToString()) + toDouble(rdr1["_Mobile_Money"].ToString());
          PlacanjaRef[0] = toDouble(rdr1["_Other"].ToString());
          PlacanjaRef[1] = toDouble(rdr1["_Cash"].ToString());
          PlacanjaRef[2] = toDouble(rdr1["_Card"].ToString());
          PlacanjaRef[3] = toDouble(rdr1["_Check"].ToString());
          PlacanjaRef[4] = toDouble(rdr1["_Wire_Transfer"].ToString());
          PlacanjaRef[5] = toDouble(rdr1["_Voucher"].ToString());
          PlacanjaRef[6] = toDouble(rdr1["_Mobile_Money"].ToString());
        }
        catch { }
        rdr1.Close();
      }
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Ostali načini plaćanja: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString(PlacanjaRef[0].ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Gotovinsko plaćanje: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString(PlacanjaRef[1].ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Kartica: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString(PlacanjaRef[2].ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Ček: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString(PlacanjaRef[3].ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Virmansko plaćanje: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString(PlacanjaRef[4].ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Vaučera: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString(PlacanjaRef[5].ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Mob. transfer: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString(PlacanjaRef[6].ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      // Refund amounts print as the stored sums, without a sign change; the net section does the
      // subtraction.
      ev.Graphics.DrawString("Ukupno refundacije: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString(ukupnoPrometaRef.ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);

      ev.Graphics.DrawString("Specifikacija REFUNDACIJE izlaznog PDV-a", printFont, Brush, printArea, StrFormat);
      using (MySqlConnection con = new MySqlConnection(connStr))
      {
        con.Open();
        // This is the refund counterpart of the sales tax query and fills stopeRefund with the
        // same 30-row limit.
        string query = "select label, sum(amount) as amount, rate, _datum  from tax_view  where  (invoiceType = 0 or invoiceType = 4) and transactionType = 1 and _datum >= @odDatuma and _datum <= @doDatuma GROUP BY label";
        MySqlCommand cmd = new MySqlCommand(query, con);
        cmd.Parameters.AddWithValue("@odDatuma", _odDatuma);
        cmd.Parameters.AddWithValue("@doDatuma", _doDatuma);
        MySqlDataReader rdr1 = cmd.ExecuteReader();
        int counter = 0;
        while (rdr1.Read())
        {
          try
          {
            stopeRefund[counter, 0] = rdr1["label"].ToString();
            stopeRefund[counter, 1] = rdr1["amount"].ToString();
            stopeRefund[counter, 2] = rdr1["rate"].ToString();
            counter = counter + 1;
          }
          catch { }
        }
        rdr1.Close();

        // The same ordered rate list is read again, so the refund rows line up rate by rate with
        // the sales VAT rows.
        query = "select * from poreskestope order by t_name";
        cmd = new MySqlCommand(query, con);
        rdr1 = cmd.ExecuteReader();

        while (rdr1.Read())
        {
          try
          {
            topMargin = topMargin + 15;
            printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Stopa: " + rdr1["t_name"].ToString() + " - " + rdr1["t_proc"].ToString() + "%", printFont, Brush, printArea, formatLeft);
            double iznos = 0;
            try
            {
              // A rate with no refund rows keeps iznos at 0.
              iznos = toDouble(stopeRefund[seek_element(stopeRefund, rdr1["t_name"].ToString()), 1]);
            }
            catch { }
            ev.Graphics.DrawString(iznos.ToString("N2"), printFont, Brush, printArea, formatRight);
            // ukupnoTaxRef is subtracted from ukupnoTax in the net VAT total.
            ukupnoTaxRef = ukupnoTaxRef + iznos;
          }
          catch { }
        }
        rdr1.Close();
      }
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Ukupno refundacija za stope: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString(ukupnoTaxRef.ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;

      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      if (paperSize == 80)
      {
        ev.Graphics.DrawString(centeredString("=", ((paperSize / 2) + 10), '='), printFont, Brush, printArea, StrFormat);
      }
      else
      {
        ev.Graphics.DrawString(centeredString("=", (paperSize / 2), '='), printFont, Brush, printArea, StrFormat);
      }
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      // The net payment rows below use only the arrays and totals already filled and run no query.
      ev.Graphics.DrawString("ZBIRNA SPECIFIKACIJA PRODAJE", printFont, Brush, printArea, StrFormat);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      if (paperSize == 80)
      {
        ev.Graphics.DrawString(centeredString("=", ((paperSize / 2) + 10), '='), printFont, Brush, printArea, StrFormat);
      }
      else
      {
        ev.Graphics.DrawString(centeredString("=", (paperSize / 2), '='), printFont, Brush, printArea, StrFormat);
      }
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Ostali načini plaćanja: ", printFont, Brush, printArea, formatLeft);
      // Each row is sales minus refunds for one index; for example 1,000.00 cash sold and 150.00
      // cash refunded prints 850.00.
      ev.Graphics.DrawString((Placanja[0] - PlacanjaRef[0]).ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Gotovinsko plaćanje: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString((Placanja[1] - PlacanjaRef[1]).ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Kartica: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString((Placanja[2] - PlacanjaRef[2]).ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Ček: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString((Placanja[3] - PlacanjaRef[3]).ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Virmansko plaćanje: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString((Placanja[4] - PlacanjaRef[4]).ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Vaučera: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString((Placanja[5] - PlacanjaRef[5]).ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Mob. transfer: ", printFont, Brush, printArea, formatLeft);
      ev.Graphics.DrawString((Placanja[6] - PlacanjaRef[6]).ToString("N2"), printFont, Brush, printArea, formatRight);
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      ev.Graphics.DrawString("Ukupno: ", printFont, Brush, printArea, formatLeft);
      // ukupnoPrometa minus ukupnoPrometaRef, which equals the sum of the seven net rows above.
      ev.Graphics.DrawString((ukupnoPrometa - ukupnoPrometaRef).ToString("N2"), printFont, Brush, printArea, formatRight);

      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);

      ev.Graphics.DrawString("ZBIRNA SPECIFIKACIJA IZLAZNOG PDV-a", printFont, Brush, printArea, StrFormat);


      double ukupnoRoba = 0;
      double ukupnoUsluga = 0;
      //Izlazni porez
      using (MySqlConnection con = new MySqlConnection(connStr))
      {
        con.Open();
        // The rate table is read a third time so the net VAT rows follow the same order as the two
        // earlier VAT sections.
        string query = "select * from poreskestope order by t_name";
        MySqlCommand cmd = new MySqlCommand(query, con);
        MySqlDataReader rdr1 = cmd.ExecuteReader();

        while (rdr1.Read())
        {
          try
          {
            topMargin = topMargin + 15;
            printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Stopa: " + rdr1["t_name"].ToString() + " - " + rdr1["t_proc"].ToString() + "%", printFont, Brush, printArea, formatLeft);
            double iznos = 0;
            try
            {
              // The net for a rate is sales minus refunds; a side with no row for the rate counts as 0.
              int iProdaja = seek_element(stope, rdr1["t_name"].ToString()), iRefund = seek_element(stopeRefund, rdr1["t_name"].ToString());
              // For example, 200.00 sales VAT and 20.00 refund VAT for a rate prints 180.00. A
              // rate with refunds but no sales prints a negative amount, and one missing from both
              // arrays prints 0.00.
              iznos = (iProdaja < 0 ? 0 : toDouble(stope[iProdaja, 1])) - (iRefund < 0 ? 0 : toDouble(stopeRefund[iRefund, 1]));
            }
            catch { }
            ev.Graphics.DrawString(iznos.ToString("N2"), printFont, Brush, printArea, formatRight);
          }
          catch { }
        }
        rdr1.Close();

        topMargin = topMargin + 15;
        printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
        ev.Graphics.DrawString("Ukupno za stope", printFont, Brush, printArea, formatLeft);
        // This total comes from the two earlier totals, not from the rows just printed.
        ev.Graphics.DrawString((ukupnoTax - ukupnoTaxRef).ToString("N2"), printFont, Brush, printArea, formatRight);


        topMargin = topMargin + 15;
        printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
        if (paperSize == 80)
        {
          ev.Graphics.DrawString(centeredString("=", ((paperSize / 2) + 10), '='), printFont, Brush, printArea, StrFormat);
        }
        else
        {
          ev.Graphics.DrawString(centeredString("=", (paperSize / 2), '='), printFont, Brush, printArea, StrFormat);
        }

        topMargin = topMargin + 15;
        printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);

        ev.Graphics.DrawString("SPECIFIKACIJA ROBE I USLUGE", printFont, Brush, printArea, StrFormat);

        // Sales turnover is grouped by roba, so each distinct roba value comes back as one row.
        query = "select sum(ukupno) as ukupno, roba  from st_racuni_view where (invoiceType = 0 or invoiceType = 4) and transactionType = 0 and _datum >= @odDatuma and _datum <= @doDatuma GROUP BY roba";
        cmd = new MySqlCommand(query, con);
        cmd.Parameters.AddWithValue("@odDatuma", _odDatuma);
        cmd.Parameters.AddWithValue("@doDatuma", _doDatuma);
        rdr1 = cmd.ExecuteReader();
        double pprometa = 0;
        while (rdr1.Read())
        {
          // Only the exact value "Y" counts as goods; every other value, NULL included, counts as
          // services.
          if (rdr1["roba"].ToString() == "Y")
          {
            // The sum is assigned rather than added. If two distinct non-Y groups come back, the
            // one read last is the value kept for services.
            ukupnoRoba = toDouble(rdr1["ukupno"].ToString());
            pprometa = pprometa + ukupnoRoba;
          }
          else
          {
            ukupnoUsluga = toDouble(rdr1["ukupno"].ToString());
            pprometa = pprometa + ukupnoUsluga;
          }
        }
        rdr1.Close();

        // The refund groups are subtracted from the values just set, so this query must run after
        // the sales loop.
        query = "select sum(ukupno) as ukupno, roba  from st_racuni_view where (invoiceType = 0 or invoiceType = 4) and transactionType = 1 and _datum >= @odDatuma and _datum <= @doDatuma GROUP BY roba";
        cmd = new MySqlCommand(query, con);
        cmd.Parameters.AddWithValue("@odDatuma", _odDatuma);
        cmd.Parameters.AddWithValue("@doDatuma", _doDatuma);
        rdr1 = cmd.ExecuteReader();
        while (rdr1.Read())
        {
          if (rdr1["roba"].ToString() == "Y")
          {
            // For example, 500.00 goods sold and 50.00 goods refunded leaves 450.00.
            ukupnoRoba = ukupnoRoba - toDouble(rdr1["ukupno"].ToString());
            pprometa = pprometa - toDouble(rdr1["ukupno"].ToString());
          }
          else
          {
            ukupnoUsluga = ukupnoUsluga - toDouble(rdr1["ukupno"].ToString());
            pprometa = pprometa - toDouble(rdr1["ukupno"].ToString());
          }
        }

        topMargin = topMargin + 15;
        printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
        ev.Graphics.DrawString("Ukupan promet robe: ", printFont, Brush, printArea, formatLeft);
        ev.Graphics.DrawString(ukupnoRoba.ToString("N2"), printFont, Brush, printArea, formatRight);
        topMargin = topMargin + 15;
        printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
        ev.Graphics.DrawString("Ukupan promet usluga: ", printFont, Brush, printArea, formatLeft);
        ev.Graphics.DrawString((ukupnoUsluga).ToString("N2"), printFont, Brush, printArea, formatRight);
        topMargin = topMargin + 15;
        printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
        ev.Graphics.DrawString("Ukupan promet: ", printFont, Brush, printArea, formatLeft);
        // The printed total is net goods plus net services.
        ev.Graphics.DrawString((ukupnoRoba + ukupnoUsluga).ToString("N2"), printFont, Brush, printArea, formatRight);
      }

      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      if (paperSize == 80)
      {
        ev.Graphics.DrawString(centeredString("=", ((paperSize / 2) + 10), '='), printFont, Brush, printArea, StrFormat);
      }
      else
      {
        ev.Graphics.DrawString(centeredString("=", (paperSize / 2), '='), printFont, Brush, printArea, StrFormat);
      }

      // -------- e-Faktura
      double ewTotalRob = 0;
      double ewTotalUsl = 0;
      using (MySqlConnection con = new MySqlConnection(connStr))
      {
        con.Open();
        topMargin = topMargin + 15;
        printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
        // This section runs on a new connection opened just above.
        ev.Graphics.DrawString("PROMET IZDATIH ELEKTRONSKIH FAKTURA", printFont, Brush, printArea, StrFormat);
        // This uses the same date and invoice type filter as the sales and refund queries, and
        // counts the rows that carry an InvoiceID: the receipt an e-invoice was sent from, a sale
        // or the refund made for it.
        string query = "select sum(ukupno) as ukupno, roba  from st_racuni_view where (invoiceType = 0 or invoiceType = 4) and _datum >= @odDatuma and _datum <= @doDatuma and InvoiceID is not null GROUP BY roba";
        MySqlCommand cmd = new MySqlCommand(query, con);
        cmd.Parameters.AddWithValue("@odDatuma", _odDatuma);
        cmd.Parameters.AddWithValue("@doDatuma", _doDatuma);
        MySqlDataReader rdr1 = cmd.ExecuteReader();

        while (rdr1.Read())
        {
          // The same roba split as the turnover section applies, and each group's sum is assigned,
          // so the last group read wins within each side.
          if (rdr1["roba"].ToString() == "Y")
          {
            ewTotalRob = toDouble(rdr1["ukupno"].ToString());
          }
          else
          {
            ewTotalUsl = toDouble(rdr1["ukupno"].ToString());
          }

        }
        rdr1.Close();
        topMargin = topMargin + 15;
        printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
        ev.Graphics.DrawString("Promet robe efakture: ", printFont, Brush, printArea, formatLeft);
        ev.Graphics.DrawString(ewTotalRob.ToString("N2"), printFont, Brush, printArea, formatRight);
        topMargin = topMargin + 15;
        printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
        ev.Graphics.DrawString("Promet usluga efakture: ", printFont, Brush, printArea, formatLeft);
        ev.Graphics.DrawString(ewTotalUsl.ToString("N2"), printFont, Brush, printArea, formatRight);
        topMargin = topMargin + 15;
        printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
        ev.Graphics.DrawString("Ukupan promet efakture: ", printFont, Brush, printArea, formatLeft);
        // This total is the sum of the two e-invoice figures just printed.
        ev.Graphics.DrawString((ewTotalRob + ewTotalUsl).ToString("N2"), printFont, Brush, printArea, formatRight);

        topMargin = topMargin + 15;
        printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
        if (paperSize == 80)
        {
          ev.Graphics.DrawString(centeredString("=", ((paperSize / 2) + 10), '='), printFont, Brush, printArea, StrFormat);
        }
        else
        {
          ev.Graphics.DrawString(centeredString("=", (paperSize / 2), '='), printFont, Brush, printArea, StrFormat);
        }

        topMargin = topMargin + 15;
        printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
        ev.Graphics.DrawString("SPECIFIKACIJA PDV-a ELEKTRONSKIH FAKTURA", printFont, Brush, printArea, StrFormat);
        // Amounts are summed per rate rather than per label, and the label shown comes from the
        // rows of that rate's group.
        query = "select sum(amount) as ukupno, label, rate   from tax_view where (invoiceType = 0 or invoiceType = 4) and _datum >= @odDatuma and _datum <= @doDatuma and InvoiceID is not null GROUP BY rate";
        cmd = new MySqlCommand(query, con);
        cmd.Parameters.AddWithValue("@odDatuma", _odDatuma);
        cmd.Parameters.AddWithValue("@doDatuma", _doDatuma);
        rdr1 = cmd.ExecuteReader();

        // Only rates that appear on e-invoice rows are printed here, with no zero rows and no
        // total line.
        while (rdr1.Read())
        {
          topMargin = topMargin + 15;
          printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
          string lbl = string.Format("Stopa {0} - {1}%:", rdr1["label"].ToString(), rdr1["rate"].ToString());
          ev.Graphics.DrawString(lbl, printFont, Brush, printArea, formatLeft);
          // The sum is read by column position, so ukupno must stay first in the select list.
          double sum = rdr1.GetDouble(0);
          ev.Graphics.DrawString(sum.ToString("N2"), printFont, Brush, printArea, formatRight);
        }

      }
      // This final separator closes the report; nothing is drawn after it.
      topMargin = topMargin + 15;
      printArea = new RectangleF(leftMargin, topMargin, sirinaReda, visinaReda);
      if (paperSize == 80)
      {
        ev.Graphics.DrawString(centeredString("=", ((paperSize / 2) + 10), '='), printFont, Brush, printArea, StrFormat);
      }
      else
      {
        ev.Graphics.DrawString(centeredString("=", (paperSize / 2), '='), printFont, Brush, printArea, StrFormat);
      }


    }
  }
}
