/*
 * Prints a receipt from the journal text and fills the payment-amount boxes on the invoice form.
 * printInvoiceTest splits journal into lines and walks through them in a fixed order of sections:
 * a title, header rows, item pairs, summary rows, a second table, closing label/value rows and a
 * QR code built from verificationUrl. A running line index (counter) and a vertical position
 * (topMargin) carry state from one section to the next. Separator lines that start with dashes or
 * equals signs end each variable-length section. Each payment button puts the saberiNalog() total
 * into one amount box and clears the other six.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using QRCoder;

namespace serviceVehicle {
    public partial class fakture : KryptonForm {
        # region VIRMANS,OSTALO
        #endregion
        # region PRINT FAKTURE

        /// <summary>
        /// Print-page handler that draws the whole receipt onto a single page. It reads the journal
        /// and verificationUrl fields and variable.paperSize. Before each printed row, topMargin
        /// grows by 15, so the vertical order of the output matches the order of the code below.
        /// Journal lines are reached by index, so the journal must keep the exact section order
        /// this method walks.
        /// </summary>
        private void printInvoiceTest(object sender, System.Drawing.Printing.PrintPageEventArgs ev) {
            // Splits only on CRLF. All later indexing counts lines in this array.
            string[] lines = System.Text.RegularExpressions.Regex.Split(journal, "\r\n");
            System.Drawing.Font field = new System.Drawing.Font("Courier New", 8);
            System.Drawing.SolidBrush blackBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

            //57mm => 192px
            //80mm => 275px

            float width = 0;
            // Text column width in pixels. Paper size 80 gets 275; any other value falls back to
            // the 57mm width of 192.
            if (variable.paperSize== 80) {
                width = 275;
            }else {
                width = 192;
            }
                
            // yPos is never changed. It serves as the height of every drawing rectangle, so each
            // row is a 15-unit band whose top is the current topMargin.
            float yPos = 15,
                   leftMargin = 5,
                   topMargin = 40;

            System.Drawing.Image img = Properties.Resources.logos_black1;

            // Logo placement and height depend on paper size. Both variants draw it 200 wide.
            if (variable.paperSize == 80) {
                ev.Graphics.DrawImage(img,42, 5, 200, 35);
            }else {
                ev.Graphics.DrawImage(img, 2, 16, 200, 30);
            }

            // Strips every '=' from the title line, then lets centeredString pad it back with '='.
            // For paperSize 80 the width argument is 80/2 - 4 = 36.
            lines[0] = lines[0].Replace("=", "");
            lines[0] = myVar.centeredString(lines[0], ((variable.paperSize / 2) - 4), '=');

            System.Drawing.StringFormat centerText = new System.Drawing.StringFormat();
            centerText.LineAlignment = System.Drawing.StringAlignment.Center;
            centerText.Alignment = System.Drawing.StringAlignment.Center;

            // The title row sits at topMargin 40, just below the logo.
            System.Drawing.RectangleF drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
            ev.Graphics.DrawString(lines[0], field, blackBrush, drawRect, centerText);

            // rtlStringDes (Near) is used for labels and rtlString (Far) for values. Drawing one
            // of each into the same rectangle gives a row with the label on the left and the value
            // on the right.
            System.Drawing.StringFormat rtlStringDes = new System.Drawing.StringFormat() { Alignment = System.Drawing.StringAlignment.Near } ; 
            System.Drawing.StringFormat rtlString = new System.Drawing.StringFormat() { Alignment = System.Drawing.StringAlignment.Far };

            // This advance draws nothing. Because the loop below adds another 15 before its first
            // row, one empty band is left under the title.
            topMargin = topMargin + 15;
            drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);

            string nameOfLine = "Артикли";
            int artOfset = myVar.seekEleInArr(lines, nameOfLine);
            int counter = 0;
            for (int i = 1; i < (artOfset - 2); i++) {
                topMargin = topMargin + 15;
                drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
                // Splits on three consecutive spaces and drops empty pieces, so a "label   value"
                // line becomes two tokens. A line without such a gap stays as one token.
                string[] tokens = System.Text.RegularExpressions.Regex.Split(lines[i], "   ");
                List<string> tempArr = new List<string>();
                foreach(string jj in tokens) {
                    if (!string.IsNullOrEmpty(jj))
                        tempArr.Add(jj);
                }
                tokens = tempArr.ToArray();
                // For the first six lines, a second token longer than one character gives a
                // two-column row; otherwise the first token is centered. A missing second token
                // throws inside the try, and the catch centers the first token instead.
                if (i <= 6) {
                    try {
                        if (tokens[1].Trim().Length>1) {
                            ev.Graphics.DrawString(tokens[0], field, blackBrush, drawRect, rtlStringDes);
                            ev.Graphics.DrawString(tokens[1], field, blackBrush, drawRect, rtlString);
                        } else {
                            ev.Graphics.DrawString(tokens[0], field, blackBrush, drawRect, centerText);
                        }
                    } catch {
                        ev.Graphics.DrawString(tokens[0], field, blackBrush, drawRect, centerText);
                    }
                } else {
                    try {
                        ev.Graphics.DrawString(tokens[0], field, blackBrush, drawRect, rtlStringDes);
                        ev.Graphics.DrawString(tokens[1], field, blackBrush, drawRect, rtlString);
                    } catch {
                        ev.Graphics.DrawString(tokens[0], field, blackBrush, drawRect, centerText);
                    }
                }
                counter = i;
            }
            topMargin = topMargin + 15;
            drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
            // The line just before the marker is rebuilt as a dash rule: its dashes are removed
            // and centeredString pads it again. On 80mm paper the width is 80/2 + 10 = 50.
            lines[artOfset - 1] = lines[artOfset - 1].Replace("-", "");
            if (variable.paperSize == 80) {
                ev.Graphics.DrawString(myVar.centeredString(lines[artOfset - 1], ((variable.paperSize / 2) + 10), '-') , field, blackBrush, drawRect, centerText);
            } else {
                ev.Graphics.DrawString(myVar.centeredString(lines[artOfset - 1], ((variable.paperSize / 2) + 0), '-'), field, blackBrush, drawRect, centerText);
            }
            topMargin = topMargin + 15;
            drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
            // The marker line and the line after it are drawn left-aligned, one row each.
            ev.Graphics.DrawString(lines[artOfset], field, blackBrush, drawRect, rtlStringDes);

            topMargin = topMargin + 15;
            drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
            ev.Graphics.DrawString(lines[artOfset + 1], field, blackBrush, drawRect, rtlStringDes);
            // Splits on single spaces, so every word becomes a token; at least four words are
            // needed. The first word is drawn left. The rest are right-aligned against rectangles
            // of width 103, 191 and the full width on 80mm, or 83, 145 and the full width
            // otherwise. This puts their right edges at 108, 196 and 280 on 80mm paper.
            string[] tokens1 = System.Text.RegularExpressions.Regex.Split(lines[artOfset + 2], " ");
            List<string> tempArr1 = new List<string>();
            foreach (string jj in tokens1) {
                if (!string.IsNullOrEmpty(jj))
                    tempArr1.Add(jj);
            }
            tokens1 = tempArr1.ToArray();

            topMargin = topMargin + 15;
            drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
            ev.Graphics.DrawString(tokens1[0], field, blackBrush, drawRect, rtlStringDes);
            if (variable.paperSize == 80) {
                drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, 103, yPos);
                ev.Graphics.DrawString(tokens1[1], field, blackBrush, drawRect, rtlString);
                drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, 191, yPos);
                ev.Graphics.DrawString(tokens1[2], field, blackBrush, drawRect, rtlString);
            } else {
                drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, 83, yPos);
                ev.Graphics.DrawString(tokens1[1], field, blackBrush, drawRect, rtlString);
                drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, 145, yPos);
                ev.Graphics.DrawString(tokens1[2], field, blackBrush, drawRect, rtlString);
            }
            drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
            ev.Graphics.DrawString(tokens1[3], field, blackBrush, drawRect, rtlString);

            // Items come in pairs: a name line at i and a figures line at i + 1, so the index
            // steps by 2. The loop stops at a line starting with five dashes. Every line it
            // reaches must be at least five characters long for Substring.
            for (int i = artOfset + 3; i < lines.Count(); i += 2) {
                if (lines[i].Substring(0, 5) != "-----") {
                    topMargin = topMargin + 15;
                    drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
                    ev.Graphics.DrawString(lines[i], field, blackBrush, drawRect, rtlStringDes);

                    // The figures line is split into three words. The first two are right-aligned
                    // at widths 103 and 191 on 80mm, or 83 and 125 otherwise. The third is
                    // right-aligned at the full width.
                    tokens1 = System.Text.RegularExpressions.Regex.Split(lines[i + 1], " ");
                    tempArr1 = new List<string>();
                    foreach (string jj in tokens1) {
                        if (!string.IsNullOrEmpty(jj))
                            tempArr1.Add(jj);
                    }
                    tokens1 = tempArr1.ToArray();
                    topMargin = topMargin + 15;
                    if (variable.paperSize == 80) {
                        drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, 103, yPos);
                        ev.Graphics.DrawString(tokens1[0], field, blackBrush, drawRect, rtlString);
                        drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, 191, yPos);
                        ev.Graphics.DrawString(tokens1[1], field, blackBrush, drawRect, rtlString);
                    } else {
                        drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, 83, yPos);
                        ev.Graphics.DrawString(tokens1[0], field, blackBrush, drawRect, rtlString);
                        drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, 125, yPos);
                        ev.Graphics.DrawString(tokens1[1], field, blackBrush, drawRect, rtlString);
                    }
                    drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
                    ev.Graphics.DrawString(tokens1[2], field, blackBrush, drawRect, rtlString);
                    // counter holds the index of the last figures line printed. The dash line that
                    // stopped the loop is then at counter + 1.
                    counter = i + 1;
                } else {
                    break;
                }
            }

            topMargin = topMargin + 15;
            counter = counter + 1;
            drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
            ev.Graphics.DrawString(myVar.centeredString(lines[counter], variable.paperSize, '-'), field, blackBrush, drawRect, centerText);

            counter++;
            // Label/value rows split on four spaces, printed until a line that starts with eight
            // '='. counter is then set to that line's index.
            for (int i = counter;  i< lines.Count(); i++) {
                if (lines[i].Substring(0, 8) != "========") {
                    topMargin = topMargin + 15;
                    drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
                    tokens1 = System.Text.RegularExpressions.Regex.Split(lines[i], "    ");
                    tempArr1 = new List<string>();
                    foreach (string jj in tokens1) {
                        if (!string.IsNullOrEmpty(jj))
                            tempArr1.Add(jj);
                    }
                    tokens1 = tempArr1.ToArray();
                    ev.Graphics.DrawString(tokens1[0], field, blackBrush, drawRect, rtlStringDes);
                    ev.Graphics.DrawString(tokens1[1], field, blackBrush, drawRect, rtlString);
                } else {
                    counter = i;
                    break;
                }
            }
            topMargin = topMargin + 15;
            drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
            // Redraws that '=' line centered at half the paper width.
            ev.Graphics.DrawString(myVar.centeredString(lines[counter], variable.paperSize/2, '='), field, blackBrush, drawRect, centerText);

            topMargin = topMargin + 15;
            counter++;
            drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
            // The next line is trimmed and padded with spaces to half the paper width, so it
            // appears centered.
            ev.Graphics.DrawString(myVar.centeredString(lines[counter].Trim(), variable.paperSize / 2, ' '), field, blackBrush, drawRect, centerText);

            topMargin = topMargin + 15;
            counter++;
            drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
            // The following line has its '=' removed and is padded with '=' again at half the
            // paper width.
            lines[counter] = lines[counter].Replace("=", "");
            ev.Graphics.DrawString(myVar.centeredString(lines[counter], variable.paperSize / 2, '='), field, blackBrush, drawRect, centerText);

            counter++;
            // Four-column rows split on three spaces, with the same column edges as the earlier
            // four-word line. They run until a line that starts with five dashes, and counter is
            // set to that index.
            for(int i=counter; i< lines.Count(); i++) {
                if (lines[i].Substring(0, 5) != "-----") {
                    topMargin = topMargin + 15;
                    tokens1 = System.Text.RegularExpressions.Regex.Split(lines[i], "   ");
                    tempArr1 = new List<string>();
                    foreach (string jj in tokens1) {
                        if (!string.IsNullOrEmpty(jj))
                            tempArr1.Add(jj);
                    }
                    tokens1 = tempArr1.ToArray();
                    drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
                    ev.Graphics.DrawString(tokens1[0], field, blackBrush, drawRect, rtlStringDes);
                    if (variable.paperSize == 80) {
                        drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, 103, yPos);
                        ev.Graphics.DrawString(tokens1[1], field, blackBrush, drawRect, rtlString);
                        drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, 191, yPos);
                        ev.Graphics.DrawString(tokens1[2], field, blackBrush, drawRect, rtlString);
                    } else {
                        drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, 83, yPos);
                        ev.Graphics.DrawString(tokens1[1], field, blackBrush, drawRect, rtlString);
                        drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, 145, yPos);
                        ev.Graphics.DrawString(tokens1[2], field, blackBrush, drawRect, rtlString);
                    }
                    drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
                    ev.Graphics.DrawString(tokens1[3], field, blackBrush, drawRect, rtlString);
                } else {
                    counter = i;
                    break;
                }
            }
            topMargin = topMargin + 15;
            drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
            // Redraws the closing dash line at the full paperSize width.
            ev.Graphics.DrawString(myVar.centeredString(lines[counter], variable.paperSize, '-'), field, blackBrush, drawRect, centerText);

            counter++;
            // One label/value row taken from the next line, split on three spaces.
            tokens1 = System.Text.RegularExpressions.Regex.Split(lines[counter], "   ");
            tempArr1 = new List<string>();
            foreach (string jj in tokens1) {
                if (!string.IsNullOrEmpty(jj))
                    tempArr1.Add(jj);
            }
            tokens1 = tempArr1.ToArray();
            topMargin = topMargin + 15;
            drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
            ev.Graphics.DrawString(tokens1[0], field, blackBrush, drawRect, rtlStringDes);
            ev.Graphics.DrawString(tokens1[1], field, blackBrush, drawRect, rtlString);

            counter++;
            topMargin = topMargin + 15;
            drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
            // The next line is centered with '=' padding. Unlike the other '=' rows, its existing
            // '=' characters are not removed first.
            ev.Graphics.DrawString(myVar.centeredString(lines[counter], variable.paperSize / 2, '='), field, blackBrush, drawRect, centerText);

            counter++;
            // Three label/value lines follow, split on four, two and four spaces in that order. On
            // 80mm paper each fits on one row with the value on the right; otherwise the label and
            // the value take two left-aligned rows, adding an extra 15 each time.
            tokens1 = System.Text.RegularExpressions.Regex.Split(lines[counter], "    ");
            tempArr1 = new List<string>();
            foreach (string jj in tokens1) {
                if (!string.IsNullOrEmpty(jj))
                    tempArr1.Add(jj);
            }
            tokens1 = tempArr1.ToArray();
            if (variable.paperSize == 80) {
                topMargin = topMargin + 15;
                drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
                ev.Graphics.DrawString(tokens1[0], field, blackBrush, drawRect, rtlStringDes);
                ev.Graphics.DrawString(tokens1[1], field, blackBrush, drawRect, rtlString);
            } else {
                topMargin = topMargin + 15;
                drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
                ev.Graphics.DrawString(tokens1[0], field, blackBrush, drawRect, rtlStringDes);
                topMargin = topMargin + 15;
                drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
                ev.Graphics.DrawString(tokens1[1], field, blackBrush, drawRect, rtlStringDes);
            }

            counter++;
            tokens1 = System.Text.RegularExpressions.Regex.Split(lines[counter], "  ");
            tempArr1 = new List<string>();
            foreach (string jj in tokens1) {
                if (!string.IsNullOrEmpty(jj))
                    tempArr1.Add(jj);
            }
            tokens1 = tempArr1.ToArray();
            if (variable.paperSize == 80) {
                topMargin = topMargin + 15;
                drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
                ev.Graphics.DrawString(tokens1[0], field, blackBrush, drawRect, rtlStringDes);
                ev.Graphics.DrawString(tokens1[1], field, blackBrush, drawRect, rtlString);
            } else {
                topMargin = topMargin + 15;
                drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
                ev.Graphics.DrawString(tokens1[0], field, blackBrush, drawRect, rtlStringDes);
                topMargin = topMargin + 15;
                drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
                ev.Graphics.DrawString(tokens1[1], field, blackBrush, drawRect, rtlStringDes);
            }

            counter++;
            tokens1 = System.Text.RegularExpressions.Regex.Split(lines[counter], "    ");
            tempArr1 = new List<string>();
            foreach (string jj in tokens1) {
                if (!string.IsNullOrEmpty(jj))
                    tempArr1.Add(jj);
            }
            tokens1 = tempArr1.ToArray();
            if (variable.paperSize == 80) {
                topMargin = topMargin + 15;
                drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
                ev.Graphics.DrawString(tokens1[0], field, blackBrush, drawRect, rtlStringDes);
                ev.Graphics.DrawString(tokens1[1], field, blackBrush, drawRect, rtlString);
            } else {
                topMargin = topMargin + 15;
                drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
                ev.Graphics.DrawString(tokens1[0], field, blackBrush, drawRect, rtlStringDes);
                topMargin = topMargin + 15;
                drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
                ev.Graphics.DrawString(tokens1[1], field, blackBrush, drawRect, rtlStringDes);
            }

            // Encodes verificationUrl with error-correction level Q. GetGraphic(20) renders 20
            // pixels per module, and the image is then scaled into a 200×200 box.
            QRCodeGenerator qrGenerator = new QRCodeGenerator();
            QRCodeData qrCodeData = qrGenerator.CreateQrCode(verificationUrl, QRCodeGenerator.ECCLevel.Q);
            QRCode qrCode = new QRCode(qrCodeData);
            System.Drawing.Bitmap bitmap = qrCode.GetGraphic(20);

            System.Drawing.Image im = (System.Drawing.Bitmap)bitmap.Clone();
            
            if (variable.paperSize == 80) {
                // The QR code's top edge comes from counter, not from topMargin: on 80mm it is
                // (counter + 3) * 15 + 10, so counter 40 gives 625. The 57mm formula (counter + 4)
                // * 16 + 8 gives 712 for the same counter. The text below it is placed at
                // topMargin + 210, so the QR code and that text line up only when the line index
                // and the running position grow together.
                ev.Graphics.DrawImage(im, 42, (counter + 3) * 15 + 10, 200, 200);
                counter++;
                topMargin = topMargin + 210;
                drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
                // The line after the last label/value row has its '=' removed and is re-padded
                // with '=' to width 80/2 - 6 = 34 on 80mm paper.
                lines[counter] = lines[counter].Replace("=", "");
                ev.Graphics.DrawString(myVar.centeredString(lines[counter], ((variable.paperSize/2) -6), '='), field, blackBrush, drawRect, centerText);
            } else {
                ev.Graphics.DrawImage(im, 4, (counter + 4) * 16 + 8, 200, 200);
                counter++;
                topMargin = topMargin + 210;
                drawRect = new System.Drawing.RectangleF(leftMargin, topMargin, width, yPos);
                lines[counter] = lines[counter].Replace("=", "");
                ev.Graphics.DrawString(myVar.centeredString(lines[counter], ((variable.paperSize/2) -6), '='), field, blackBrush, drawRect, centerText);
            }
        }
        # endregion
        private void fldRegistracija_Click(object sender, EventArgs e) { }
        void button1_Click(object sender, System.EventArgs e) {
            // Hides addArtBox.
            addArtBox.Visible = false;
        }
        /// <summary>
        /// Sets the full order total as the cash amount and empties the other six amount boxes, so
        /// only one method carries the total. ToString uses the current culture's number format.
        /// The five handlers below follow the same pattern for their own box.
        /// </summary>
        private void btn_gotovina_Click(object sender, EventArgs e) {
            iznos_gotovina.Text = saberiNalog().ToString();
            iznos_kartica.Text = "";
            iznos_virman.Text = "";
            iznos_mob.Text = "";
            iznos_cek.Text = "";
            iznos_vaucer.Text = "";
            _iznosOstalo.Text = "";
        }
        private void btn_kartica_Click(object sender, EventArgs e) {
            iznos_gotovina.Text = "";
            iznos_kartica.Text = saberiNalog().ToString();
            iznos_virman.Text = "";
            iznos_mob.Text = "";
            iznos_cek.Text = "";
            iznos_vaucer.Text = "";
            _iznosOstalo.Text = "";
        }
        private void btn_cek_Click(object sender, EventArgs e) {
            iznos_gotovina.Text = "";
            iznos_kartica.Text = "";
            iznos_virman.Text = "";
            iznos_mob.Text = "";
            iznos_cek.Text = saberiNalog().ToString();
            iznos_vaucer.Text = "";
            _iznosOstalo.Text = "";
        }
        private void btn_virman_Click(object sender, EventArgs e) {
            iznos_gotovina.Text = "";
            iznos_kartica.Text = "";
            iznos_virman.Text = saberiNalog().ToString();
            iznos_mob.Text = "";
            iznos_cek.Text = "";
            iznos_vaucer.Text = "";
            _iznosOstalo.Text = "";
        }
        private void btn_mob_Click(object sender, EventArgs e) {
            iznos_gotovina.Text = "";
            iznos_kartica.Text = "";
            iznos_virman.Text = "";
            iznos_mob.Text = saberiNalog().ToString();
            iznos_cek.Text = "";
            iznos_vaucer.Text = "";
            _iznosOstalo.Text = "";
        }
        private void _ostaliTipPlacanja_Click(object sender, EventArgs e) {
            iznos_gotovina.Text = "";
            iznos_kartica.Text = "";
            iznos_virman.Text = "";
            iznos_mob.Text = "";
            iznos_cek.Text = "";
            iznos_vaucer.Text = "";
            _iznosOstalo.Text = saberiNalog().ToString();
        }
        /// <summary>
        /// Releases the designer's components container only when disposing managed resources, then
        /// hands off to the base form's Dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
