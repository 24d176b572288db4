/*
 * Reads invoice line items from MySQL into Item objects and draws a receipt page from the journal
 * text held by the form, ending with a QR code for verificationUrl. invoice_item loads the rows of
 * zbirne_fakture_rn for the invoice in selectedRow. printInvoice is a PrintPage handler. It walks
 * the CRLF-separated journal in order, splits each line on runs of spaces and places the pieces at
 * fixed left and right positions. Two layouts exist: one for a paperSize of 80 and one for any
 * other value. Sections are found by lines that start with dashes or equals signs. The change
 * amount comes from the form's payment text boxes, and journal and verificationUrl must be set
 * before the page is printed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Net.Http;
using System.Net.Http.Headers;

using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Policy;
using Cyrillic.Convert;


using MySql.Data.MySqlClient;

using Invoice;
using System.CodeDom;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Linq;
using QRCoder;



namespace serviceVehicle
{
    public partial class zbirneFakture: ComponentFactory.Krypton.Toolkit.KryptonForm
    {   
        /// <summary>
        /// Loads the line items of the collective invoice whose id is in selectedRow. It returns an
        /// empty list when no rows match. Each row becomes one Item, with its tax label converted
        /// to Serbian Cyrillic and the unit price paid (ukupnoStavka / kolicina, rounded to 2).
        /// </summary>
        private List<Item> invoice_item()
        {
            List<Item> items = new List<Item>();
            // The using block disposes the connection even if the query or the reader throws, so
            // the explicit Close calls below only matter on the normal path.
            using (MySqlConnection connection = new MySqlConnection(variable.connStr))
            {
                string query = "select * from zbirne_fakture_rn where idFakture = @idFakture";
                
                connection.Open();

                MySqlCommand cmd = new MySqlCommand(query, connection);
                // selectedRow is a form field set outside this method; it is bound as a parameter
                // and is not pasted into the SQL text.
                cmd.Parameters.AddWithValue("@idFakture", selectedRow);
                MySqlDataReader myReader = cmd.ExecuteReader();
                while (myReader.Read())
                {
                    string oznakaStope = myReader["oznaka_stope"].ToString();

                    oznakaStope = oznakaStope.ToSerbianCyrilic();
                    // The quantity is rounded to 3 decimals and later turned into text with the
                    // current culture, so 2.34567 becomes 2.346 and its decimal separator follows
                    // the machine's settings.
                    double kolicina = Math.Round(myVar.toDouble(myReader["kolicina"].ToString()), 3);
                    // The unit price is the stored line total divided by the unrounded quantity,
                    // rounded to 2 places: for example, ukupnoStavka 1000 and kolicina 3 give
                    // 333.33. totalAmount keeps the stored total text as it is, so unitPrice times
                    // quantity need not match it exactly.
                    items.Add(new Item() { name = myReader["naziv"].ToString(), quantity = kolicina.ToString(), labels = new string[] { oznakaStope }, unitPrice = Math.Round(myVar.toDouble(myReader["ukupnoStavka"].ToString()) / myVar.toDouble(myReader["kolicina"].ToString()), 2).ToString(), totalAmount = myReader["ukupnoStavka"].ToString()});
                }

                myReader.Close();
                connection.Close();
            }
            return items;
        }

        /// <summary>
        /// Draws one page by re-laying out the journal lines in a fixed order: the banner, the
        /// header rows, the items, the totals with change, the time rows, the closing rows and then
        /// the QR code. Each section ends at its separator line, and lineIndex carries the position
        /// from one section to the next. The method indexes the split pieces directly, so a journal
        /// that departs from this shape throws an IndexOutOfRangeException.
        /// </summary>
        private void printInvoice(object sender, PrintPageEventArgs ev)
        {
            // yOffSet is set only to -10, when a virman amount is entered and the change row is
            // skipped, and it is added only to the top of the QR image.
            int yOffSet = 0;
           
            // Every index below depends on this exact line order; nothing else in the journal
            // marks where a section starts.
            string[] vs = Regex.Split(journal, "\r\n");

            using System.Drawing.Font noteType = new System.Drawing.Font("Courier New", 8);
            using System.Drawing.Font header = new System.Drawing.Font("Courier New", 10);
            using System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

            float pageWidth = 0;

            // Right-aligned text ends at x plus the rectangle width, so full-width rows end at 280
            // on 80 mm paper and at 197 otherwise.
            if (variable.paperSize == 80)
            {
                pageWidth = 275;
            }
            else
            {
                pageWidth = 192;
            }

            // Each row moves y down by 15 and is drawn into a rectangle 15 high, starting at y =
            // 40 below the logo.
            float stringHeight = 15;
            float x = 5;
            float y = 40;
            int lineIndex = 0;

            // The logo goes to fixed coordinates for each paper size and does not move y.
            Image logos = Properties.Resources.logos;
            if (variable.paperSize == 80)
            {
                ev.Graphics.DrawImage(logos, 42, 5, 200, 35);
            }
            else
            {
                ev.Graphics.DrawImage(logos, 2, 16, 200, 30);
            }

            // The banner loses its '=' signs and is padded back with '=' to paperSize / 2 - 6
            // characters, which is 34 when paperSize is 80 (integer division).
            vs[0] = vs[0].Replace("=", "");
            vs[0] = myVar.centeredString(vs[0], variable.paperSize / 2 - 6, '=');

            using StringFormat printCentered = new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };
            using StringFormat printLeft = new StringFormat() { Alignment = StringAlignment.Near };
            using StringFormat printRight = new StringFormat() { Alignment = StringAlignment.Far };

            RectangleF rect = new RectangleF(x, y, pageWidth, stringHeight);
            ev.Graphics.DrawString(vs[0], noteType, drawBrush, rect, printCentered);

            y += 15;
            rect = new RectangleF(x, y, pageWidth, stringHeight);

            // startTitleFrom is used as the index of the line holding this title. The header rows
            // are the lines after vs[0] and before the separator that sits just above the title.
            string header_title = "Артикли";
            int startTitleFrom = myVar.seekEleInArr(vs, header_title);

            // With the title at index 10, this draws vs[1] through vs[8]; vs[9] is the separator,
            // which is handled after the loop.
            for (int i = 1; i < startTitleFrom - 1; i++)
            {
                y += 15;
                rect = new RectangleF(x, y, pageWidth, stringHeight);
                // Splitting on three spaces and dropping the empty pieces turns a label and a
                // value set apart by a wide gap into two entries.
                string[] headerRowData = Regex.Split(vs[i], "   ");

                List<string> headStrWithData = new List<string>();

                foreach (string eVal in headerRowData)
                {
                    if (!string.IsNullOrEmpty(eVal))
                        headStrWithData.Add(eVal);
                }
                headerRowData = headStrWithData.ToArray();

                // A line with only one piece throws on index 1, and the catch then strips the
                // quotes from the first piece alone.
                try
                {
                    headerRowData[0] = headerRowData[0].Replace("\"", "");
                    headerRowData[1] = headerRowData[1].Replace("\"", "");
                }
                catch
                {
                    headerRowData[0] = headerRowData[0].Replace("\"", "");
                }

                // In the first six header rows, a value of one character or less is not drawn and
                // the label is centered instead. A row with no second piece also ends up centered,
                // through the catch. From row 7 on, any second piece is drawn right-aligned.
                if (i <= 6)
                {
                    try
                    {
                        //Print with right alignment
                        if (headerRowData[1].Trim().Length > 1)
                        {
                            ev.Graphics.DrawString(headerRowData[0].Trim(), noteType, drawBrush, rect, printLeft);
                            ev.Graphics.DrawString(headerRowData[1].Trim(), noteType, drawBrush, rect, printRight);
                        }
                        else {
                            ev.Graphics.DrawString(headerRowData[0].Trim(), noteType, drawBrush, rect, printCentered);
                        }
                    }
                    catch (Exception ex)
                    {
                        ev.Graphics.DrawString(headerRowData[0].Trim(), noteType, drawBrush, rect, printCentered);
                    }
                }
                else
                {
                    try
                    {
                        //Print with right alignment
                        ev.Graphics.DrawString(headerRowData[0].Trim(), noteType, drawBrush, rect, printLeft);
                        ev.Graphics.DrawString(headerRowData[1].Trim(), noteType, drawBrush, rect, printRight);
                    }
                    catch (Exception ex)
                    {
                        ev.Graphics.DrawString(headerRowData[0].Trim(), noteType, drawBrush, rect, printCentered);
                    }
                }
            }

            y += 15;
            rect = new RectangleF(x, y, pageWidth, stringHeight);

            // The separator above the title loses its dashes and is padded with '-' in the
            // 10-point header font. The width is paperSize / 2 + 2, which is 42 on 80 mm, or
            // paperSize / 2 otherwise.
            vs[startTitleFrom - 1] = vs[startTitleFrom - 1].Replace("-", "");
            if (variable.paperSize == 80)
            {
                ev.Graphics.DrawString(myVar.centeredString(vs[startTitleFrom - 1], (variable.paperSize / 2) + 2, '-'), header, drawBrush, rect, printCentered);
            }
            else
            {
                ev.Graphics.DrawString(myVar.centeredString(vs[startTitleFrom - 1], variable.paperSize / 2, '-'), header, drawBrush, rect, printCentered);
            }

            y += 15;
            rect = new RectangleF(x, y, pageWidth, stringHeight);
            // The title line and the line after it are drawn left-aligned as they are, trimmed
            // only.
            ev.Graphics.DrawString(vs[startTitleFrom].Trim(), noteType, drawBrush, rect, printLeft);
            
			y += 15;
            rect = new RectangleF(x, y, pageWidth, stringHeight);
            ev.Graphics.DrawString(vs[startTitleFrom +1].Trim(), noteType, drawBrush, rect, printLeft);


            // The column heading line is split on single spaces and must give at least four words.
            // The first is drawn at the left. The next two are right-aligned in boxes 103 and 191
            // wide on 80 mm, or 83 and 145 otherwise, and the last at the page edge. These right
            // edges are the columns the item figures line up under.
            string[] getDataToRow = Regex.Split(vs[startTitleFrom + 2], " ");
            var listaKolona = new List<string>();
            foreach (string eVal in getDataToRow)
            {
                if (!string.IsNullOrEmpty(eVal))
                    listaKolona.Add(eVal);
            }
            getDataToRow = listaKolona.ToArray();

            y += 15;
            rect = new RectangleF(x, y, pageWidth, stringHeight);
            ev.Graphics.DrawString(getDataToRow[0].Trim(), noteType, drawBrush, rect, printLeft);

            if (variable.paperSize == 80)
            {
                rect = new RectangleF(x, y, 103, stringHeight);
                ev.Graphics.DrawString(getDataToRow[1], noteType, drawBrush, rect, printRight);

                rect = new RectangleF(x, y, 191, stringHeight);
                ev.Graphics.DrawString(getDataToRow[2], noteType, drawBrush, rect, printRight);
            }
            else
            {
                rect = new RectangleF(x, y, 83, stringHeight);
                ev.Graphics.DrawString(getDataToRow[1], noteType, drawBrush, rect, printRight);

                rect = new RectangleF(x, y, 145, stringHeight);
                ev.Graphics.DrawString(getDataToRow[2], noteType, drawBrush, rect, printRight);
            }
            rect = new RectangleF(x, y, pageWidth, stringHeight);
            ev.Graphics.DrawString(getDataToRow[3], noteType, drawBrush, rect, printRight);
            

            // Items come in pairs: vs[i] is the name and vs[i + 1] holds the figures, so i steps
            // by 2 until a name line starts with five dashes. Each line checked must have at least
            // five characters for Substring(0, 5).
            for (int i = startTitleFrom + 3; i < vs.Count(); i += 2)
            {

                if (vs[i].Substring(0, 5) != "-----")
                {
                    y += 15;
                    rect = new RectangleF(x, y, pageWidth, stringHeight);

                    string artikal = vs[i].Trim();
                    // The name is drawn followed by a slash and whatever myVar.seekJM returns for
                    // it.
                    artikal = artikal + "/" + myVar.seekJM(artikal);
                    ev.Graphics.DrawString(artikal, noteType, drawBrush, rect, printLeft);

                    // The figures line splits on single spaces into three values, which are drawn
                    // right-aligned in the same three column positions as the heading words after
                    // the first.
                    getDataToRow = Regex.Split(vs[i + 1], " ");
                     listaKolona = new List<string>();
                    foreach (string eVal in getDataToRow)
                    {
                        if (!string.IsNullOrEmpty(eVal))
                            listaKolona.Add(eVal);
                    }
                    getDataToRow = listaKolona.ToArray();
                    y += 15;

                    if (variable.paperSize == 80)
                    {
                        //print cena
                        rect = new RectangleF(x, y, 103, stringHeight);
                        ev.Graphics.DrawString(getDataToRow[0], noteType, drawBrush, rect, printRight);

                        //print kolina * cena
                        rect = new RectangleF(x, y, 191, stringHeight);
                        ev.Graphics.DrawString(getDataToRow[1], noteType, drawBrush, rect, printRight);
                    }
                    else
                    {
                        //print cena 
                        rect = new RectangleF(x, y, 83, stringHeight);
                        ev.Graphics.DrawString(getDataToRow[0], noteType, drawBrush, rect, printRight);

                        //print kolina * cena
                        rect = new RectangleF(x, y, 125, stringHeight);
                        ev.Graphics.DrawString(getDataToRow[1], noteType, drawBrush, rect, printRight);
                    }

                    rect = new RectangleF(x, y, pageWidth, stringHeight);
                    //print ukupno
                    ev.Graphics.DrawString(getDataToRow[2], noteType, drawBrush, rect, printRight);

                    // lineIndex keeps the figures line of the last item drawn, so the step after
                    // the loop can reach the separator that follows it.
                    lineIndex = i + 1;
                }
                else
                {
                    break;
                }
            }

            //footer's upper line
            y += 15;

            // One past the last figures line is the dashed separator, which is re-centered with a
            // width argument of paperSize / 2 + 100.
            lineIndex++;
            rect = new RectangleF(x, y, pageWidth, stringHeight);
            ev.Graphics.DrawString(myVar.centeredString(vs[lineIndex], variable.paperSize / 2 + 100, '-'), noteType, drawBrush, rect, printCentered);
            lineIndex++;

            // Totals rows run until a line that starts with eight '=' characters. Each row splits
            // on four spaces into a left label and a right-aligned amount, and every line checked
            // needs at least eight characters.
            for (int i = lineIndex; i < vs.Count(); i++)
            {
                if (vs[i].Substring(0, 8) != "========")
                {
                    y += 15;
                    rect = new RectangleF(x, y, pageWidth, stringHeight);
                    getDataToRow = Regex.Split(vs[i], "    ");

                    List<string> dsl = new List<string>();
                    foreach (string eVal in getDataToRow)
                    {
                        if (!string.IsNullOrEmpty(eVal))
                            dsl.Add(eVal);
                    }
                    getDataToRow = dsl.ToArray();
                    ev.Graphics.DrawString(getDataToRow[0], noteType, drawBrush, rect, printLeft);
                    ev.Graphics.DrawString(getDataToRow[1], noteType, drawBrush, rect, printRight);
                }
                else
                {
                    // The payment amounts are read from the form's text boxes when the page is
                    // printed, not from the journal.
                    double sendGotovina = myVar.toDouble(iznos_gotovina.Text);
                    double sendKcard = myVar.toDouble(iznos_kartica.Text);
                    double sendCaak = myVar.toDouble(iznos_cek.Text);
                    double sendVir = myVar.toDouble(iznos_virman.Text);
                    double sendVaucher = myVar.toDouble(iznos_vaucer.Text);
                    double sendMob = myVar.toDouble(iznos_mob.Text);
                    double sendOstalo = myVar.toDouble(_iznosOstalo.Text);

                    // The change row is drawn only when no virman amount is entered. Otherwise no
                    // row is added, and yOffSet moves the QR code up 10 pixels instead.
                    if (sendVir == 0)
                    {
                        y += 15;
                        rect = new RectangleF(x, y, pageWidth, stringHeight);
                        ev.Graphics.DrawString("Повраћај:", noteType, drawBrush, rect, printLeft);
                        double refund = 0;

                        // If saberiNalog or the drawing throws, the empty catch leaves the
                        // "Повраћај:" label on the page without an amount.
                        try
                        {
                           
                            // If no cash, card, cheque, mobile, voucher or other amount was
                            // entered, the cash is treated as equal to saberiNalog(), so the
                            // change comes out as 0.00.
                            if ((sendMob + sendCaak + sendKcard + sendGotovina + sendVaucher + sendOstalo) == 0) sendGotovina = saberiNalog();

                            // Voucher and other amounts are part of the change. For example,
                            // 1000 in cash against a saberiNalog() of 850 prints 150.00.
                            refund = sendGotovina + sendKcard + sendCaak + sendMob + sendVaucher + sendOstalo - saberiNalog();
                            ev.Graphics.DrawString(refund.ToString("N2"), noteType, drawBrush, rect, printRight);
                        }
                        catch
                        {

                        }

                    }
                    else 
                    {
                        yOffSet = -10;
                    }
                    // lineIndex now points at the "========" line, which is redrawn next.
                    lineIndex = i;
                    break;
                }
            }



            y += 15;
            rect = new RectangleF(x, y, pageWidth, stringHeight);
            // The '=' line is padded to paperSize / 2 characters, which is 40 on 80 mm paper.
            ev.Graphics.DrawString(myVar.centeredString(vs[lineIndex], variable.paperSize / 2, '='), noteType, drawBrush, rect, printCentered);
            lineIndex++;

            // Rows up to a line starting with five dashes split on single spaces into four words,
            // placed like the item heading: a left label, two middle columns, then the value at
            // the page edge. When that dashed line is found, lineIndex is set to it.
            for (int i = lineIndex; i < vs.Count(); i++)
            {
                if (vs[i].Substring(0, 5) != "-----")
                {
                    y += 15;
                    getDataToRow = Regex.Split(vs[i], " ");

                    List<string> asl = new List<string>();
                    foreach (string eVal in getDataToRow)
                    {
                        if (!string.IsNullOrEmpty(eVal))
                            asl.Add(eVal);
                    }
                    getDataToRow = asl.ToArray();

                    rect = new RectangleF(x, y, pageWidth, stringHeight);
                    ev.Graphics.DrawString(getDataToRow[0], noteType, drawBrush, rect, printLeft);

                    if (variable.paperSize == 80)
                    {
                        //PFR Time
                        rect = new RectangleF(x, y, 103, stringHeight);
                        ev.Graphics.DrawString(getDataToRow[1], noteType, drawBrush, rect, printRight);

                        //PFR Date
                        rect = new RectangleF(x, y, 191, stringHeight);
                        ev.Graphics.DrawString(getDataToRow[2], noteType, drawBrush, rect, printRight);
                    }
                    else
                    {
                        //PFR Time
                        rect = new RectangleF(x, y, 83, stringHeight);
                        ev.Graphics.DrawString(getDataToRow[1], noteType, drawBrush, rect, printRight);

                        //PFR Date
                        rect = new RectangleF(x, y, 145, stringHeight);
                        ev.Graphics.DrawString(getDataToRow[2], noteType, drawBrush, rect, printRight);

                    }


                    rect = new RectangleF(x, y, pageWidth, stringHeight);
                    //BROJ RACUNA
                    ev.Graphics.DrawString(getDataToRow[3], noteType, drawBrush, rect, printRight);
                }
                else
                {
                    lineIndex = i;
                    break;
                }
            }
            y += 15;

            rect = new RectangleF(x, y, pageWidth, stringHeight);
            // The dashed line is drawn re-centered, and the line after it splits on three spaces
            // into a label and a right-aligned value.
            ev.Graphics.DrawString(myVar.centeredString(vs[lineIndex], variable.paperSize / 2 + 100, '-'), noteType, drawBrush, rect, printCentered);
            lineIndex++;

            getDataToRow = Regex.Split(vs[lineIndex], "   ");

            List<string> asl2 = new List<string>();
            foreach (string eVal in getDataToRow)
            {
                if (!string.IsNullOrEmpty(eVal))
                    asl2.Add(eVal);
            }
            getDataToRow = asl2.ToArray();

            y += 15;
            rect = new RectangleF(x, y, pageWidth, stringHeight);
            ev.Graphics.DrawString(getDataToRow[0], noteType, drawBrush, rect, printLeft);
            ev.Graphics.DrawString(getDataToRow[1], noteType, drawBrush, rect, printRight);

            lineIndex++;

            y += 15;
            rect = new RectangleF(x, y, pageWidth, stringHeight);
            // Unlike the other '=' lines, this one is drawn left-aligned, padded to paperSize / 2.
            ev.Graphics.DrawString(myVar.centeredString(vs[lineIndex], variable.paperSize / 2, '='), noteType, drawBrush, rect, printLeft);
            lineIndex++;
            
            // The next three rows each hold a label and a value. On 80 mm paper both go on one
            // row; elsewhere the value drops to its own left-aligned row, which adds another 15 to
            // y. The first row splits on four spaces and the next two on three.
            getDataToRow = Regex.Split(vs[lineIndex], "    ");

            List<string> asl3 = new List<string>();
            foreach (string eVal in getDataToRow)
            {
                if (!string.IsNullOrEmpty(eVal))
                    asl3.Add(eVal);
            }
            getDataToRow = asl3.ToArray();

            if (variable.paperSize == 80)
            {
                y += 15;
                rect = new RectangleF(x, y, pageWidth, stringHeight);
                ev.Graphics.DrawString(getDataToRow[0], noteType, drawBrush, rect, printLeft);
                ev.Graphics.DrawString(getDataToRow[1], noteType, drawBrush, rect, printRight);
            }
            else
            {
                y += 15;
                rect = new RectangleF(x, y, pageWidth, stringHeight);
                ev.Graphics.DrawString(getDataToRow[0], noteType, drawBrush, rect, printLeft);

                y += 15;
                rect = new RectangleF(x, y, pageWidth, stringHeight);
                ev.Graphics.DrawString(getDataToRow[1], noteType, drawBrush, rect, printLeft);
            }
            lineIndex++;
            getDataToRow = Regex.Split(vs[lineIndex], "   ");

            List<string> asl4 = new List<string>();
            foreach (string eVal in getDataToRow)
            {
                if (!string.IsNullOrEmpty(eVal))
                    asl4.Add(eVal);
            }
            getDataToRow = asl4.ToArray();

            if (variable.paperSize == 80)
            {
                y += 15;
                rect = new RectangleF(x, y, pageWidth, stringHeight);
                ev.Graphics.DrawString(getDataToRow[0], noteType, drawBrush, rect, printLeft);
                ev.Graphics.DrawString(getDataToRow[1], noteType, drawBrush, rect, printRight);
            }
            else
            {
                y += 15;
                rect = new RectangleF(x, y, pageWidth, stringHeight);
                ev.Graphics.DrawString(getDataToRow[0], noteType, drawBrush, rect, printLeft);

                y += 15;
                rect = new RectangleF(x, y, pageWidth, stringHeight);
                ev.Graphics.DrawString(getDataToRow[1], noteType, drawBrush, rect, printLeft);
            }

            lineIndex++;
            getDataToRow = Regex.Split(vs[lineIndex], "   ");

            List<string> asl5 = new List<string>();
            foreach (string eVal in getDataToRow)
            {
                if (!string.IsNullOrEmpty(eVal))
                    asl5.Add(eVal);
            }
            getDataToRow = asl5.ToArray();

            if (variable.paperSize == 80)
            {
                y += 15;
                rect = new RectangleF(x, y, pageWidth, stringHeight);
                ev.Graphics.DrawString(getDataToRow[0], noteType, drawBrush, rect, printLeft);
                ev.Graphics.DrawString(getDataToRow[1], noteType, drawBrush, rect, printRight);
            }
            else
            {
                y += 15;
                rect = new RectangleF(x, y, pageWidth, stringHeight);
                ev.Graphics.DrawString(getDataToRow[0], noteType, drawBrush, rect, printLeft);

                y += 15;
                rect = new RectangleF(x, y, pageWidth, stringHeight);
                ev.Graphics.DrawString(getDataToRow[1], noteType, drawBrush, rect, printLeft);
            }

            lineIndex++;

            y += 15;
            rect = new RectangleF(x, y, pageWidth, stringHeight);
            // This line is drawn exactly as it stands in the journal, without splitting.
            ev.Graphics.DrawString(vs[lineIndex], noteType, drawBrush, rect, printLeft);

            using QRCodeGenerator qrGenerator = new QRCodeGenerator();
            using QRCodeData qrCodeData = qrGenerator.CreateQrCode(verificationUrl, QRCodeGenerator.ECCLevel.Q);
            using QRCode qrCode = new QRCode(qrCodeData);

            using System.Drawing.Bitmap qrCodeImage = qrCode.GetGraphic(20);
            using System.Drawing.Image qrimg = (Bitmap)qrCodeImage.Clone();
            // verificationUrl is encoded at error-correction level Q with 20 pixels per module,
            // and the clone is drawn scaled to 200 by 200.
            if (variable.paperSize == 80)
            {
                // The QR position comes from the line index, not from y. For example, with
                // lineIndex at 40 on 80 mm, the top is (43 * 15) + 35 = 680, plus yOffSet. The
                // 58 mm branch uses a step of 16 and an offset of 4 lines.
                ev.Graphics.DrawImage(qrimg, 42, ((lineIndex + 3) * 15) + 35 + (yOffSet), 200, 200);
                lineIndex++;

                // y jumps by 210 to clear the 200-pixel image before the closing line. That line
                // is the next journal line with its '=' removed and padded to paperSize / 2 - 6.
                y += 210;
                rect = new RectangleF(x, y, pageWidth, stringHeight);
                vs[lineIndex] = vs[lineIndex].Replace("=", "");
                ev.Graphics.DrawString(myVar.centeredString(vs[lineIndex], variable.paperSize / 2 - 6, '='), noteType, drawBrush, rect, printCentered);
            }
            else
            {
                // On other paper the QR code sits at x = 4: with lineIndex at 40, its top is (44 *
                // 16) + 35 = 739, plus yOffSet.
                ev.Graphics.DrawImage(qrimg, 4, ((lineIndex + 4) * 16) + 35 + (yOffSet), 200, 200);
                lineIndex++;

                y += 210;
                rect = new RectangleF(x, y, pageWidth, stringHeight);
                vs[lineIndex] = vs[lineIndex].Replace("=", "");
                ev.Graphics.DrawString(myVar.centeredString(vs[lineIndex], variable.paperSize / 2 - 6, '='), noteType, drawBrush, rect, printCentered);
            }

        }

        /// <summary>
        /// Disposes the designer's components container only when called from Dispose rather than
        /// from a finalizer, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
