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
    private void printInvoice(object sender, global::System.Drawing.Printing.PrintPageEventArgs ev)
    {
      int dy = 0;
      // The preset array is replaced right away by the result of the split. Its length is set only
      // by how many CRLF-separated lines the journal holds.
      System.String[] racunl = new string[9999];
      // The journal must use "\r\n" line endings. A journal with bare "\n" comes out as a single
      // line.
      racunl = System.Text.RegularExpressions.Regex.Split(journal, "\r\n");
      using System.Drawing.Font normalStandard = new System.Drawing.Font("Courier New", 8);
      using System.Drawing.Font fb = new System.Drawing.Font("Courier New", 10);
      using System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
      
      // These widths are in printer units for 80 mm and 58 mm paper. Any paper size other than 80
      // falls into the 58 mm layout.
      float width = 0; //Max width for the rectangle
      if (variable.paperSize == 80)
      {
        width = 275;
      }
      else
      {
        width = 192;
      }
      float fontHeight = 15; //Height of font.
      float textLeft = 5;
      float textTop = 40; //Where to put the text
      int startHeaderLand = 0;//start of header Landord.    1.
      // THIS IS GOOD PLACE TO PUT LOGO IMAGE
      System.Drawing.Image imgLogo = serviceVehicle.Properties.Resources.logos_black;
      if (variable.paperSize == 80)
      {
        ev.Graphics.DrawImage(imgLogo, 42, 5, 200, 35);
      }
      else
      {
        ev.Graphics.DrawImage(imgLogo, 2, 16, 200, 30);
      }
      using StringFormat grileva = new StringFormat(); //leva
      grileva.FormatFlags = StringFormatFlags.DirectionRightToLeft;
      // The first line's own "=" padding is stripped and rebuilt so it fits this paper width:
      // paperSize / 2 - 6 gives 34 for 80 mm and 23 for 58 mm.
      racunl[0] = racunl[0].Replace("=", "");
      racunl[0] = myVar.centeredString(racunl[0], variable.paperSize / 2 - 6, '=');
      using StringFormat sredina = new StringFormat
      {
        LineAlignment = StringAlignment.Center,
        Alignment = StringAlignment.Center
      };
      RectangleF rect = new RectangleF(textLeft, textTop, width, fontHeight);
      ev.Graphics.DrawString(racunl[0], normalStandard, drawBrush, rect, sredina);
      using StringFormat srecEle = new StringFormat
      {
        Alignment = StringAlignment.Near
      };
      using StringFormat desnaele = new StringFormat
      {
        Alignment = StringAlignment.Far
      };
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      string zaPretragu = "Артикли";
      int izlazi = myVar.seekEleInArr(racunl, zaPretragu);
      // Header lines run from index 1 up to two lines before the line holding the "Артикли"
      // marker. The line just before the marker is drawn separately below as a dashed separator.
      // If the marker is not found, this loop and the indexing that follows depend on what
      // seekEleInArr returns.
      for (int i = 1; i < izlazi - 1; i++)
      {
        textTop += 15;
        rect = new RectangleF(textLeft, textTop, width, fontHeight);
        string[] izlaz = System.Text.RegularExpressions.Regex.Split(racunl[i], "   ");
        List<string> appList = new List<string>();//appList
        foreach (string s in izlaz)
        {
          if (!string.IsNullOrEmpty(s))
            appList.Add(s);
        }
        izlaz = appList.ToArray();
      
        // A line with only one column makes izlaz[1] throw. The catch still strips quotes from the
        // first column so the drawing below can use it.
        try
        {
          izlaz[0] = izlaz[0].Replace("\"", "");
          izlaz[1] = izlaz[1].Replace("\"", "");
        }
        catch
        {
          izlaz[0] = izlaz[0].Replace("\"", "");
        }
        
        // The first six header lines are centred when they have no second column, or when that
        // column is a single character. Later lines always try a left/right pair and fall back to
        // centred only when there is no second column.
        if (i <= 6)
        {
          try
          {
            if (izlaz[1].Trim().Length > 1)
            {
              ev.Graphics.DrawString(izlaz[0].Trim(), normalStandard, drawBrush, rect, srecEle);
              ev.Graphics.DrawString(izlaz[1].Trim(), normalStandard, drawBrush, rect, desnaele);
            }
            else
            {
              ev.Graphics.DrawString(izlaz[0].Trim(), normalStandard, drawBrush, rect, sredina);
            }
          }
          catch
          {
            ev.Graphics.DrawString(izlaz[0].Trim(), normalStandard, drawBrush, rect, sredina);
          }
        }
        else
        {
          try
          {
            ev.Graphics.DrawString(izlaz[0].Trim(), normalStandard, drawBrush, rect, srecEle);
            ev.Graphics.DrawString(izlaz[1].Trim(), normalStandard, drawBrush, rect, desnaele);
          }
          catch
          {
            ev.Graphics.DrawString(izlaz[0].Trim(), normalStandard, drawBrush, rect, sredina);
          }
        }
      }
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      racunl[izlazi - 1] = racunl[izlazi - 1].Replace("-", "");
      if (variable.paperSize == 80)
      {
        // The separator before the items uses the larger font fb, so its width is paperSize / 2 +
        // 2 on 80 mm.
        ev.Graphics.DrawString(myVar.centeredString(racunl[izlazi - 1], variable.paperSize / 2 + 2, '-'), fb, drawBrush, rect, sredina);
      }
      else
      {
        ev.Graphics.DrawString(myVar.centeredString(racunl[izlazi - 1], variable.paperSize / 2, '-'), fb, drawBrush, rect, sredina);
      }
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      ev.Graphics.DrawString(racunl[izlazi].Trim(), normalStandard, drawBrush, rect, srecEle);
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      ev.Graphics.DrawString(racunl[izlazi + 1].Trim(), normalStandard, drawBrush, rect, srecEle);
      string[] journaList;
      journaList = System.Text.RegularExpressions.Regex.Split(racunl[izlazi + 2], " ");
      List<string> appList1 = new List<string>();//appList
      foreach (string s in journaList)
      {
        if (!string.IsNullOrEmpty(s))
          appList1.Add(s);
      }
      journaList = appList1.ToArray();
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      ev.Graphics.DrawString(journaList[0].Trim(), normalStandard, drawBrush, rect, srecEle);
      if (variable.paperSize == 80)
      {
        // The right edges at 103 and 191 (80 mm), or 83 and 145 (58 mm), act as fixed column
        // stops. Right-aligned text in narrower rectangles lines up columns inside one full-width
        // row.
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
      int velDug = 0;
      // Items come in pairs of journal lines: a name line, then a line with quantity, unit price
      // and total. The loop stops at the first line starting with "-----". velDug is left on the
      // last quantity line drawn. Every line here must be at least 5 characters long, or Substring
      // throws.
      for (int i = izlazi + 3; i < racunl.Count(); i = i + 2)
      {
        if (racunl[i].Substring(0, 5) != "-----")
        {
          textTop += 15;
          rect = new RectangleF(textLeft, textTop, width, fontHeight);
          string rac = racunl[i].Trim();
          // The item name gets "/" plus whatever seekJM returns for it appended.
          rac = rac + "/" + myVar.seekJM(rac);
          ev.Graphics.DrawString(rac, normalStandard, drawBrush, rect, srecEle);
          journaList = null;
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
            // This 58 mm stop is 125, while the matching header row above uses 145, so the item
            // columns do not line up exactly under the header.
            rect = new RectangleF(textLeft, textTop, 125, fontHeight);
            ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, desnaele);
          }
          rect = new RectangleF(textLeft, textTop, width, fontHeight);
          ev.Graphics.DrawString(journaList[2], normalStandard, drawBrush, rect, desnaele);
          velDug = i + 1;
        }
        else
        {
          break;
        }
      }
      textTop += 15;
      // velDug moves from the last item row to the dashed separator that ended the item loop.
      velDug += 1;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      // With a width of paperSize / 2 + 100 the dashes overflow the rectangle. The drawn line is
      // clipped to the paper width.
      ev.Graphics.DrawString(myVar.centeredString(racunl[velDug], variable.paperSize / 2 + 100, '-'), normalStandard, drawBrush, rect, sredina);
      velDug += 1;
      for (int i = velDug; i < racunl.Count(); i++)
      {
        // Tax summary rows run until a line starting with "========". Each row needs at least 8
        // characters and two columns split on four spaces.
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
          ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, srecEle);
          ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, desnaele);
        }
        else
        {
          // dy is set only when the "========" line was found. It shifts the QR image up by 10.
          dy = -10;
          velDug = i;
          break;
        }
      }
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      ev.Graphics.DrawString(myVar.centeredString(racunl[velDug], variable.paperSize / 2, '='), normalStandard, drawBrush, rect, sredina);
      velDug += 1;
      for (int i = velDug; i < racunl.Count(); i++)
      {
        if (racunl[i].Substring(0, 5) != "-----")
        {
          // A line starting with the "ОВО НИЈЕ" text is drawn centred in the larger font instead
          // of being split into four columns. The check trims first and needs at least 8
          // characters after trimming.
          if (racunl[i].Trim().Substring(0, 8) != "ОВО НИЈЕ")
          {
            textTop += 15;
            journaList = null;
            journaList = System.Text.RegularExpressions.Regex.Split(racunl[i], " ");
            appList1 = new List<string>();//appList
            foreach (string s in journaList)
            {
              if (!string.IsNullOrEmpty(s))
                appList1.Add(s);
            }
            journaList = appList1.ToArray();
            rect = new RectangleF(textLeft, textTop, width, fontHeight);
            ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, srecEle);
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
          // velDug is set only on this break. If the loop runs off the end, velDug keeps its value
          // from the "========" line.
          velDug = i;
          break;
        }
      }
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      ev.Graphics.DrawString(myVar.centeredString(racunl[velDug], variable.paperSize / 2 + 100, '-'), normalStandard, drawBrush, rect, sredina);
      velDug += 1;
      journaList = null;
      journaList = System.Text.RegularExpressions.Regex.Split(racunl[velDug], "   ");
      appList1 = new List<string>();//appList
      foreach (string s in journaList)
      {
        if (!string.IsNullOrEmpty(s))
          appList1.Add(s);
      }
      journaList = appList1.ToArray();      
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, srecEle);
      ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, desnaele);
      velDug += 1;
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      ev.Graphics.DrawString(myVar.centeredString(racunl[velDug], variable.paperSize / 2, '='), normalStandard, drawBrush, rect, srecEle);
      velDug += 1;
      journaList = null;
      journaList = System.Text.RegularExpressions.Regex.Split(racunl[velDug], "    ");
      appList1 = new List<string>();//appList
      foreach (string s in journaList)
      {
        if (!string.IsNullOrEmpty(s))
          appList1.Add(s);
      }
      journaList = appList1.ToArray();
      // On 80 mm paper both columns share one row. On 58 mm the second column goes on its own row,
      // so the 58 mm layout is taller and the QR formula below adds a line for it.
      if (variable.paperSize == 80)
      {
        textTop += 15;
        rect = new RectangleF(textLeft, textTop, width, fontHeight);
        try
        {
          ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, srecEle);
          ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, desnaele);
        }
        catch
        {
          ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, srecEle);
        }
      }
      else
      {
        textTop += 15;
        rect = new RectangleF(textLeft, textTop, width, fontHeight);
        ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, srecEle);
        // The second value is optional here. If it is missing, the index error is swallowed, but
        // textTop has already moved down one row.
        try
        {
          textTop += 15;
          rect = new RectangleF(textLeft, textTop, width, fontHeight);
          ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, srecEle);
        }
        catch
        { }
      }
      velDug += 1;
      //INTEGRISANA PROSEK
      journaList = null;
      // These rows split on two spaces, unlike the three or four used elsewhere, so values inside
      // them must not hold double spaces.
      journaList = System.Text.RegularExpressions.Regex.Split(racunl[velDug], "  ");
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
        ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, srecEle);
        ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, desnaele);
      }
      else
      {
        textTop += 15;
        rect = new RectangleF(textLeft, textTop, width, fontHeight);
        ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, srecEle);
        textTop += 15;
        rect = new RectangleF(textLeft, textTop, width, fontHeight);
        ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, srecEle);
      }
      velDug += 1;
      //INTEGRISANA PROSEK 2
      journaList = null;
      journaList = System.Text.RegularExpressions.Regex.Split(racunl[velDug], "  ");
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
        ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, srecEle);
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
        ev.Graphics.DrawString(journaList[0], normalStandard, drawBrush, rect, srecEle);
        try
        {
          textTop += 15;
          rect = new RectangleF(textLeft, textTop, width, fontHeight);
          ev.Graphics.DrawString(journaList[1], normalStandard, drawBrush, rect, srecEle);
        }
        catch
        { }
      }
      velDug += 1;
      //SISTEM I NACIN PLACANJA
      textTop += 15;
      rect = new RectangleF(textLeft, textTop, width, fontHeight);
      ev.Graphics.DrawString(racunl[velDug], normalStandard, drawBrush, rect, srecEle);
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
        // reached. For example, velDug 30 gives (30 + 3) * 15 + 35 - 10 = 520.
        ev.Graphics.DrawImage(qrCodeImageNew, 42, (velDug + 3) * 15 + 35 + dy , 200, 200);
        velDug += 1;
        // This skips the drawn QR height so the closing line lands below the image. The 210 step
        // is 30 + 180, not the full 200-unit image height.
        textTop += 30 + 180;
        rect = new RectangleF(textLeft, textTop, width, fontHeight);
        racunl[velDug] = racunl[velDug].Replace("=", "");
        ev.Graphics.DrawString(myVar.centeredString(racunl[velDug], variable.paperSize / 2 - 6, '='), normalStandard, drawBrush, rect, sredina);
      }
      else
      {
        // On 58 mm paper the QR uses 16 units per line and one extra line. For example, velDug 30
        // gives (30 + 4) * 16 + 35 - 10 = 569. This has to stay in step with how many rows the 58
        // mm branches above add.
        ev.Graphics.DrawImage(qrCodeImageNew, 4, (velDug + 4) * 16 + 35 + dy , 200, 200);
        velDug += 1;
        textTop += 30 + 180;
        rect = new RectangleF(textLeft, textTop, width, fontHeight);
        racunl[velDug] = racunl[velDug].Replace("=", "");
        ev.Graphics.DrawString(myVar.centeredString(racunl[velDug], variable.paperSize / 2 - 6, '='), normalStandard, drawBrush, rect, sredina);
      }
    }
    /// <summary>
    /// Reads every row of the table named by serverName and builds invoice items from it. The table
    /// name is put straight into the SQL text.
    /// </summary>
    private List<Invoice.Item> invoice_item()
    {
      List<Invoice.Item> items = new List<Invoice.Item>();
      using (MySqlConnection con = new MySqlConnection(variable.connStr))
      {
        string ponovo = $"select * from {serverName}";
        con.Open();
        MySqlCommand dodajPodatke = new MySqlCommand(ponovo, con);
        MySqlDataReader dodaj = dodajPodatke.ExecuteReader();
        while (dodaj.Read())
        {
          string redni_broj = dodaj["oznaka_stope"].ToString();
          // Rate labels are converted to Serbian Cyrillic before they are used as item labels.
          redni_broj = redni_broj.ToSerbianCyrilic();
          string naziv_artikla = dodaj["naziv"].ToString();
          // Names are cut to 32 characters.
          if (naziv_artikla.Length > 32)
            naziv_artikla = naziv_artikla.Substring(0, 32);
          // The quantity is rounded to 3 decimals. Its string form follows the current culture's
          // number format.
          double jedinicna_cena = Math.Round(myVar.toDouble(dodaj["kolicina"].ToString()), 3);
          // Only when _production is 1 is the stored rate label used. Otherwise every item is
          // labelled "A".
          if (variable._production == 1)
          {
            items.Add(new Invoice.Item()
            {
              name = naziv_artikla, quantity = jedinicna_cena.ToString(), labels = new[] { redni_broj }, unitPrice = dodaj["cena"].ToString(), totalAmount = dodaj["ukupno"].ToString()
            });
          }
          else
          {
            items.Add(new Invoice.Item()
            {
              name = naziv_artikla, quantity = jedinicna_cena.ToString(), labels = new[] { "A" }, unitPrice = dodaj["cena"].ToString(), totalAmount = dodaj["ukupno"].ToString()
            });
          }
        }
        // The reader is closed before the connection. The using block disposes the connection even
        // if reading throws, but not the reader.
        dodaj.Close();
        con.Close();
      }
      return items;
    }
  }
}
