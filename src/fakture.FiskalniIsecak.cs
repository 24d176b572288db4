/*
 * Turns a stored invoice into fiscal data and a printed receipt. One method uses two queries on
 * one connection to check whether the invoice's client row has a non-empty jbkjs value. Another
 * reads the invoice's item rows into Item objects for the fiscal item list. The print handler
 * walks the text held in journal line by line, splits each line into columns and draws them with
 * GDI+. It adds a change row worked out from the form's payment boxes and ends with a QR code
 * built from verificationUrl, so both fields must be set before printing starts.
 */
using ComponentFactory.Krypton.Toolkit;
using Invoice;
using MySql.Data.MySqlClient;
using QRCoder;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using serviceVehicle.Properties;
using System.Drawing;
using System.Text.RegularExpressions;

namespace serviceVehicle
{
    public partial class fakture : KryptonForm
    {
        /// <summary>
        /// Returns 1 when the client linked to invoice id has a non-empty jbkjs column and 0
        /// otherwise. It reads idPP from the fakture row, then looks that value up as the id of a
        /// pp row. Only the first row of each query is read, and each query expects a matching row,
        /// because the column is read right after Read().
        /// </summary>
        private int isBudzetskiKorisnil(string id)
        {
            // Stays 0 unless the second lookup finds a non-empty value, so an empty jbkjs string
            // means "not flagged".
            int retVal = 0;
            using (MySqlConnection Conn = new MySqlConnection(variable.connStr))
            {
                Conn.Open();
                string q = "select * from fakture where id = @id";
                MySqlCommand Cmd = new MySqlCommand(q, Conn);
                Cmd.Parameters.AddWithValue("@id", id);
                MySqlDataReader rdr1 = Cmd.ExecuteReader();
                rdr1.Read();
                string klijent = rdr1["idPP"].ToString();
                // The first reader has to be closed before the second command runs, because a
                // MySqlConnection allows only one open reader at a time.
                rdr1.Close();

                q = "select * from pp where id = @id";
                Cmd = new MySqlCommand(q, Conn);
                Cmd.Parameters.AddWithValue("@id", klijent);
                rdr1 = Cmd.ExecuteReader();
                rdr1.Read();
                string jbkjs = rdr1["jbkjs"].ToString();
                // Any non-empty text counts, with no check of its format; a value of one space,
                // for example, still gives 1.
                if (jbkjs.Length > 0)
                {
                    retVal = 1;
                }

                rdr1.Close();
                Conn.Close();
            }

            return retVal;
        }

        /// <summary>
        /// Builds the fiscal item list for the invoice in selectedRow. Quantity is rounded to 3
        /// decimals; the unit price is the price paid (ukupnoStavka / kolicina) rounded to 2, as
        /// stavkeSql stores it; totalAmount is passed through unrounded from ukupnoStavka.
        /// </summary>
        private List<Item> invoice_item()
        {
            // Holds one Item per fakturestavke row of the selected invoice, in the order the
            // reader returns the rows; an invoice with no rows gives an empty list.
            List<Item> items = new List<Item>();
            using (MySqlConnection Conn = new MySqlConnection(variable.connStr))
            {
                string q = "select * from fakturestavke where idFakture = @idFakture";
                Conn.Open();
                MySqlCommand Cmd = new MySqlCommand(q, Conn);
                Cmd.Parameters.AddWithValue("@idFakture", this.selectedRow);
                MySqlDataReader rdr1 = Cmd.ExecuteReader();

                while (rdr1.Read())
                {
                    // The rate label comes from oznaka_stope and is passed through
                    // ToSerbianCyrilic before it goes into labels.
                    string s = rdr1["oznaka_stope"].ToString();
                    s = Cyrillic.Convert.Extensions.ToSerbianCyrilic(s);

                    string roba = rdr1["naziv"].ToString();

                    // Names longer than 35 characters are cut to their first 34. A 40-character
                    // name becomes 34 characters, while a name of exactly 35 is kept whole.
                    if (roba.Length > 35) roba = roba.Substring(0, 34);

                    double kolicina = Math.Round(myVar.toDouble(rdr1["kolicina"].ToString()), 3);

                    // The divisor is the raw kolicina, not the rounded value. For example,
                    // ukupnoStavka 1000 and kolicina 3 give 333.333… and round to 333.33. The
                    // division is in double, so a zero quantity gives an infinite or NaN price
                    // rather than an exception.
                    double cena = Math.Round(myVar.toDouble(rdr1["ukupnoStavka"].ToString()) / myVar.toDouble(rdr1["kolicina"].ToString()), 2);

                    // Only when _production is 1 is the stored rate label sent. Any other value
                    // puts every item under the fixed label "A", whatever its stored rate.
                    if (variable._production == 1)
                    {
                        items.Add(new Item
                        {
                            name = roba,
                            quantity = kolicina.ToString(),
                            labels = new string[] { s },
                            unitPrice = cena.ToString(),
                            totalAmount = rdr1["ukupnoStavka"].ToString()
                        });
                    }
                    else
                    {
                        items.Add(new Item
                        {
                            name = roba,
                            quantity = kolicina.ToString(),
                            labels = new string[] { "A" },
                            unitPrice = cena.ToString(),
                            totalAmount = rdr1["ukupnoStavka"].ToString()
                        });
                    }
                }

                rdr1.Close();
                Conn.Close();
            }

            return items;
        }


