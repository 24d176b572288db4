/*
 * Redraws a text receipt journal onto a printed page, and turns a database table of cart rows into
 * invoice items. printInvoice splits the form's journal string into rows and walks it section by
 * section. It finds each section by a marker: the "Артикли" row, rows starting with "-----" or
 * "========", and a row starting with "ОВО НИЈЕ". Each drawn row moves textTop down 15 units, and
 * column positions depend on whether variable.paperSize is 80. A QR code of verificationUrl goes
 * below the last section. invoice_item reads every row of the table named in tabelaKorpe into
 * Invoice.Item objects.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;
using MySql.Data.MySqlClient;
using QRCoder;
using System.Drawing.Imaging;
using Invoice;
using System.Windows;
using MetroFramework;
using System.Media;
using System.Text.RegularExpressions;
using Cyrillic.Convert;
namespace serviceVehicle
{
  public partial class pregled_racuna : KryptonForm
  {
    /// <summary>
    /// PrintPage handler that draws the whole receipt on one page; it never sets HasMorePages. Rows
    /// are read from racunl by fixed offsets from the markers, so the journal must keep exactly
    /// this row order or an index or Substring call throws.
    /// </summary>
    private void printInvoice(object sender, global::System.Drawing.Printing.PrintPageEventArgs ev)
    {
      // Vertical nudge for the QR code: 0 by default, set to -10 only when the "========" row
      // ending the totals block is found.
      int dy = 0;
      // Each element is one journal row; a trailing CRLF gives an empty last element.
      System.String[] racunl = System.Text.RegularExpressions.Regex.Split(journal, "\r\n");
      using System.Drawing.Font normalStandard = new System.Drawing.Font("Courier New", 8);
      using System.Drawing.Font fb = new System.Drawing.Font("Courier New", 10);
      using System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
      
      float width = 0; //Max width for the rectangle
      // A paperSize of 80 gives 275-unit rows; every other value, such as 58, gets the narrower
      // 192-unit layout.
      if (variable.paperSize == 80)
      {
        width = 275;
      }
      else
      {
        width = 192;
      }
      // Every text row is one fontHeight tall, and each row step adds the same 15 to textTop.
      float fontHeight = 15; //Height of font.
      float textLeft = 5;
      float textTop = 40; //Where to put the text
      // THIS IS GOOD PLACE TO PUT LOGO IMAGE
      System.Drawing.Image imgLogo = serviceVehicle.Properties.Resources.logos_black;
      // The logo sits above textTop's starting value of 40, so it never overlaps the first text
      // row.
      if (variable.paperSize == 80)
      {
        ev.Graphics.DrawImage(imgLogo, 42, 5, 200, 35);
      }
      else
      {
        ev.Graphics.DrawImage(imgLogo, 2, 16, 200, 30);
      }
      // The first row is the header. Its "=" padding is removed, then myVar.centeredString is
      // called with paperSize / 2 - 6 and '=' (34 for 80 mm, 23 for 58 mm).
      racunl[0] = racunl[0].Replace("=", "");
      racunl[0] = myVar.centeredString(racunl[0], variable.paperSize / 2 - 6, '=');
      using StringFormat sredina = new StringFormat
      {
        LineAlignment = StringAlignment.Center,
        Alignment = StringAlignment.Center
      };
      RectangleF rect = new RectangleF(textLeft, textTop, width, fontHeight);
      ev.Graphics.DrawString(racunl[0], normalStandard, drawBrush, rect, sredina);
      using StringFormat levaele = new StringFormat
      {
        Alignment = StringAlignment.Near
      };
      using StringFormat desnaele = new StringFormat
      {
        Alignment = StringAlignment.Far
      };
      // Leaves one blank row, because the loop below also adds 15 before it draws each row.
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      string zaPretragu = "Артикли";
      // Rows 1 to indexArtikli - 2 are the header block; row indexArtikli - 1 is the separator
      // drawn after the loop.
      int indexArtikli = myVar.seekEleInArr(racunl, zaPretragu);
      for (int i = 1; i < indexArtikli - 1; i++)
      {
        textTop += 15;
        rect = new RectangleF(textLeft, textTop, width, fontHeight);
        // Columns are split on runs of three spaces, and the empty pieces are dropped, so kolone
        // holds only real columns.
        string[] kolone = System.Text.RegularExpressions.Regex.Split(racunl[i], "   ");
        List<string> appList = new List<string>();//appList
        foreach (string s in kolone)
        {
          if (!string.IsNullOrEmpty(s))
            appList.Add(s);
        }
        kolone = appList.ToArray();
      
        // A line with only one column makes kolone[1] throw. The catch still strips quotes from the
        // first column so the drawing below can use it.
        try
        {
          kolone[0] = kolone[0].Replace("\"", "");
          kolone[1] = kolone[1].Replace("\"", "");
        }
        catch
        {
          kolone[0] = kolone[0].Replace("\"", "");
        }
        
        // The first six rows are drawn left and right only when the second column is longer than
        // one character; otherwise they are centered. Later rows always try left and right, and
        // fall back to centered text when there is no second column.
        if (i <= 6)
        {
          try
          {
            if (kolone[1].Trim().Length > 1)
            {
              ev.Graphics.DrawString(kolone[0].Trim(), normalStandard, drawBrush, rect, levaele);
              ev.Graphics.DrawString(kolone[1].Trim(), normalStandard, drawBrush, rect, desnaele);
            }
            else
            {
              ev.Graphics.DrawString(kolone[0].Trim(), normalStandard, drawBrush, rect, sredina);
            }
          }
          catch
          {
            ev.Graphics.DrawString(kolone[0].Trim(), normalStandard, drawBrush, rect, sredina);
          }
        }
        else
        {
          try
          {
            ev.Graphics.DrawString(kolone[0].Trim(), normalStandard, drawBrush, rect, levaele);
            ev.Graphics.DrawString(kolone[1].Trim(), normalStandard, drawBrush, rect, desnaele);
          }
          catch
          {
            ev.Graphics.DrawString(kolone[0].Trim(), normalStandard, drawBrush, rect, sredina);
          }
        }
      }
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      // The separator above "Артикли" loses its dashes and is padded with '-' in the larger font.
      // The width passed is 42 for 80 mm and 29 for 58 mm.
      racunl[indexArtikli - 1] = racunl[indexArtikli - 1].Replace("-", "");
      if (variable.paperSize == 80)
      {
        ev.Graphics.DrawString(myVar.centeredString(racunl[indexArtikli - 1], variable.paperSize / 2 + 2, '-'), fb, drawBrush, rect, sredina);
      }
      else
      {
        ev.Graphics.DrawString(myVar.centeredString(racunl[indexArtikli - 1], variable.paperSize / 2, '-'), fb, drawBrush, rect, sredina);
      }
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      // The "Артикли" row and the row after it are drawn left-aligned as they stand.
      ev.Graphics.DrawString(racunl[indexArtikli].Trim(), normalStandard, drawBrush, rect, levaele);
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      ev.Graphics.DrawString(racunl[indexArtikli + 1].Trim(), normalStandard, drawBrush, rect, levaele);
      string[] journaList;
      // The third row after "Артикли" holds four column headings split on single spaces. The first
      // is left-aligned. The rest are right-aligned in rects of width 103, 191 and the full width
      // (83, 145 and full on 58 mm), so each heading ends at that x.
      journaList = System.Text.RegularExpressions.Regex.Split(racunl[indexArtikli + 2], " ");
      List<string> appList1 = new List<string>();//appList
      foreach (string s in journaList)
      {
        if (!string.IsNullOrEmpty(s))
          appList1.Add(s);
      }
      journaList = appList1.ToArray();
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      ev.Graphics.DrawString(journaList[0].Trim(), normalStandard, drawBrush, rect, levaele);
      if (variable.paperSize == 80)
      {
        rect = new RectangleF(textLeft, textTop, 103, fontHeight);
        ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, desnaele);
        rect = new RectangleF(textLeft, textTop, 191, fontHeight);
        ev.Graphics.DrawString(journaList[2], normalStandard, drawBrush, rect, desnaele);
      }
      else
      {
        rect = new RectangleF(textLeft, textTop, 83, fontHeight);
        ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, desnaele);
        rect = new RectangleF(textLeft, textTop, 145, fontHeight);
        ev.Graphics.DrawString(journaList[2], normalStandard, drawBrush, rect, desnaele);
      }
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      ev.Graphics.DrawString(journaList[3], normalStandard, drawBrush, rect, desnaele);
      // Starts at 0; if the loop exits at once, the separator read below is racunl[1].
      int lineIndex = 0;
      // Items come in pairs of journal lines: a name line, then a line with quantity, unit price
      // and total. The loop stops at the first line starting with "-----". lineIndex is left on the
      // last quantity line drawn. Every line here must be at least 5 characters long, or Substring
      // throws.
      for (int i = indexArtikli + 3; i < racunl.Count(); i = i + 2)
      {
        if (racunl[i].Substring(0, 5) != "-----")
        {
          textTop += 15;
          rect = new RectangleF(textLeft, textTop, width, fontHeight);
          string rac = racunl[i].Trim();
          // Each item name row is trimmed and gets "/" plus the value myVar.seekJM returns for it.
          rac = rac + "/" + myVar.seekJM(rac);
          ev.Graphics.DrawString(rac, normalStandard, drawBrush, rect, levaele);
          // The quantity row must follow its name row and split on single spaces into three
          // values. On 58 mm the middle value ends at 125 here, against 145 in the heading row.
          journaList = System.Text.RegularExpressions.Regex.Split(racunl[i + 1], " ");
          appList1 = new List<string>();//appList new app list 1
          foreach (string s in journaList)
          {
            if (!string.IsNullOrEmpty(s))
              appList1.Add(s);
          }
          journaList = appList1.ToArray(); //journaList
          textTop += 15;
          if (variable.paperSize == 80)
          {
            rect = new RectangleF(textLeft, textTop, 103, fontHeight);
            ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, desnaele);
            rect = new RectangleF(textLeft, textTop, 191, fontHeight);
            ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, desnaele);
          }
          else
          {
            rect = new RectangleF(textLeft, textTop, 83, fontHeight);
            ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, desnaele);
            rect = new RectangleF(textLeft, textTop, 125, fontHeight);
            ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, desnaele);
          }
          rect = new RectangleF(textLeft, textTop, width, fontHeight);
          ev.Graphics.DrawString(journaList[2], normalStandard, drawBrush, rect, desnaele);
          lineIndex = i + 1;
        }
        else
        {
          break;
        }
      }
      textTop += 15;
      // lineIndex moves from the last item row to the dashed separator that ended the item loop.
      lineIndex += 1;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      // The dashed row that ended the items is centered with '-'; the width passed is paperSize /
      // 2 + 100, which is 140 for 80 mm.
      ev.Graphics.DrawString(myVar.centeredString(racunl[lineIndex], variable.paperSize / 2 + 100, '-'), normalStandard, drawBrush, rect, sredina);
      lineIndex += 1;
      // Totals rows are split on four spaces into a label and a value. Every row up to the
      // "========" row must be at least 8 characters long and have two columns.
      for (int i = lineIndex; i < racunl.Count(); i++)
      {
        if (racunl[i].Substring(0, 8) != "========")
        {
          textTop += 15;
          rect = new RectangleF(textLeft, textTop, width, fontHeight);
          journaList = System.Text.RegularExpressions.Regex.Split(racunl[i], "    ");
          appList1 = new List<string>();//appList
          foreach (string s in journaList)
          {
            if (!string.IsNullOrEmpty(s))
              appList1.Add(s);
          }
          journaList = appList1.ToArray();
          ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, levaele);
          ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, desnaele);
        }
        else
        {
          // If no "========" row is found, lineIndex stays on the first row after the dashed
          // separator and dy stays 0.
          dy = -10;
          lineIndex = i;
          break;
        }
      }
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      // The "========" row is redrawn, centered and padded with '='.
      ev.Graphics.DrawString(myVar.centeredString(racunl[lineIndex], variable.paperSize / 2, '='), normalStandard, drawBrush, rect, sredina);
      lineIndex += 1;
      // Rows up to the next "-----" row are four-column lines split on single spaces, laid out
      // like the item headings. A row whose trimmed text starts with "ОВО НИЈЕ" is instead
      // centered in the larger font with '=' padding. Each trimmed row must be at least 8
      // characters long.
      for (int i = lineIndex; i < racunl.Count(); i++)
      {
        if (racunl[i].Substring(0, 5) != "-----")
        {
          if (racunl[i].Trim().Substring(0, 8) != "ОВО НИЈЕ")
          {
            textTop += 15;
            journaList = System.Text.RegularExpressions.Regex.Split(racunl[i], " ");
            appList1 = new List<string>();//appList
            foreach (string s in journaList)
            {
              if (!string.IsNullOrEmpty(s))
                appList1.Add(s);
            }
            journaList = appList1.ToArray();
            rect = new RectangleF(textLeft, textTop, width, fontHeight);
            ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, levaele);
            if (variable.paperSize == 80)
            {
              rect = new RectangleF(textLeft, textTop, 103, fontHeight);
              ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, desnaele);
              rect = new RectangleF(textLeft, textTop, 191, fontHeight);
              ev.Graphics.DrawString(journaList[2], normalStandard, drawBrush, rect, desnaele);
            }
            else
            {
              rect = new RectangleF(textLeft, textTop, 83, fontHeight);
              ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, desnaele);
              rect = new RectangleF(textLeft, textTop, 145, fontHeight);
              ev.Graphics.DrawString(journaList[2], normalStandard, drawBrush, rect, desnaele);
            }
            rect = new RectangleF(textLeft, textTop, width, fontHeight);
            ev.Graphics.DrawString(journaList[3], normalStandard, drawBrush, rect, desnaele);
          }
          else
          {
            textTop += 15;
            rect = new RectangleF(textLeft, textTop, width, fontHeight);
            ev.Graphics.DrawString(myVar.centeredString(racunl[i], variable.paperSize / 2, '='), fb, drawBrush, rect, sredina);

          }
        }
        else
        {
          // lineIndex is set only on this break. If the loop runs off the end, lineIndex keeps its value
          // from the "========" line.
          lineIndex = i;
          break;
        }
      }
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      // The closing dashed row uses the same '-' centering as the one above the totals. The row
      // after it is split on three spaces into a left and a right column.
      ev.Graphics.DrawString(myVar.centeredString(racunl[lineIndex], variable.paperSize / 2 + 100, '-'), normalStandard, drawBrush, rect, sredina);
      lineIndex += 1;
      journaList = System.Text.RegularExpressions.Regex.Split(racunl[lineIndex], "   ");
      appList1 = new List<string>();//appList
      foreach (string s in journaList)
      {
        if (!string.IsNullOrEmpty(s))
          appList1.Add(s);
      }
      journaList = appList1.ToArray();      
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, levaele);
      ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, desnaele);
      lineIndex += 1;
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      // This row is padded by centeredString but drawn with the left-aligned format.
      ev.Graphics.DrawString(myVar.centeredString(racunl[lineIndex], variable.paperSize / 2, '='), normalStandard, drawBrush, rect, levaele);
      lineIndex += 1;
      // This row is split on four spaces. On 80 mm both parts share one row, and the second is
      // optional. On other sizes each part gets its own row, and a missing second part is skipped
      // without error.
      journaList = System.Text.RegularExpressions.Regex.Split(racunl[lineIndex], "    ");
      appList1 = new List<string>();//appList
      foreach (string s in journaList)
      {
        if (!string.IsNullOrEmpty(s))
          appList1.Add(s);
      }
      journaList = appList1.ToArray();
      if (variable.paperSize == 80)
      {
        textTop += 15;
        rect = new RectangleF(textLeft, textTop, width, fontHeight);
        try
        {
          ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, levaele);
          ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, desnaele);
        }
        catch
        {
          ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, levaele);
        }
      }
      else
      {
        textTop += 15;
        rect = new RectangleF(textLeft, textTop, width, fontHeight);
        ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, levaele);
        try
        {
          textTop += 15;
          rect = new RectangleF(textLeft, textTop, width, fontHeight);
          ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, levaele);
        }
        catch
        { }
      }
      lineIndex += 1;
      //INTEGRISANA PROSEK
      // These rows split on two spaces, unlike the three or four used elsewhere, so values inside
      // them must not hold double spaces.
      journaList = System.Text.RegularExpressions.Regex.Split(racunl[lineIndex], "  ");
      appList1 = new List<string>();//appList
      foreach (string s in journaList)
      {
        if (!string.IsNullOrEmpty(s))
          appList1.Add(s);
      }
      journaList = appList1.ToArray();
      // On 80 mm this row needs both columns. On other sizes they take two rows, which adds to
      // textTop but not to the lineIndex-based QR position.
      if (variable.paperSize == 80)
      {
        textTop += 15;
        rect = new RectangleF(textLeft, textTop, width, fontHeight);
        ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, levaele);
        ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, desnaele);
      }
      else
      {
        textTop += 15;
        rect = new RectangleF(textLeft, textTop, width, fontHeight);
        ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, levaele);
        textTop += 15;
        rect = new RectangleF(textLeft, textTop, width, fontHeight);
        ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, levaele);
      }
      lineIndex += 1;
      //INTEGRISANA PROSEK 2
      journaList = System.Text.RegularExpressions.Regex.Split(racunl[lineIndex], "  ");
      appList1 = new List<string>();//appList
      foreach (string s in journaList)
      {
        if (!string.IsNullOrEmpty(s))
          appList1.Add(s);
      }
      journaList = appList1.ToArray();
      // Same split as the row above, but here the second column is optional on both paper sizes.
      if (variable.paperSize == 80)
      {
        textTop += 15;
        rect = new RectangleF(textLeft, textTop, width, fontHeight);
        ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, levaele);
        try
        {
          ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, desnaele);
        }
        catch
        { }
      }
      else
      {
        textTop += 15;
        rect = new RectangleF(textLeft, textTop, width, fontHeight);
        ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, levaele);
        try
        {
          textTop += 15;
          rect = new RectangleF(textLeft, textTop, width, fontHeight);
          ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, levaele);
        }
        catch
        { }
      }
      lineIndex += 1;
      //SISTEM I NACIN PLACANJA
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      // The payment row is drawn whole, left-aligned, with no splitting.
      ev.Graphics.DrawString(racunl[lineIndex], normalStandard, drawBrush, rect, levaele);
      //QRcode
      QRCodeGenerator qrGenerator = new QRCodeGenerator();
      QRCodeData qrCodeData =   qrGenerator.CreateQrCode(verificationUrl, QRCodeGenerator.ECCLevel.Q);
      QRCode qrCode = new QRCode(qrCodeData);
      Bitmap qrCodeImage = qrCode.GetGraphic(20);
      var qrCodeImageNew = (Bitmap)qrCodeImage.Clone();
      if (variable.paperSize == 80)
      {
        // The QR top is computed from the journal line index, not from textTop: each line counts
        // as 15 units plus a 35 offset, and dy moves it up 10 when the "========" block ending was
        // reached. For example, lineIndex 30 gives (30 + 3) * 15 + 35 - 10 = 520.
        ev.Graphics.DrawImage(qrCodeImageNew, 42, (lineIndex + 3) * 15 + 35 + dy , 200, 200);
        // After the QR code, textTop jumps 210 units to clear the image, and the next journal row
        // loses its '=' and is drawn centered as the footer.
        lineIndex += 1;
        textTop += 30 + 180;
        rect = new RectangleF(textLeft, textTop, width, fontHeight);
        racunl[lineIndex] = racunl[lineIndex].Replace("=", "");
        ev.Graphics.DrawString(myVar.centeredString(racunl[lineIndex], variable.paperSize / 2 - 6, '='), normalStandard, drawBrush, rect, sredina);
      }
      else
      {
        // On 58 mm paper the QR uses 16 units per line and one extra line. For example, lineIndex 30
        // gives (30 + 4) * 16 + 35 - 10 = 569. This has to stay in step with how many rows the 58
        // mm branches above add.
        ev.Graphics.DrawImage(qrCodeImageNew, 4, (lineIndex + 4) * 16 + 35 + dy , 200, 200);
        lineIndex += 1;
        textTop += 30 + 180;
        rect = new RectangleF(textLeft, textTop, width, fontHeight);
        racunl[lineIndex] = racunl[lineIndex].Replace("=", "");
        ev.Graphics.DrawString(myVar.centeredString(racunl[lineIndex], variable.paperSize / 2 - 6, '='), normalStandard, drawBrush, rect, sredina);
      }
    }
    /// <summary>
    /// Reads every row of the table named by tabelaKorpe and builds invoice items from it. The table
    /// name is put straight into the SQL text.
    /// </summary>
    private List<Invoice.Item> invoice_item()
    {
      // Rows are added in the order the reader returns them; an empty table gives an empty list.
      List<Invoice.Item> items = new List<Invoice.Item>();
      using (MySqlConnection con = new MySqlConnection(variable.connStr))
      {
        string sql = $"select * from {tabelaKorpe}";
        con.Open();
        MySqlCommand cmd = new MySqlCommand(sql, con);
        MySqlDataReader reader = cmd.ExecuteReader();
        while (reader.Read())
        {
          string oznaka_stope = reader["oznaka_stope"].ToString();
          // The stored tax-rate label goes through ToSerbianCyrilic before it is used as the item
          // label.
          oznaka_stope = oznaka_stope.ToSerbianCyrilic();
          string naziv_artikla = reader["naziv"].ToString();
          // Names longer than 32 characters are cut to their first 32. For example, a 40-character
          // name keeps characters 0 to 31.
          if (naziv_artikla.Length > 32)
            naziv_artikla = naziv_artikla.Substring(0, 32);
          double kolicina = Math.Round(myVar.toDouble(reader["kolicina"].ToString()), 3);
          // When _production is 1, each item carries the row's converted rate label. Any other
          // value labels every item "A". Price and total are passed on as the reader's string
          // values either way.
          if (variable._production == 1)
          {
            items.Add(new Invoice.Item()
            {
              name = naziv_artikla, quantity = kolicina.ToString(), labels = new[] { oznaka_stope }, unitPrice = reader["cena"].ToString(), totalAmount = reader["ukupno"].ToString()
            });
          }
          else
          {
            items.Add(new Invoice.Item()
            {
              name = naziv_artikla, quantity = kolicina.ToString(), labels = new[] { "A" }, unitPrice = reader["cena"].ToString(), totalAmount = reader["ukupno"].ToString()
            });
          }
        }
        // The reader is closed before the connection, since the connection cannot be closed
        // cleanly while the reader is open; the using block then disposes the connection.
        reader.Close();
        con.Close();
      }
      return items;
    }
  }
}
