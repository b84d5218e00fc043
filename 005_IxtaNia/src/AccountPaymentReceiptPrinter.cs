/*
 * Draws one printed page of an account payment receipt from a SecurePostUIResult, in the shape of
 * a PrintPage handler with the result as an extra argument. The page holds the merchant header
 * from QuataTra.Parameters, the order, transaction and date lines, the amount, cardholder and card
 * lines, any EMV lines from CCReceiptPrinter, a notice and a signature line. Every row is drawn
 * into one RectangleF that is moved down by one line height. topMargin tracks the same y value in
 * parallel. printLine and print2FontLine advance both by ref, so the final signature line, which
 * is drawn at plain coordinates, lands below all the text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
namespace IxtaNia
{
    class AccountPaymentReceiptPrinter
    {
        public static void PrintReceipt(object sender, PrintPageEventArgs e, SecurePostUIResult result)
        {
            // Caps the top and left offsets at 25 units, or at the page's own margin when that is
            // smaller.
            const int margin = 25;

            //Caculate the top and left of the rectangle to draw the text
            Rectangle marginBounds = e.MarginBounds;
            // Example: MarginBounds.Top of 100 gives a top of 25.
            float topMargin = Math.Min(margin, marginBounds.Top);      //y
            Font sampleFont = new Font("Arial", 9, FontStyle.Regular);
            float lineHeight = sampleFont.GetHeight(e.Graphics);

            int leftMargin;
            int rightMargin;
            RectangleF printableArea = e.PageSettings.PrintableArea;
            if (printableArea.IsEmpty)
                printableArea = e.PageBounds;   // Mono leaves the printable area empty: the page it is
            // A narrow printable area (400 or less) gets a 10-unit left margin and a right edge 10
            // units inside the width. Example: width 288 gives a right edge of 278, further capped
            // by page width minus twice the left margin.
            if (printableArea.Width <= 400)
            {
                leftMargin = Math.Min(10, e.MarginBounds.Left);     //x
                rightMargin = (int)(printableArea.Width - 10);
                rightMargin = Math.Min(rightMargin, e.PageBounds.Width - leftMargin * 2);
            }
            else
            {
                leftMargin = Math.Min(margin, e.MarginBounds.Left);     //x
                // On wider pages the right edge is capped at x = 400. Example: page width 850 with
                // left 25 gives min(400, 800) = 400.
                rightMargin = Math.Min(400, e.PageBounds.Width - leftMargin * 2);
            }

            // rightMargin is used as an x coordinate here, so the rectangle's width is the
            // distance between the two edges.
            RectangleF lineRect = new RectangleF(leftMargin, topMargin, rightMargin - leftMargin, lineHeight);

            Font labelFont = new Font(sampleFont, FontStyle.Bold);

            List<string> list = new List<string>();

            // Empty merchant fields are skipped so the header has no blank rows.
            if (!string.IsNullOrEmpty(QuataTra.Parameters.MerchantName))
            {
                list.Add(QuataTra.Parameters.MerchantName);
            }
            if (!string.IsNullOrEmpty(QuataTra.Parameters.MerchantAddress))
            {
                list.Add(QuataTra.Parameters.MerchantAddress);
            }
            if (!string.IsNullOrEmpty(QuataTra.Parameters.MerchantCityStateZip))
            {
                list.Add(QuataTra.Parameters.MerchantCityStateZip);
            }
            if (!string.IsNullOrEmpty(QuataTra.Parameters.MerchantPhone))
            {
                list.Add(QuataTra.Parameters.MerchantPhone);
            }

            // Y and topMargin must advance together, because the signature line is placed from
            // topMargin alone.
            foreach (string str in list)
            {
                e.Graphics.DrawString(str, labelFont, Brushes.Black, lineRect);
                lineRect.Y += lineHeight;
                topMargin += lineHeight;
            }

            //Skip an extra line between the merchant info and the input params
            lineRect.Y += lineHeight;
            topMargin += lineHeight;

            list = new List<string>();
            list.Add("Order ID: " + result.OrderID);
            list.Add("Transaction ID: " + result.TransactionID);
            list.Add("Date: " + result.Timestamp);

            foreach (string str in list)
            {
                e.Graphics.DrawString(str, sampleFont, Brushes.Black, lineRect);
                lineRect.Y += lineHeight;
                topMargin += lineHeight;
            }

            //Skip an extra line between the input params and the amount
            lineRect.Y += lineHeight;
            topMargin += lineHeight;

            // Labels are drawn in the regular sampleFont and values in the bold labelFont, because
            // font1 goes to str1 and font2 to str2.
            print2FontLine("Amount of Payment: ", "$" + result.Amount, lineHeight, e.Graphics, sampleFont, labelFont, ref topMargin, ref lineRect);

            //Skip an extra line between the amount
            lineRect.Y += lineHeight;
            topMargin += lineHeight;

            // A null AccountType prints as an empty value.
            print2FontLine("Card Type: ", (result.AccountType ?? ""), lineHeight, e.Graphics, sampleFont, labelFont, ref topMargin, ref lineRect);
            print2FontLine("Trans Type: ", "In-Store Payment", lineHeight, e.Graphics, sampleFont, labelFont, ref topMargin, ref lineRect);
            print2FontLine("Cardholder Name: ", result.AccountHolder, lineHeight, e.Graphics, sampleFont, labelFont, ref topMargin, ref lineRect);
            
            // Example: "1 Main" and "Suite 2" give "1 Main, Suite 2". With Address1 empty, only
            // Address2 is printed.
            string str1 = result.Address1;
            if (!string.IsNullOrEmpty(result.Address2))
            {
                if (!string.IsNullOrEmpty(result.Address1))
                    str1 += ", ";
                str1 += result.Address2;
            }
            print2FontLine("Cardholder Address: ", str1, lineHeight, e.Graphics, sampleFont, labelFont, ref topMargin, ref lineRect);

            // Example: "Austin" and "TX" give "Austin, TX", and the zip is then appended after a
            // space. With neither city nor state the line is just " " plus the zip.
            if (!string.IsNullOrEmpty(result.City) && !string.IsNullOrEmpty(result.State))
            {
                str1 = result.City + ", " + result.State;
            }
            else if (!string.IsNullOrEmpty(result.State))
            {
                str1 = result.State;
            }
            else
            {
                str1 = result.City;
            }
            str1 += " " + result.ZipCode;
            print2FontLine("Cardholder City/St/Zip: ", str1, lineHeight, e.Graphics, sampleFont, labelFont, ref topMargin, ref lineRect);
            
            // The label carries the masked groups, and only the last four digits are drawn after
            // it as the value.
            print2FontLine("Card Number: XXXX XXXX XXXX", result.AccountNumberLast4, lineHeight, e.Graphics, sampleFont, labelFont, ref topMargin, ref lineRect);

            //card Auth text
            lineRect.Y += lineHeight * 2;
            topMargin += lineHeight * 2;

            var cardAuthText = new List<string>();
            // The list is filled through ref. When it stays empty, no rows and no two-line gap are
            // added.
            CCReceiptPrinter.AddEmvReceiptTags(ref cardAuthText, result);

            if (cardAuthText.Count > 0)
            {
                foreach (string str in cardAuthText)
                {
                    e.Graphics.DrawString(str, sampleFont, Brushes.Black, lineRect);
                    lineRect.Y += lineHeight;
                    topMargin += lineHeight;
                }

                lineRect.Y += lineHeight * 2;
                topMargin += lineHeight * 2;
            }

            printLine("This transaction will be posted to your account effective today.", lineHeight, e.Graphics, sampleFont, ref topMargin, ref lineRect);
            printLine("It may take several days to be reflected on your account.", lineHeight, e.Graphics, sampleFont, ref topMargin, ref lineRect);

            // The bold font is no longer needed after the notice lines, while sampleFont is still
            // used below.
            labelFont.Dispose();

            //Add some space for the signature line
            lineRect.Y += lineHeight * 3;
            topMargin += lineHeight * 3;

            //Print the signature line

            topMargin += lineHeight + 1;
            // The line runs from the left margin to 100 units short of the right edge, one line
            // height plus 1 below the text.
            e.Graphics.DrawLine(Pens.Black, leftMargin, topMargin, rightMargin - 100, topMargin);

            sampleFont.Dispose();
            // The caption uses a smaller 7-point font and is drawn 3 units below the line at a
            // point, not inside lineRect.
            sampleFont = new Font("Arial", 7, FontStyle.Regular);
            lineHeight = sampleFont.GetHeight(e.Graphics);

            //Print the authorized signature under the line

            topMargin += 3;
            e.Graphics.DrawString(" Authorized Signature", sampleFont, Brushes.Black, leftMargin, topMargin);

            sampleFont.Dispose();
        }

        /// <summary>
        /// Draws one row in font f and moves both the rectangle and yPos down by lineHeight.
        /// </summary>
        private static void printLine(string str, float lineHeight, Graphics g, Font f, ref float yPos, ref RectangleF lineRect)
        {
            g.DrawString(str, f, Brushes.Black, lineRect);
            lineRect.Y += lineHeight;
            yPos = yPos + lineHeight;
        }

        /// <summary>
        /// Draws str1, shifts X right by str1's measured width, draws str2 there, then restores X
        /// and moves down one row. Example: a label measuring 120 at X 25 puts the value at 145.
        /// </summary>
        private static void print2FontLine(string str1, string str2, float lineHeight, Graphics g, Font font1, Font font2, ref float yPos, ref RectangleF lineRect)
        {
            //Save the X position for the next line to be printed at the left margin
            float xPos = lineRect.X;

            //Measure the length of str1 in the first font.
            float width = g.MeasureString(str1, font1).Width;

            //Print str1 in the first font
            g.DrawString(str1, font1, Brushes.Black, lineRect);
            lineRect.X += width;

            //Print str2 in the second font
            g.DrawString(str2, font2, Brushes.Black, lineRect);

            //Move the lineRect to the next line
            lineRect.X = xPos;
            lineRect.Y += lineHeight;
            yPos = yPos + lineHeight;
        }
    }
}