        /// <summary>
        /// PrintPage handler that lays the receipt out from journal. Each drawn row moves pocetakY
        /// down 15 pixels, and artikli_end tracks the journal line index through the sections. The
        /// expected order is header lines, the line before "Артикли", the column heading, item
        /// pairs up to a "-----" line, totals up to a "========" line, tax rows up to a "-----"
        /// line, the rate and footer lines, then the final line under the QR code. HasMorePages is
        /// never set, so everything goes on one page.
        /// </summary>
        void printInvoice(object sender, PrintPageEventArgs ev)
        {
            // Shifts the QR code vertically. It stays 0 when a change row is printed and becomes
            // -10 when a virman amount is entered and no change row is drawn.
            int bankOffsetFiskal = 0;

            // The journal is split on CRLF, so it must use Windows
            // line endings or everything ends up in element 0.
            string[] fistLines = Regex.Split(journal, "\r\n");

            using Font font_normal = new Font("Courier New", 8);
            using Font font_bold = new Font("Courier New", 10);
            using SolidBrush drawBrush = new SolidBrush(Color.Black);

            // Printable text width in pixels, 275 when paperSize is 80 and 192 for any other
            // value. Every full-width row rectangle uses it.
            float Wpx = 0;

            if(variable.paperSize == 80)
            {
                Wpx = 275;
            }
            else
            {
                Wpx = 192;
            }

            // Height of every text rectangle; it matches the 15-pixel step used for pocetakY.
            float HPx = 15;

            float pocetakX = 5;
            // Text starts 40 pixels down so the first row sits below the logo, which is drawn near
            // the top edge.
            float pocetakY = 40;

            Image headerLogo = Resources.logos;

            if (variable.paperSize == 80)
            {
                ev.Graphics.DrawImage(headerLogo, 42, 5, 200, 35);
            }
            else
            {
                ev.Graphics.DrawImage(headerLogo, 2, 16, 200, 30);
            }

            // Any '=' characters are removed and the line is re-padded with '=' to width
            // paperSize/2 - 6. With paperSize 80 that width is 34.
            fistLines[0] = fistLines[0].Replace("=", "");
            fistLines[0] = myVar.centeredString(fistLines[0], (variable.paperSize / 2) - 6, '=');

            using StringFormat gore = new StringFormat();
            gore.LineAlignment = StringAlignment.Center;
            gore.Alignment = StringAlignment.Center;
            RectangleF rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);

            ev.Graphics.DrawString(fistLines[0], font_normal, drawBrush, rect1, gore);

            using StringFormat _lefto = new StringFormat() { Alignment = StringAlignment.Near };
            using StringFormat _rightoff = new StringFormat() { Alignment = StringAlignment.Far };

