/*
 * Renders a stored receipt journal onto a print page and sets up a full reversal of the invoice
 * whose id is in selectDG. printInvoiceCopy walks the journal with one running row index,
 * lineIndex, and one running vertical position, moveYcordLines. Each block is found by its place
 * after the previous block and by marker rows ("Артикли", "-----", "========"), and the page ends
 * with a QR image of verificationUrl. storno_all_racun_Click fills the reversal labels and payment
 * boxes, then calls napuni_tip_box. That method fills the tip list and strArraylist at matching
 * indexes, which tip_box_SelectedIndexChanged reads to set prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using System.Drawing;
using QRCoder;
using MySql.Data.MySqlClient;
using MetroFramework;
using System.Globalization;
using ComponentFactory.Krypton.Toolkit;
using serviceVehicle.Properties;

namespace serviceVehicle
{
    public partial class pregled_racuna : KryptonForm
    {
        /// <summary>
        /// Draws the whole journal on one page. ev.HasMorePages is never set, so the print job ends
        /// after this call. Layout depends on variable.paperSize: 80 gets the wide layout, and
        /// every other value gets the narrow one.
        /// </summary>
        private void printInvoiceCopy(object sender, PrintPageEventArgs ev)
        {
            // The journal is split only on CRLF. A journal stored with bare LF comes back as one
            // line, and the header loop and the fixed offsets below then index past the end.
            string[] lines = Regex.Split(journal, "\r\n");
            // The size 8 font is for ordinary rows. The size 10 font is used for the section title
            // before the items and for the trimmed row after the payment totals.
            Font courierFont = new Font("Courier New", 8);
            System.Drawing.SolidBrush courierBrush = new System.Drawing.SolidBrush(Color.Black);
            Font tippFont = new Font("Courier New", 10);
            System.Drawing.SolidBrush tippBrush = new System.Drawing.SolidBrush(Color.Black);
            float lineWidth = 0;
            // Every row is drawn into a rectangle that starts at x 5 and is this wide. A paperSize
            // of 80 gives 275 and any other value gives 192. Centered and right-aligned text is
            // placed within that width.
            if (variable.paperSize == 80)
            {
                lineWidth = 275;
            }
            else
            {
                lineWidth = 192;
            }
            float lineHeigth = 15;
            float moveXcordLines = 5;
            float moveYcordLines = 40;


            // The logo is drawn at 200x35 from x 42 on 80 paper, and at 200x30 from x 2, y 16
            // otherwise. On the narrow paper it overlaps the first row at y 40.
            Image myLogo = Resources.logos_black;
            if (variable.paperSize == 80)
            {
                ev.Graphics.DrawImage(myLogo, 42, 5, 200, 35);
            }
            else
            {
                ev.Graphics.DrawImage(myLogo, 2, 16, 200, 30);
            }
            lines[0] = lines[0].Replace("=", "");
            lines[0] = myVar.centeredString(lines[0], variable.paperSize / 2 - 4, '=');
            System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
            drawFormat.LineAlignment = StringAlignment.Center;
            drawFormat.Alignment = StringAlignment.Center;
            RectangleF rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
            ev.Graphics.DrawString(lines[0], courierFont, courierBrush, rect1, drawFormat);
            // Near and Far alignment inside the same rectangle let a single row hold a left label
            // and a right-aligned value.
            System.Drawing.StringFormat drawFormatLeft = new System.Drawing.StringFormat { Alignment = StringAlignment.Near };
            System.Drawing.StringFormat drawFormatDesno = new System.Drawing.StringFormat { Alignment = StringAlignment.Far };
            // This step and the one at the top of the loop below each add 15. The first header row
            // therefore lands at y 70, leaving an empty row at 55. The rectangle built here is
            // replaced before it is used.
            moveYcordLines += lineHeigth;
            rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);


            string zaPretragu = "Артикли";
            int lineIndex = 0;
            int IndexArticli = myVar.seekEleInArr(lines, zaPretragu);
            for (int i = 1; i < IndexArticli - 1; i++)
            {
                moveYcordLines += lineHeigth;
                rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                // Columns are separated by runs of three spaces, and the empty pieces longer runs
                // produce are dropped. "A      B" (six spaces) splits into "A", "" and "B" and
                // keeps ["A", "B"].
                string[] singleLine = Regex.Split(lines[i], "   ");
                List<string> theListLeft = new List<string>();
                foreach (string str in singleLine)
                    if (!string.IsNullOrEmpty(str))
                        theListLeft.Add(str);
                singleLine = theListLeft.ToArray();
                // A one-column row has no singleLine[1]. The catch then strips quotes from the
                // first column only.
                try
                {
                    singleLine[0] = singleLine[0].Replace("\"", "");
                    singleLine[1] = singleLine[1].Replace("\"", "");
                }
                catch
                {
                    singleLine[0] = singleLine[0].Replace("\"", "");
                }
                // The row labelled "ЕСИР време:" is not drawn. Its vertical space is still used,
                // because moveYcordLines was already advanced above.
                if (singleLine[0] != "ЕСИР време:")
                {
                    // Loop indexes up to 6 are drawn centered. From 7 on, a two-column row is
                    // drawn label left and value right, and a one-column row is drawn
                    // right-aligned by the catch.
                    if (i <= 6)
                    {
                        ev.Graphics.DrawString(singleLine[0].Trim(), courierFont, courierBrush, rect1, drawFormat);
                    }
                    else
                    {
                        try
                        {
                            ev.Graphics.DrawString(singleLine[0].Trim(), courierFont, courierBrush, rect1, drawFormatLeft);
                            ev.Graphics.DrawString(singleLine[1].Trim(), courierFont, courierBrush, rect1, drawFormatDesno);
                        }
                        catch
                        {
                            ev.Graphics.DrawString(singleLine[0].Trim(), courierFont, courierBrush, rect1, drawFormatDesno);
                        }

                    }
                }
                // Holds the last header row index. If the loop never runs (seekEleInArr result of
                // 2 or less), lineIndex stays 0 and becomes 1 below.
                lineIndex = i;

            }
            moveYcordLines += lineHeigth;
            // When the loop ran, lineIndex is now IndexArticli - 1. With "Артикли" at 12, header
            // rows end at 10 and lineIndex becomes 11, the section title row.
            lineIndex++;
            rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);


            // Dashes are removed from the "Артикли" row itself. It is drawn left-aligned two rows
            // after the title.
            lines[IndexArticli] = lines[IndexArticli].Replace("-", "");
            // On 80 paper the title row keeps its own dashes and is centered with width
            // paperSize/2 + 2 (42). On other sizes its dashes are removed first and the width is
            // paperSize/2.
            int offset = 2;
            if (variable.paperSize != 80)
            {
                offset = 0;
                lines[lineIndex] = lines[lineIndex].Replace("-", "");
            }
            ev.Graphics.DrawString(myVar.centeredString(lines[lineIndex], variable.paperSize / 2 + offset, '-'), tippFont, tippBrush, rect1, drawFormat);
            moveYcordLines += lineHeigth;
            lineIndex++;

            rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);

            // Draws the "Артикли" row (IndexArticli), trimmed and left-aligned. The row after it
            // is drawn the same way next.
            ev.Graphics.DrawString(lines[lineIndex].Trim(), courierFont, courierBrush, rect1, drawFormatLeft);
            moveYcordLines += lineHeigth;
            lineIndex++;

            rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);

            ev.Graphics.DrawString(lines[lineIndex].Trim(), courierFont, courierBrush, rect1, drawFormatLeft);
            lineIndex++;
            // IndexArticli + 2 is the column header, with four columns split on three spaces. The
            // first column goes left. The other three are right-aligned in boxes that all start at
            // x 5 and are 103, 191 and 275 wide on 80 paper (83, 145 and 192 otherwise). That puts
            // their right edges at x 108, 196 and 280.
            string[] heder = Regex.Split(lines[lineIndex], "   ");
            var columsForItems = new List<string>();
            foreach (var s in heder)
                if (!string.IsNullOrEmpty(s))
                    columsForItems.Add(s);
            heder = columsForItems.ToArray();

            moveYcordLines += lineHeigth;
            rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
            ev.Graphics.DrawString(heder[0], courierFont, courierBrush, rect1, drawFormatLeft);
            if (variable.paperSize == 80)
            {
                rect1 = new RectangleF(moveXcordLines, moveYcordLines, 103, lineHeigth);
                ev.Graphics.DrawString(heder[1], courierFont, courierBrush, rect1, drawFormatDesno);
                rect1 = new RectangleF(moveXcordLines, moveYcordLines, 191, lineHeigth);
                ev.Graphics.DrawString(heder[2], courierFont, courierBrush, rect1, drawFormatDesno);
            }
            else
            {
                rect1 = new RectangleF(moveXcordLines, moveYcordLines, 83, lineHeigth);
                ev.Graphics.DrawString(heder[1], courierFont, courierBrush, rect1, drawFormatDesno);
                rect1 = new RectangleF(moveXcordLines, moveYcordLines, 145, lineHeigth);
                ev.Graphics.DrawString(heder[2], courierFont, courierBrush, rect1, drawFormatDesno);
            }
            rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
            ev.Graphics.DrawString(heder[3], courierFont, courierBrush, rect1, drawFormatDesno);
            lineIndex++;
            // Items come in pairs starting at IndexArticli + 3: a name row, then a numbers row.
            // The loop stops at a row starting with "-----". Substring(0, 5) throws on any row
            // shorter than five characters reached here.
            for (int i = IndexArticli + 3; i < lines.Count(); i += 2)
            {
                if (lines[i].Substring(0, 5) != "-----")
                {

                    moveYcordLines += lineHeigth;
                    rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                    string articlName = lines[i].Trim();
                    // The name is printed with "/" and the value myVar.seekJM returns for that
                    // name appended. For example, a seekJM result of "kom" makes "Ulje" print as
                    // "Ulje/kom".
                    articlName += "/" + myVar.seekJM(articlName);
                    ev.Graphics.DrawString(articlName, courierFont, courierBrush, rect1, drawFormatLeft);

                    // The numbers row is split on single spaces. heder[0] and heder[1] are
                    // right-aligned to edges 103 and 191 wide on 80 paper, or 83 and 125 on
                    // narrower paper. The third value goes to the full row width.
                    heder = Regex.Split(lines[i + 1], " ");
                    columsForItems = new List<string>();
                    foreach (var s in heder)
                        if (!string.IsNullOrEmpty(s))
                            columsForItems.Add(s);
                    heder = columsForItems.ToArray();

                    moveYcordLines += lineHeigth;
                    if (variable.paperSize == 80)
                    {
                        rect1 = new RectangleF(moveXcordLines, moveYcordLines, 103, lineHeigth);
                        ev.Graphics.DrawString(heder[0], courierFont, courierBrush, rect1, drawFormatDesno);
                        rect1 = new RectangleF(moveXcordLines, moveYcordLines, 191, lineHeigth);
                        ev.Graphics.DrawString(heder[1], courierFont, courierBrush, rect1, drawFormatDesno);

                    }
                    else
                    {
                        rect1 = new RectangleF(moveXcordLines, moveYcordLines, 83, lineHeigth);
                        ev.Graphics.DrawString(heder[0], courierFont, courierBrush, rect1, drawFormatDesno);
                        rect1 = new RectangleF(moveXcordLines, moveYcordLines, 125, lineHeigth);
                        ev.Graphics.DrawString(heder[1], courierFont, courierBrush, rect1, drawFormatDesno);
                    }
                    // A numbers row with only two values has no heder[2]. The catch leaves the
                    // third column empty.
                    try
                    {
                        rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                        ev.Graphics.DrawString(heder[2], courierFont, courierBrush, rect1, drawFormatDesno);
                    }
                    catch
                    {
                    }
                    // Points at the numbers row of the last item drawn. It is not set if the first
                    // pair already starts with "-----".
                    lineIndex = i + 1;
                }
                else
                    break;

            }
            moveYcordLines += lineHeigth;
            rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
            // After this increment lineIndex is the row after the last numbers row, which is the
            // "-----" row that stopped the loop. It is centered with width paperSize.
            lineIndex++;

            ev.Graphics.DrawString(myVar.centeredString(lines[lineIndex], variable.paperSize, '-'), courierFont, courierBrush, rect1, drawFormat);
            lineIndex++;
            // Reads the total rows up to the "========" row. With tipRacuna 1, only rows starting
            // with "Укуп" are drawn and the rest are passed over. Otherwise every row before the
            // marker is drawn. Either way lineIndex ends on the "========" row, and rows shorter
            // than four or eight characters make Substring throw.
            for(int i = lineIndex; i <  lines.Count(); i++)
            {
                if (tipRacuna == 1)
                {

                    if (lines[i].Substring(0, 4) == "Укуп")
                    {


                        moveYcordLines += lineHeigth;
                        rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                        // Split on four spaces. The label goes left and the amount right in the
                        // same row.
                        heder = Regex.Split(lines[i], "    ");
                        columsForItems = new List<string>();
                        foreach (var s in heder)
                            if (!string.IsNullOrEmpty(s))
                                columsForItems.Add(s);
                        heder = columsForItems.ToArray();
                        ev.Graphics.DrawString(heder[0], courierFont, courierBrush, rect1, drawFormatLeft);
                        ev.Graphics.DrawString(heder[1], courierFont, courierBrush, rect1, drawFormatDesno);

                    }
                    else
                    {
                        // Rows that are not totals only move lineIndex. The "========" row also
                        // takes this branch, so lineIndex lands on it before the break.
                        lineIndex = i;

                    }
                    if (lines[i].Substring(0, 8) == "========")
                    {
                        break;
                    }
                }
                else
                {
                    if (lines[i].Substring(0, 8) != "========")
                    {

                        moveYcordLines += lineHeigth;
                        rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                        heder = Regex.Split(lines[i], "    ");
                        columsForItems = new List<string>();
                        foreach (var s in heder)
                            if (!string.IsNullOrEmpty(s))
                                columsForItems.Add(s);
                        heder = columsForItems.ToArray();
                        ev.Graphics.DrawString(heder[0], courierFont, courierBrush, rect1, drawFormatLeft);
                        ev.Graphics.DrawString(heder[1], courierFont, courierBrush, rect1, drawFormatDesno);

                    }
                    else
                    {
                        // For tmp_invoiceType 2, a "Повраћај:" row is added before the "========"
                        // row, with the change due read from racuni_view. If the read or any parse
                        // fails, the catch leaves only the label printed.
                        if (tmp_invoiceType == 2)
                        {
                            moveYcordLines += lineHeigth;
                            rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                            ev.Graphics.DrawString("Повраћај:", courierFont, courierBrush, rect1, drawFormatLeft);
                            double povracaj = 0;
                            try {
                                double dataCash = 0;
                                double dataCard = 0;
                                double dataCheck = 0;
                                double dataWireTransfer = 0;
                                double dataVoucher = 0;
                                double dataMobileMoney = 0;
                                double dataOther = 0;
                                double dataUkupno = 0;
                                using (MySqlConnection conn = new MySqlConnection(variable.connStr))
                                {
                                    CultureInfo ci = new CultureInfo("en-US");
                                    ci.NumberFormat.NumberDecimalSeparator = ".";

                                    conn.Open();
                                    // selectDG is formatted into the query text. The result of
                                    // reader.Read() is not checked: with no matching row the field
                                    // reads throw and the catch leaves the amount blank.
                                    string sql = string.Format("select * from racuni_view where id = {0} limit 1", selectDG);
                                    MySqlCommand cmdd = new MySqlCommand(sql, conn);
                                    MySqlDataReader reader = cmdd.ExecuteReader();
                                    reader.Read();
                                    dataCash = myVar.toDouble(reader["_Cash"].ToString());
                                    dataCard = myVar.toDouble(reader["_Card"].ToString());
                                    dataCheck = myVar.toDouble(reader["_Check"].ToString());
                                    dataWireTransfer = myVar.toDouble(reader["_Wire_Transfer"].ToString());
                                    dataVoucher = myVar.toDouble(reader["_Voucher"].ToString());
                                    dataMobileMoney = myVar.toDouble(reader["_Mobile_Money"].ToString());
                                    dataOther = myVar.toDouble(reader["_Other"].ToString());
                                    dataUkupno = myVar.toDouble(reader["ukupno"].ToString());
                                }
                                // If the invoice shows no payment at all (all seven methods 0),
                                // cash is taken to equal the total. The change due then comes out
                                // 0 and not minus the total. For example, with total 1200 and all
                                // methods 0, cash becomes 1200 and 1200-1200 = 0.
                                if (dataCash + dataWireTransfer + dataOther + dataMobileMoney +dataVoucher + dataCheck +dataCard == 0)
                                    dataCash = dataUkupno;
                                // Change due is the sum of the payments minus the invoice total.
                                // With cash 1500, card 0 and total 1200, the change due is 300.00.
                                povracaj = dataCash + dataCard + dataCheck + dataWireTransfer + dataVoucher + dataMobileMoney + dataOther - dataUkupno;
                                // N2 prints two decimals using the current culture's separators.
                                ev.Graphics.DrawString(povracaj.ToString("N2"), courierFont, courierBrush, rect1, drawFormatDesno);
                            }
                            catch
                            { }

                        }
                        // The "========" row becomes the start of the next block.
                        lineIndex = i;
                        break;
                    }
                }
            }

            // Three centered rows follow. The first is the "========" row with width paperSize/2.
            // The second is the next row, trimmed, padded with spaces at width paperSize/2 - 10
            // and drawn in the size 10 font. The third is a row whose '=' are stripped and rebuilt
            // at width paperSize/2.
            moveYcordLines += lineHeigth;
            rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
            ev.Graphics.DrawString(myVar.centeredString(lines[lineIndex], variable.paperSize / 2, '='), courierFont, courierBrush, rect1, drawFormat);
            moveYcordLines += lineHeigth;
            lineIndex++;
            rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
            ev.Graphics.DrawString(myVar.centeredString(lines[lineIndex].Trim(), variable.paperSize / 2 - 10, ' '), tippFont, courierBrush, rect1, drawFormat);
            moveYcordLines += lineHeigth;
            lineIndex++;
            rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
            lines[lineIndex] = lines[lineIndex].Replace("=", "");
            ev.Graphics.DrawString(myVar.centeredString(lines[lineIndex], variable.paperSize / 2, '='), courierFont, courierBrush, rect1, drawFormat);
            lineIndex++;
            // Rows up to the next "-----" row are four-column rows split on three spaces. They are
            // placed like the item header, except that on narrow paper the third column's box is
            // 131 wide rather than 145.
            for (int i = lineIndex; i < lines.Count(); i++)
            {
                if (lines[i].Substring(0, 5) != "-----")
                {
                    moveYcordLines += lineHeigth;
                    heder = Regex.Split(lines[i], "   ");
                    columsForItems = new List<string>();
                    foreach (var s in heder)
                        if (!string.IsNullOrEmpty(s))
                            columsForItems.Add(s);
                    heder = columsForItems.ToArray();
                    rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                    ev.Graphics.DrawString(heder[0], courierFont, courierBrush, rect1, drawFormatLeft);
                    if (variable.paperSize == 80)
                    {
                        rect1 = new RectangleF(moveXcordLines, moveYcordLines, 103, lineHeigth);
                        ev.Graphics.DrawString(heder[1], courierFont, courierBrush, rect1, drawFormatDesno);
                        rect1 = new RectangleF(moveXcordLines, moveYcordLines, 191, lineHeigth);
                        ev.Graphics.DrawString(heder[2], courierFont, courierBrush, rect1, drawFormatDesno);
                    }
                    else
                    {
                        rect1 = new RectangleF(moveXcordLines, moveYcordLines, 83, lineHeigth);
                        ev.Graphics.DrawString(heder[1], courierFont, courierBrush, rect1, drawFormatDesno);
                        rect1 = new RectangleF(moveXcordLines, moveYcordLines, 131, lineHeigth);
                        ev.Graphics.DrawString(heder[2], courierFont, courierBrush, rect1, drawFormatDesno);
                    }
                    rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                    ev.Graphics.DrawString(heder[3], courierFont, courierBrush, rect1, drawFormatDesno);
                }
                else
                {
                    // Leaves lineIndex on the closing "-----" row, which is drawn centered at full
                    // width next.
                    lineIndex = i;
                    break;
                }
            }

            moveYcordLines += lineHeigth;
            rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
            ev.Graphics.DrawString(myVar.centeredString(lines[lineIndex], variable.paperSize, '-'), courierFont, courierBrush, rect1, drawFormat);
            lineIndex++;
            // The row after the separator holds a label and a value split on three spaces. They
            // are drawn left and right in one row.
            heder = Regex.Split(lines[lineIndex], "   ");
            columsForItems = new List<string>();
            foreach (var s in heder)
                if (!string.IsNullOrEmpty(s))
                    columsForItems.Add(s);
            heder = columsForItems.ToArray();
            moveYcordLines += lineHeigth;
            rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
            ev.Graphics.DrawString(heder[0], courierFont, courierBrush, rect1, drawFormatLeft);
            ev.Graphics.DrawString(heder[1], courierFont, courierBrush, rect1, drawFormatDesno);

            lineIndex++;
            moveYcordLines += lineHeigth;
            rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
            // Another '=' row is centered with width paperSize/2 before the payment detail rows.
            ev.Graphics.DrawString(myVar.centeredString(lines[lineIndex], variable.paperSize / 2, '='), courierFont, courierBrush, rect1, drawFormat);

            lineIndex++;
            // The next three rows each hold two fields, split on four, two and two spaces. On 80
            // paper both fields share one row, left and right. On narrower paper each field gets
            // its own left-aligned row, so each journal row takes 30 units instead of 15.
            heder = Regex.Split(lines[lineIndex], "    ");
            columsForItems = new List<string>();
            foreach (var s in heder)
                if (!string.IsNullOrEmpty(s))
                    columsForItems.Add(s);
            heder = columsForItems.ToArray();
            if (variable.paperSize == 80)
            {
                moveYcordLines += lineHeigth;
                rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                ev.Graphics.DrawString(heder[0], courierFont, courierBrush, rect1, drawFormatLeft);
                ev.Graphics.DrawString(heder[1], courierFont, courierBrush, rect1, drawFormatDesno);
            }
            else
            {
                moveYcordLines += lineHeigth;
                rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                ev.Graphics.DrawString(heder[0], courierFont, courierBrush, rect1, drawFormatLeft);
                moveYcordLines += lineHeigth;
                rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                ev.Graphics.DrawString(heder[1], courierFont, courierBrush, rect1, drawFormatLeft);
            }
            lineIndex++;
            heder = Regex.Split(lines[lineIndex], "  ");
            columsForItems = new List<string>();
            foreach (var s in heder)
                if (!string.IsNullOrEmpty(s))
                    columsForItems.Add(s);
            heder = columsForItems.ToArray();
            if (variable.paperSize == 80)
            {
                moveYcordLines += lineHeigth;
                rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                ev.Graphics.DrawString(heder[0], courierFont, courierBrush, rect1, drawFormatLeft);
                ev.Graphics.DrawString(heder[1], courierFont, courierBrush, rect1, drawFormatDesno);
            }
            else
            {
                moveYcordLines += lineHeigth;
                rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                ev.Graphics.DrawString(heder[0], courierFont, courierBrush, rect1, drawFormatLeft);
                moveYcordLines += lineHeigth;
                rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                ev.Graphics.DrawString(heder[1], courierFont, courierBrush, rect1, drawFormatLeft);
            }
            lineIndex++;
            heder = Regex.Split(lines[lineIndex], "  ");
            columsForItems = new List<string>();
            foreach (var s in heder)
                if (!string.IsNullOrEmpty(s))
                    columsForItems.Add(s);
            heder = columsForItems.ToArray();

            if (variable.paperSize == 80)
            {
                moveYcordLines += lineHeigth;
                rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                ev.Graphics.DrawString(heder[0], courierFont, courierBrush, rect1, drawFormatLeft);
                ev.Graphics.DrawString(heder[1], courierFont, courierBrush, rect1, drawFormatDesno);
            }
            else
            {
                moveYcordLines += lineHeigth;
                rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                ev.Graphics.DrawString(heder[0], courierFont, courierBrush, rect1, drawFormatLeft);
                moveYcordLines += lineHeigth;
                rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                ev.Graphics.DrawString(heder[1], courierFont, courierBrush, rect1, drawFormatLeft);
            }




            // The QR code encodes verificationUrl at error correction level Q with 20 pixels per
            // module. The clone is drawn scaled into a 200 by 200 box.
            QRCodeGenerator qrGenerator = new QRCodeGenerator();
            QRCodeData qrCodeData = qrGenerator.CreateQrCode(verificationUrl, QRCodeGenerator.ECCLevel.Q);
            QRCode qrCode = new QRCode(qrCodeData);
            Bitmap qrCodeImage = qrCode.GetGraphic(20);

            Image i0 = (Bitmap)qrCodeImage.Clone();

            if (variable.paperSize == 80)
            {
                // The QR top edge comes from lineIndex, not moveYcordLines. With lineIndex 30 it
                // sits at (30 + 3) * 15 + 40 = 535. moveYcordLines then jumps 210, so the rows
                // after it start below the image.
                ev.Graphics.DrawImage(i0, 42, (lineIndex + 3) * 15 + 40, 200, 200);
                lineIndex++;
                moveYcordLines += 210;
                rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                lines[lineIndex] = lines[lineIndex].Replace("=", "");
                ev.Graphics.DrawString(myVar.centeredString(lines[lineIndex], variable.paperSize / 2 - 6, '='), courierFont, courierBrush, rect1, drawFormat);
                // lineIndex += 1 advances the index inside the call. When no row is left, the
                // index runs past the array and the catch ends printing without the last row.
                try
                {
                    moveYcordLines += lineHeigth;
                    rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                    ev.Graphics.DrawString(myVar.centeredString(lines[lineIndex += 1], variable.paperSize / 2 - 6, '='), courierFont, courierBrush, rect1, drawFormat);
                }
                catch
                { }
            }
            else
            {
                // On narrower paper the QR top is (lineIndex + 4) * 16, plus 21 when tipRacuna is
                // 1 and plus 25 otherwise. For example, lineIndex 30 gives 565 or 569.
                if (tipRacuna == 1)
                    ev.Graphics.DrawImage(i0, 4, (lineIndex + 4) * 16 + 21, 200, 200);
                else
                    ev.Graphics.DrawImage(i0, 4, (lineIndex + 4) * 16 + 25, 200, 200);
                lineIndex++;
                // A 215-unit jump clears the image before the closing rows. Those rows get their
                // '=' stripped and rebuilt with width paperSize/2 - 6, as on 80 paper.
                moveYcordLines += 215;
                rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                lines[lineIndex] = lines[lineIndex].Replace("=", "");
                ev.Graphics.DrawString(myVar.centeredString(lines[lineIndex], variable.paperSize / 2 - 6, '='), courierFont, courierBrush, rect1, drawFormat);
                try
                {
                    moveYcordLines += lineHeigth;
                    rect1 = new RectangleF(moveXcordLines, moveYcordLines, lineWidth, lineHeigth);
                    ev.Graphics.DrawString(myVar.centeredString(lines[lineIndex += 1], variable.paperSize / 2 - 6, '='), courierFont, courierBrush, rect1, drawFormat);
                }
                catch
                { }


            }
        }

        /// <summary>
        /// Copies every stored item of the selected invoice into the cart table named by
        /// tabelaKorpe. All the inserts run as one batched command with parameters numbered by row.
        /// </summary>
        private void napuniStavkeUKorpu()
        {
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                string sql;

                // Reads back the id of the row for selectDG. If no row matches, Read() returns
                // false, reader["id"] throws and nothing is copied.
                sql = string.Format("select * from racuni where id = '{0}'", selectDG);
                conn.Open();
                MySqlCommand cmdd = new MySqlCommand(sql, conn);
                MySqlDataReader reader = cmdd.ExecuteReader();
                reader.Read();
                string idR = reader["id"].ToString();
                // Each reader is closed before the next command on the same connection, because
                // MySQL Connector allows only one open data reader per connection.
                reader.Close();

                sql = "select * from st_racuni where id_racuna = @idRacuna";

                cmdd = new MySqlCommand(sql, conn);
                cmdd.Parameters.AddWithValue("@idRacuna", idR);
                reader = cmdd.ExecuteReader();

                // insertCmd collects parameters while the item reader is still open. It gets its
                // text and connection only after that reader is closed.
                MySqlCommand insertCmd = new MySqlCommand();
                int row = 0;
                sql = "";
                while (reader.Read())
                {
                    // Each stored item adds one INSERT whose parameter names carry the row number,
                    // so row 0 uses @sifra0 and row 1 uses @sifra1 and the names never clash in
                    // the batch. A table name cannot be a parameter, so tabelaKorpe is formatted
                    // into the text.
                    sql += string.Format(" insert into {0} (sifra,  naziv, kolicina, porez, cena, ukupno, porezProc, idArt, id_p_stope, oznaka_stope) values ( @sifra{1},  @naziv{1}, @kolicina{1}, @porez{1}, @cena{1}, @ukupno{1}, @porezProc{1}, @idArt{1}, @idPStope{1}, @oznakaStope{1}); ", tabelaKorpe, row);
                    insertCmd.Parameters.AddWithValue("@sifra" + row, reader["sifra"].ToString());
                    insertCmd.Parameters.AddWithValue("@naziv" + row, reader["naziv"].ToString());
                    insertCmd.Parameters.AddWithValue("@kolicina" + row, reader["kolicina"].ToString());
                    // Both porez and porezProc are filled from the item's vrednost_stope.
                    insertCmd.Parameters.AddWithValue("@porez" + row, reader["vrednost_stope"].ToString());
                    insertCmd.Parameters.AddWithValue("@cena" + row, reader["prodajna_cena"].ToString());
                    insertCmd.Parameters.AddWithValue("@ukupno" + row, reader["ukupno"].ToString());
                    insertCmd.Parameters.AddWithValue("@porezProc" + row, reader["vrednost_stope"].ToString());
                    insertCmd.Parameters.AddWithValue("@idArt" + row, reader["id_art"].ToString());
                    insertCmd.Parameters.AddWithValue("@idPStope" + row, reader["id_poreske_stope"].ToString());
                    insertCmd.Parameters.AddWithValue("@oznakaStope" + row, reader["oznaka_stope"].ToString());
                    row++;
                }
                reader.Close();

                cmdd = insertCmd;
                cmdd.CommandText = sql;
                cmdd.Connection = conn;
                // The whole batch runs in one ExecuteReader call. The reader is closed at once,
                // since the inserts return no rows.
                reader = cmdd.ExecuteReader();
                reader.Close();
            }



        }

        /// <summary>
        /// Prepares a full reversal of the selected invoice. It shows the invoice data, then sums
        /// the refunded part of each line's total over the grid rows and puts into every payment
        /// field the stored amount scaled by the refunded share.
        /// Nothing happens when no invoice is selected (selectDG &lt;= 0).
        /// </summary>
        private void storno_all_racun_Click(object sender, EventArgs e)
        {


            if (selectDG > 0)
            {
                using (MySqlConnection conn = new MySqlConnection(variable.connStr))
                {
                    conn.Open();
                    // The reader on this row stays open until after the deoStorna calls, which are
                    // passed this reader to read payment columns.
                    string sql = string.Format("select * from racuni where id = {0}", selectDG);
                    MySqlCommand cmdd = new MySqlCommand(sql, conn);
                    MySqlDataReader reader = cmdd.ExecuteReader();
                    reader.Read();

                    labelRacun.Text = reader["datum"].ToString();
                    labelBroj.Text = "PFR broj računa: " + reader["invoiceNumber"].ToString();
                    labelIznos.Text = "Ukupan iznos računa: " + reader["ukupno"].ToString();
                    // RowCount is turned into a string and back to an int. If the grid shows a
                    // new-row line, its empty cells throw in the catches below and add nothing.
                    int rows = System.Convert.ToInt32(dgItems.RowCount.ToString());
                    double ukup = 0;
                    for (int i = 0; i < rows; i++)
                    {
                        double kol = 0;
                        try
                        {
                            // Cell 4 holds the quantity to refund, capped at the quantity sold
                            // (cell 3) as the refund caps it; the line's total (cell 6) pro rata
                            // for it, rounded to the cent, is the total the refund writes. An empty
                            // or unparsable cell counts as 0 and the row does not stop the sum.
                            kol = Math.Min(myVar.toDouble(dgItems.Rows[i].Cells[4].Value.ToString()), myVar.toDouble(dgItems.Rows[i].Cells[3].Value.ToString()));
                        }
                        catch { }
                        try
                        {
                            // With cell 6 = 1200, cell 3 = 3 and kol 1, this row adds round(1200 *
                            // 1 / 3, 2) = 400.
                            ukup += Math.Round(myVar.toDouble(dgItems.Rows[i].Cells[6].Value.ToString()) * kol / myVar.toDouble(dgItems.Rows[i].Cells[3].Value.ToString()), 2);
                        }
                        catch { }
                    }
                    // Every payment box gets the original's amount in that method scaled by the
                    // refunded share, 0 for a method it did not use: cash 700 + card 500 of 1200,
                    // fully refunded, gives 700 and 500. Voucher, mobile money and other have no
                    // field: rewrite_invoice scales them by the share of the lines it sends.
                    double udeo = Math.Round(ukup, 2) / myVar.toDouble(reader["ukupno"].ToString());
                    // For example, 600 refunded out of a stored total of 1200 gives udeo 0.5. ukup
                    // is rounded to the cent before the division.
                    iznos_gotovina.Text = deoStorna(reader, "_Cash", udeo).ToString();
                    iznos_kartica.Text = deoStorna(reader, "_Card", udeo).ToString();
                    iznos_cek.Text = deoStorna(reader, "_Check", udeo).ToString();
                    iznos_virman.Text = deoStorna(reader, "_Wire_Transfer", udeo).ToString();
                    reader.Close();
                    // The invoice list is hidden and the reversal button shown. makeCopy is
                    // hidden, and the tip list is refilled so a prefix can be chosen.
                    dgRacuni.Visible = false;

                    napuni_tip_box();
                    storniraj.Visible = true;
                    makeCopy.Visible = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the tip list from prefiksi and keeps strArraylist aligned with it. Entry 0 is a
        /// fixed first choice with an empty prefix. Each prefiksi row then adds its naziv to the
        /// list and its prefix at the same index.
        /// </summary>
        private void napuni_tip_box() {

            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                MySqlCommand cmdd = new MySqlCommand("SELECT * FROM prefiksi", conn);
                MySqlDataReader reader = cmdd.ExecuteReader();
                
                // Clearing the list first means a second call does not append duplicates.
                // strArraylist slots are overwritten from 0 but are not cleared past the new
                // count.
                tip.Items.Clear();
                tip.ResetText();
                string prefix, naziv;
                int i = 0;
                prefix = "";
                naziv = "Izaberite ukoliko nije pravno lice";
                strArraylist[i++] = prefix;
                tip.Items.Add(naziv);

                while (reader.Read())
                {
                    prefix = reader["prefix"].ToString();
                    naziv = reader["naziv"].ToString();
                    strArraylist[i++] = prefix;
                    tip.Items.Add(naziv);
                }
                reader.Close();
                conn.Close();
            }
        }

        /// <summary>
        /// Maps the chosen list index to the prefix napuni_tip_box stored at that index; index 0
        /// gives the empty prefix. With no selection, SelectedIndex is -1, the lookup throws and
        /// the catch sets prefix to an empty string.
        /// </summary>
        private void tip_box_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                prefix = strArraylist[tip.SelectedIndex].ToString();
            }
            catch {
                prefix = "";
            
            }
        }
    }
}