            pocetakY += 15;

            rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);

            string str = "Артикли";

            // pos1 is the index of the journal line that myVar.seekEleInArr finds for "Артикли".
            // The header loop and every later section are measured from it.
            int pos1 = myVar.seekEleInArr(fistLines, str);

            for (int i = 1; i < pos1 - 1; i++)
            {
                pocetakY += 15;
                rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);

                // Header lines are split on runs of three spaces, and the empty pieces are
                // dropped. What is left is a label and, where there is one, its value.
                string[] lines = Regex.Split(fistLines[i], "   ");

                List<string> arrList = new List<string>();

                foreach (string s in lines)
                    if (!String.IsNullOrEmpty(s))
                        arrList.Add(s);

                lines = arrList.ToArray();

                // Quotes are stripped from both pieces. When the line has only one piece, lines[1]
                // throws and the catch strips the first piece alone.
                try
                {
                    lines[0] = lines[0].Replace("\"", "");
                    lines[1] = lines[1].Replace("\"", "");
                }
                catch
                {
                    lines[0] = lines[0].Replace("\"", "");
                }

                // Among the first six header rows, a second piece of one character or less is
                // ignored and the first piece is centered on its own. Later rows are drawn as a
                // left and right pair whenever a second piece exists.
                if (i <= 6)
                {
                    try
                    {
                        if (lines[1].Trim().Length > 1)
                        {
                            ev.Graphics.DrawString(lines[0].Trim(), font_normal, drawBrush, rect1, _lefto);
                            ev.Graphics.DrawString(lines[1].Trim(), font_normal, drawBrush, rect1, _rightoff);
                        }
                        else
                        {
                            ev.Graphics.DrawString(lines[0].Trim(), font_normal, drawBrush, rect1, gore);
                        }
                    }
                    catch
                    {
                        ev.Graphics.DrawString(lines[0].Trim(), font_normal, drawBrush, rect1, gore);
                    }
                }
                else
                {
                    try
                    {
                        ev.Graphics.DrawString(lines[0].Trim(), font_normal, drawBrush, rect1, _lefto);
                        ev.Graphics.DrawString(lines[1].Trim(), font_normal, drawBrush, rect1, _rightoff);
                    }
                    catch
                    {
                        ev.Graphics.DrawString(lines[0].Trim(), font_normal, drawBrush, rect1, gore);
                    }
                }
            }

            pocetakY += 15;
            rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);

            // The separator before the item list loses its '-' characters and is re-padded with
            // '-' to width paperSize/2 + 2 (42 when paperSize is 80) or paperSize/2, and is drawn
            // in the larger font.
            fistLines[pos1 - 1] = fistLines[pos1 - 1].Replace("-", "");

            if (variable.paperSize == 80) ev.Graphics.DrawString(myVar.centeredString(fistLines[pos1 - 1], (variable.paperSize / 2) + 2, '-'), font_bold, drawBrush, rect1, gore);
            else ev.Graphics.DrawString(myVar.centeredString(fistLines[pos1 - 1], variable.paperSize / 2, '-'), font_bold, drawBrush, rect1, gore);

            pocetakY += 15;
            rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);

            ev.Graphics.DrawString(fistLines[pos1].Trim(), font_normal, drawBrush, rect1, _lefto);

            pocetakY += 15;
            rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);

            ev.Graphics.DrawString(fistLines[pos1 + 1].Trim(), font_normal, drawBrush, rect1, _lefto);

            // The column heading line is split on single spaces, so each of its four headings must
            // be one word. The first is left-aligned and the other three are right-aligned.
            string[] lines2 = Regex.Split(fistLines[pos1 + 2], " ");
            List<string> arrList2 = new List<string>();

            foreach (string s in lines2)
                if (!String.IsNullOrEmpty(s))
                    arrList2.Add(s);

            lines2 = arrList2.ToArray();

            pocetakY += 15;
            rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);

            ev.Graphics.DrawString(lines2[0].Trim(), font_normal, drawBrush, rect1, _lefto);

            // Right-aligning inside narrower rectangles gives fixed right edges for the middle
            // columns. With paperSize 80 they end at x = 5 + 103 = 108 and x = 5 + 191 = 196, and
            // the last column ends at the full width.
            if (variable.paperSize == 80)
            {
                rect1 = new RectangleF(pocetakX, pocetakY, 103, HPx);
                ev.Graphics.DrawString(lines2[1], font_normal, drawBrush, rect1, _rightoff);

                rect1 = new RectangleF(pocetakX, pocetakY, 191, HPx);
                ev.Graphics.DrawString(lines2[2], font_normal, drawBrush, rect1, _rightoff);
            }
            else
            {
                rect1 = new RectangleF(pocetakX, pocetakY, 83, HPx);
                ev.Graphics.DrawString(lines2[1], font_normal, drawBrush, rect1, _rightoff);

                rect1 = new RectangleF(pocetakX, pocetakY, 145, HPx);
                ev.Graphics.DrawString(lines2[2], font_normal, drawBrush, rect1, _rightoff);
            }

            rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);
            ev.Graphics.DrawString(lines2[3], font_normal, drawBrush, rect1, _rightoff);

            int artikli_end = 0;

            // Items take two journal lines each: a name line, then a numbers line. The loop steps
            // by 2 and stops at the first name-position line whose first five characters are
            // "-----", so every line it checks must be at least five characters long.
            for (int i = pos1 + 3; i < fistLines.Count(); i += 2)
            {
                if (fistLines[i].Substring(0, 5) != "-----")
                {
                    pocetakY += 15;
                    rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);

                    //JM

                    string jm = fistLines[i].Trim();

                    // The name line is printed with "/" and the result of myVar.seekJM for that
                    // name appended to it.
                    jm = jm + "/" + myVar.seekJM(jm);

                    ev.Graphics.DrawString(jm, font_normal, drawBrush, rect1, _lefto);

                    // The numbers line is split on single spaces into three values, which are
                    // right-aligned in the same way as the heading columns. With other paper sizes
                    // the middle edge here is 125, not the 145 used in the heading.
                    lines2 = Regex.Split(fistLines[i + 1], " ");
                    arrList2 = new List<string>();

                    foreach (string s in lines2)
                        if (!String.IsNullOrEmpty(s))
                            arrList2.Add(s);

                    lines2 = arrList2.ToArray();

                    pocetakY += 15;

                    if (variable.paperSize == 80)
                    {
                        rect1 = new RectangleF(pocetakX, pocetakY, 103, HPx);
                        ev.Graphics.DrawString(lines2[0], font_normal, drawBrush, rect1, _rightoff);

                        rect1 = new RectangleF(pocetakX, pocetakY, 191, HPx);
                        ev.Graphics.DrawString(lines2[1], font_normal, drawBrush, rect1, _rightoff);
                    }
                    else
                    {
                        rect1 = new RectangleF(pocetakX, pocetakY, 83, HPx);
                        ev.Graphics.DrawString(lines2[0], font_normal, drawBrush, rect1, _rightoff);

                        rect1 = new RectangleF(pocetakX, pocetakY, 125, HPx);
                        ev.Graphics.DrawString(lines2[1], font_normal, drawBrush, rect1, _rightoff);
                    }

                    rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);
                    ev.Graphics.DrawString(lines2[2], font_normal, drawBrush, rect1, _rightoff);
                    // Points at the numbers line of the last item drawn. The increment after the
                    // loop then lands on the "-----" line that ended the list.
                    artikli_end = i + 1;
                }
                else
                {
                    break;
                }
            }

            pocetakY += 15;
            artikli_end++;

            rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);

            // Dashed separators are padded to width paperSize/2 + 100, 140 when paperSize is 80,
            // and drawn centered.
            ev.Graphics.DrawString(myVar.centeredString(fistLines[artikli_end], (variable.paperSize / 2) + 100, '-'), font_normal, drawBrush, rect1, gore);

            artikli_end++;

            // Total rows are split on runs of four spaces into a label and a value. The loop stops
            // at the first line whose first eight characters are "========".
            for (int i = artikli_end; i < fistLines.Count(); i++)
            {
                if (fistLines[i].Substring(0, 8) != "========")
                {
                    pocetakY += 15;
                    rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);

                    lines2 = Regex.Split(fistLines[i], "    ");
                    arrList2 = new List<string>();

                    foreach (string s in lines2)
                        if (!String.IsNullOrEmpty(s))
                            arrList2.Add(s);

                    lines2 = arrList2.ToArray();

                    ev.Graphics.DrawString(lines2[0], font_normal, drawBrush, rect1, _lefto);
                    ev.Graphics.DrawString(lines2[1], font_normal, drawBrush, rect1, _rightoff);

                }
                else
                {
                    // The payment amounts come from the form's text boxes at print time, not from
                    // the journal, so they must still hold the values used for this invoice.
                    double iznos_pazara = myVar.toDouble(iznos_gotovina.Text);
                    double fakture_iznos_kartica = myVar.toDouble(iznos_kartica.Text);
                    double fakture_iznos_cek = myVar.toDouble(iznos_cek.Text);
                    double iznos_vir = myVar.toDouble(iznos_virman.Text);
                    double fakture_iznos_vaucer = myVar.toDouble(iznos_vaucer.Text);
                    double fakture_iznos_mob = myVar.toDouble(iznos_mob.Text);
                    double fakture_iznos_ostalo = myVar.toDouble(_iznosOstalo.Text);

                    // The change row is printed only when no virman amount is entered; otherwise
                    // the QR code is moved up 10 pixels by bankOffsetFiskal.
                    if (iznos_vir == 0)
                    {
                        pocetakY += 15;
                        rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);

                        ev.Graphics.DrawString("Повраћај:", font_normal, drawBrush, rect1, _lefto);

                        double povracaj = 0;

                        // Any exception from the parsing or from saberiNalog is swallowed. The
                        // "Повраћај:" label then stays on the page with no amount beside it.
                        try
                        {
                            // When no cash, card, cheque, mobile, voucher or other amount is
                            // entered, cash is taken to equal the order total (saberiNalog), so the
                            // change comes to 0.
                            if (fakture_iznos_mob + fakture_iznos_cek + fakture_iznos_kartica + iznos_pazara + fakture_iznos_vaucer + fakture_iznos_ostalo == 0)
                                iznos_pazara = saberiNalog();

                            // Change = cash + card + cheque + mobile + voucher + other - total. For
                            // example, 1000 + 0 + 0 + 0 + 0 + 0 - 850 gives 150.00.
                            povracaj = iznos_pazara + fakture_iznos_kartica + fakture_iznos_cek + fakture_iznos_mob + fakture_iznos_vaucer + fakture_iznos_ostalo - saberiNalog();

                            ev.Graphics.DrawString(povracaj.ToString("N2"), font_normal, drawBrush, rect1, _rightoff);
                        }
                        catch
                        {

                        }
                    }
                    else
                    {
                        bankOffsetFiskal = -10;
                    }

                    // Keeps the index of the "========" line so it can be redrawn as the separator
                    // that comes next.
                    artikli_end = i;
                    break;
                }
            }

            pocetakY += 15;
            rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);

            // The '=' separator is padded to paperSize/2 (40 when paperSize is 80).
            ev.Graphics.DrawString(myVar.centeredString(fistLines[artikli_end], variable.paperSize / 2, '='), font_normal, drawBrush, rect1, gore);

            artikli_end++;

            // Tax rows are split on single spaces into four columns, using the same right edges as
            // the item heading. The loop stops at the next line starting with "-----" and keeps
            // its index.
            for (int i = artikli_end; i < fistLines.Count(); i++)
            {
                if (fistLines[i].Substring(0, 5) != "-----")
                {
                    pocetakY += 15;
                    lines2 = Regex.Split(fistLines[i], " ");
                    arrList2 = new List<string>();

                    foreach (string s in lines2)
                        if (!String.IsNullOrEmpty(s))
                            arrList2.Add(s);
                    lines2 = arrList2.ToArray();

                    rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);
                    ev.Graphics.DrawString(lines2[0], font_normal, drawBrush, rect1, _lefto);

                    if (variable.paperSize == 80)
                    {
                        rect1 = new RectangleF(pocetakX, pocetakY, 103, HPx);
                        ev.Graphics.DrawString(lines2[1], font_normal, drawBrush, rect1, _rightoff);

                        rect1 = new RectangleF(pocetakX, pocetakY, 191, HPx);
                        ev.Graphics.DrawString(lines2[2], font_normal, drawBrush, rect1, _rightoff);
                    }
                    else
                    {
                        rect1 = new RectangleF(pocetakX, pocetakY, 83, HPx);
                        ev.Graphics.DrawString(lines2[1], font_normal, drawBrush, rect1, _rightoff);

                        rect1 = new RectangleF(pocetakX, pocetakY, 145, HPx);
                        ev.Graphics.DrawString(lines2[2], font_normal, drawBrush, rect1, _rightoff);
                    }

                    rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);
                    ev.Graphics.DrawString(lines2[3], font_normal, drawBrush, rect1, _rightoff);
                }
                else
                {
                    artikli_end = i;
                    break;
                }
            }

            pocetakY += 15;
            rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);
            ev.Graphics.DrawString(myVar.centeredString(fistLines[artikli_end], (variable.paperSize / 2) + 100, '-'), font_normal, drawBrush, rect1, gore);

            artikli_end++;
            //poreske stope

            lines2 = Regex.Split(fistLines[artikli_end], "   ");
            arrList2 = new List<string>();

            foreach (string s in lines2)
                if (!String.IsNullOrEmpty(s))
                    arrList2.Add(s);
            lines2 = arrList2.ToArray();

            pocetakY += 15;
            rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);
            ev.Graphics.DrawString(lines2[0], font_normal, drawBrush, rect1, _lefto);
            ev.Graphics.DrawString(lines2[1], font_normal, drawBrush, rect1, _rightoff);

            artikli_end++;
            //footer line
            pocetakY += 15;
            rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);
            // The footer separator is padded with '=' but drawn left-aligned, unlike the other
            // separators.
            ev.Graphics.DrawString(myVar.centeredString(fistLines[artikli_end], variable.paperSize / 2, '='), font_normal, drawBrush, rect1, _lefto);

            artikli_end++;
            // With paperSize 80 the two four-space-separated pieces share one row. With any other
            // size they are stacked on two left-aligned rows, which uses an extra 15 pixels.
            lines2 = Regex.Split(fistLines[artikli_end], "    ");
            arrList2 = new List<string>();

            foreach (string s in lines2)
                if (!String.IsNullOrEmpty(s))
                    arrList2.Add(s);
            lines2 = arrList2.ToArray();
            if(variable.paperSize == 80)
            {
                pocetakY += 15;
                rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);
                ev.Graphics.DrawString(lines2[0], font_normal, drawBrush, rect1, _lefto);

                ev.Graphics.DrawString(lines2[1], font_normal, drawBrush, rect1, _rightoff);
            }
            else
            {
                pocetakY += 15;
                rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);
                ev.Graphics.DrawString(lines2[0], font_normal, drawBrush, rect1, _lefto);

                pocetakY += 15;
                rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);
                ev.Graphics.DrawString(lines2[1], font_normal, drawBrush, rect1, _lefto);
            }


            artikli_end++;
            // This line is split on double spaces, and its second piece is optional. The empty
            // catch lets a line with one piece print alone.
            lines2 = Regex.Split(fistLines[artikli_end], "  ");
            arrList2 = new List<string>();

            foreach (string s in lines2)
                if (!String.IsNullOrEmpty(s))
                    arrList2.Add(s);
            lines2 = arrList2.ToArray();
            if (variable.paperSize == 80)
            {
                pocetakY += 15;
                rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);
                ev.Graphics.DrawString(lines2[0], font_normal, drawBrush, rect1, _lefto);

                try
                {
                    ev.Graphics.DrawString(lines2[1], font_normal, drawBrush, rect1, _rightoff);
                }
                catch
                {

                }
            }
            else
            {
                pocetakY += 15;
                rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);
                ev.Graphics.DrawString(lines2[0], font_normal, drawBrush, rect1, _lefto);
                try
                {
                    pocetakY += 15;
                    rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);
                    ev.Graphics.DrawString(lines2[1], font_normal, drawBrush, rect1, _lefto);
                }
                catch
                {
                }
            }


            artikli_end++;
            // The next double-space line must have two pieces. They share a row when paperSize is
            // 80 and are stacked otherwise.
            lines2 = Regex.Split(fistLines[artikli_end], "  ");
            arrList2 = new List<string>();

            foreach (string s in lines2)
                if (!String.IsNullOrEmpty(s))
                    arrList2.Add(s);
            lines2 = arrList2.ToArray();

            if (variable.paperSize == 80)
            {
                pocetakY += 15;
                rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);
                ev.Graphics.DrawString(lines2[0], font_normal, drawBrush, rect1, _lefto);

                ev.Graphics.DrawString(lines2[1], font_normal, drawBrush, rect1, _rightoff);
            }
            else
            {
                pocetakY += 15;
                rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);
                ev.Graphics.DrawString(lines2[0], font_normal, drawBrush, rect1, _lefto);
                pocetakY += 15;
                rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);
                ev.Graphics.DrawString(lines2[1], font_normal, drawBrush, rect1, _lefto);
            }


            artikli_end++;

            pocetakY += 15;
            rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);
            // The last text line before the QR code is drawn as-is, with no splitting.
            ev.Graphics.DrawString(fistLines[artikli_end], font_normal, drawBrush, rect1, _lefto);

            using QRCodeGenerator qrGenerator = new QRCodeGenerator();
            using QRCodeData qrCodeData = qrGenerator.CreateQrCode(verificationUrl, QRCodeGenerator.ECCLevel.Q);
            using QRCode qrCode = new QRCode(qrCodeData);

            using Bitmap qrCodeImage = qrCode.GetGraphic(20);

            using Image ResultImage = (Bitmap)qrCodeImage.Clone();

            if (variable.paperSize == 80)
            {
                // The QR y position comes from the journal line index, not from pocetakY. With
                // artikli_end 40 it is (40 + 3) * 15 + 35 = 680, or 670 with the virman offset.
                // Rows stacked on other paper sizes therefore move the text but not the image.
                ev.Graphics.DrawImage(ResultImage, 42, ((artikli_end + 3) * 15) + 35 + bankOffsetFiskal, 200, 200);

                artikli_end++;

                // 210 pixels clears the 200-pixel QR image plus a gap before the closing line.
                pocetakY += 210;
                rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);
                // The line after the QR code has its '=' characters removed and is re-padded with
                // '=' to width paperSize/2 - 6, the same as the opening line.
                fistLines[artikli_end] = fistLines[artikli_end].Replace("=", "");
                ev.Graphics.DrawString(myVar.centeredString(fistLines[artikli_end], (variable.paperSize / 2) - 6, '='), font_normal, drawBrush, rect1, gore);
            }
            else
            {

                // Other paper sizes use a 16-pixel step and one more line of offset. With
                // artikli_end 40 the y is (40 + 4) * 16 + 35 = 739.
                ev.Graphics.DrawImage(ResultImage, 4, ((artikli_end + 4) * 16) + 35 + bankOffsetFiskal, 200, 200);

                artikli_end++;

                pocetakY += 210;
                rect1 = new RectangleF(pocetakX, pocetakY, Wpx, HPx);
                fistLines[artikli_end] = fistLines[artikli_end].Replace("=", "");
                ev.Graphics.DrawString(myVar.centeredString(fistLines[artikli_end], (variable.paperSize / 2) - 6, '='), font_normal, drawBrush, rect1, gore);
            }
        }

    }
}
