/*
 * Builds a card or ACH payment receipt from a SecurePostUIResult and draws it on a print page. The
 * result-based PrintReceipt builds two lists. The header list holds merchant lines plus tagged
 * "CARDTYPE=" and "TRANSTYPE=" entries. The body list holds "Label: value" lines, with EMV tags
 * and loyalty lines added at the end. The layout overload draws the header, body, approval banner,
 * wrapped terms, acknowledgement, signature image and line, and receipt text, and can call itself
 * once more for a second copy. The static fields _bPrintSigLine and accountType carry state from
 * the building step to the drawing step. On Mono, SetUpPage sets the 72 dpi page that the pixel
 * transform in PrintReceipt assumes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;

namespace IxtaNia
{
    class CCReceiptPrinter
    {
        /// <summary>
        /// Set true at the start of each result-based receipt. It is cleared for PIN-verified EMV,
        /// debit and declined results, and set again by the signature image step. The layout
        /// overload reads it to decide on the "x" line. A direct call to a list overload sees
        /// whatever value the last receipt left.
        /// </summary>
        static bool _bPrintSigLine;
        /// <summary>
        /// Copied from the result so that the layout overload, which receives no result, can still
        /// leave the acknowledgement off one account type.
        /// </summary>
        static string accountType;

        /// <summary>
        /// Mono's print graphics draw text in points, sized at 96 dpi, but lines, images and a
        /// string's clip rectangle in the page unit, hundredths of an inch. On Mono a receipt's
        /// document is made for a 72 dpi page, whose pixels are points, and PrintReceipt lays the
        /// page out in those pixels scaled to hundredths of an inch, so all is drawn on one scale.
        /// </summary>
        internal static void SetUpPage(PrintDocument document)
        {
            if (MonoLayout.IsMono)
                document.DefaultPageSettings.PrinterResolution = new PrinterResolution { Kind = PrinterResolutionKind.Custom, X = 72, Y = 72 };
        }

        /// <summary>
        /// Walks the tag names in SecurePostUIResult.EmvResultTags in their order and adds one line
        /// for each tag whose value is non-empty. A single blank spacer line goes before the first
        /// such line. Returns how many tags were written, so 0 means nothing was added, not even
        /// the spacer.
        /// </summary>
        public static int AddEmvReceiptTags( ref List<string> receiptData, SecurePostUIResult result )
        {
            int iAdded = 0;

            foreach ( string str in SecurePostUIResult.EmvResultTags )
            {
                if ( !string.IsNullOrEmpty( result[str] ) )
                {
                    if ( iAdded == 0 )
                        receiptData.Add( " " );
                    iAdded++;

                    // The application label prints as its bare value, with no "TAG:" prefix.
                    if ( str == "APPLABEL" )
                        receiptData.Add( result[str] );
                    else if ( str == "CVM" )
                    {
                        switch ( result[str] )
                        {
                            // A PIN-verified cardholder needs no signature, so the line is turned
                            // off. "S" and any other value leave the flag as it was.
                            case "P":
                                receiptData.Add( "CVM:  PIN Verified" );

                                _bPrintSigLine = false;
                                break;
                            case "S":
                                receiptData.Add( "CVM:  Signature Verified" );
                                break;
                            default:
                                receiptData.Add( "CVM:  None" );
                                break;
                        }
                    }
                    else
                    {
                        // Tags of three characters or fewer get two spaces after the colon and
                        // longer tags get one. So "ABC" gives "ABC:  v" and "ABCD" gives "ABCD:
                        // v", and both values start in the same column.
                        if ( str.Length > 3 )
                            receiptData.Add( str + ": " + result[str] );
                        else
                            receiptData.Add( str + ":  " + result[str] );
                    }
                }
            }

            return ( iAdded );
        }

        /// <summary>
        /// Draws free text in Arial 8, starting one and a half lines below yPos. It splits on '\n'
        /// and word-wraps each line at 55 characters. Returns the y just below the last drawn row
        /// so the caller can continue from there. An empty input line advances one row without
        /// drawing.
        /// </summary>
        public static float PrintExtra( ref PrintPageEventArgs e, int leftMargin, int rightMargin, float yPos, string strText, string strSpecialHandling )
        {
            Font fontItalic = new Font("Arial", 8, FontStyle.Regular);
            float lineHeight = fontItalic.GetHeight(e.Graphics);
            const int maxLineSize = 55;

            yPos += lineHeight + lineHeight / 2;
            var textLines = strText.Split('\n');

            foreach (string sLine in textLines)
            {
                if (string.IsNullOrEmpty(sLine))
                    yPos += lineHeight;
                else
                {
                    var words = sLine.Split(' ');
                    string printLine = string.Empty;

                    foreach (string sWord in words)
                    {
                        // The pending line is drawn before a word that would take it past 55
                        // characters. For example, 50 characters plus a 6-character word makes 56,
                        // so the word starts the next row. A word over 55 characters still prints
                        // whole on its own row. If it is the first word, an empty row is drawn
                        // before it.
                        if ((printLine.Length > maxLineSize) || ((printLine.Length + sWord.Length) > maxLineSize))
                        {
                            e.Graphics.DrawString(printLine, fontItalic, Brushes.Black, leftMargin, yPos);
                            yPos += lineHeight;
                            printLine = "";
                        }

                        // A space is inserted only between words, so no row starts with one.
                        if (printLine.Length > 0)
                            printLine = printLine + " " + sWord;
                        else
                            printLine += sWord;
                    }

                    // Draws the words left over after the last flush.
                    if (printLine.Length > 0)
                    {
                        e.Graphics.DrawString(printLine, fontItalic, Brushes.Black, leftMargin, yPos);
                        yPos += lineHeight;
                    }
                }
            }

            return (yPos);
        }

        /// <summary>
        /// Works only on the result. It builds header and body strings and leaves all layout to the
        /// list overloads.
        /// </summary>
        public static void PrintReceipt(object sender, PrintPageEventArgs e, SecurePostUIResult result)
        {
            // The page as SetUpPage made it: its pixels, scaled to hundredths of an inch.
            if (MonoLayout.IsMono)
            {
                // Layout coordinates are in hundredths of an inch, and the page unit is 72 dpi
                // pixels. Scaling by 0.72 maps 100 units to 72 pixels, which is one inch.
                e.Graphics.PageUnit = GraphicsUnit.Pixel;
                e.Graphics.Transform = new System.Drawing.Drawing2D.Matrix(0.72f, 0, 0, 0.72f, 0, 0);
            }
            // The result dialogs print an account payment's own receipt.
            if (result.TransactionType == TransactionTypes.AccountPayment)
            {
                // Returns before the static fields are touched, so an account payment leaves them
                // as the last card receipt set them.
                AccountPaymentReceiptPrinter.PrintReceipt(sender, e, result);
                return;
            }
            // Reset for every receipt, because the field is static and would otherwise keep the
            // last receipt's choice.
            _bPrintSigLine = true;
            accountType = result.AccountType;

            List<string> header = new List<string>();
            if (!string.IsNullOrEmpty(QuataTra.Parameters.MerchantName))
                header.Add(QuataTra.Parameters.MerchantName);
            if (!string.IsNullOrEmpty(QuataTra.Parameters.MerchantAddress))
                header.Add(QuataTra.Parameters.MerchantAddress);
            if (!string.IsNullOrEmpty(QuataTra.Parameters.MerchantCityStateZip))
                header.Add(QuataTra.Parameters.MerchantCityStateZip);
            if (!string.IsNullOrEmpty(QuataTra.Parameters.MerchantPhone))
                header.Add(QuataTra.Parameters.MerchantPhone);

            // Terms mark line breaks with "[]". Changing them to '\n' lets PrintExtra split them,
            // so "A[]B" prints as two rows.
            string strTerms = result.Terms;
            string strLineDelimiter = "[]";
            string strNewLine = "\n";

            if ((!string.IsNullOrEmpty(strTerms)) && strTerms.Contains(strLineDelimiter))
            {
                strTerms = strTerms.Replace(strLineDelimiter, strNewLine);
            }

            List<string> receiptData = new List<string>();
            // This branch prints a fixed set of labels even when a value is empty, and only here
            // is a CARDTYPE header entry added. Its upper-cased form "NORLETRA" is what the layout
            // overload compares against to choose the Arial body font, leave out the
            // acknowledgement and print the "Signature/Name" footer.
            if (result.AccountType == "NorleTra")
            {
                header.Add("CARDTYPE=" + result.AccountType.ToUpper());
                header.Add("TRANSTYPE=" + GetTransactionType(result).ToUpper());

                string sMerchantID = result.MerchantID;
                // Keeps the last four characters and pads with 'X' back to the original length.
                // "123456789" becomes "XXXXX6789". IDs of four characters or fewer print unmasked.
                if (sMerchantID.Length > 4)
                    sMerchantID = (sMerchantID.Substring(sMerchantID.Length - 4, 4)).PadLeft(sMerchantID.Length, 'X');
                receiptData.Add("Merchant ID: " + sMerchantID);
                receiptData.Add("Term ID: " + result.TermID);
                receiptData.Add("Date: " + result.Timestamp);
                receiptData.Add("Card Type: NorleTra");
                receiptData.Add("Entry Method: " + result.EntryMethod);

                // The same variable is reused for the card number, masked with lowercase 'x'.
                sMerchantID = result.AccountNumber;
                if (sMerchantID.Length > 4)
                    sMerchantID = (sMerchantID.Substring(sMerchantID.Length - 4, 4)).PadLeft(sMerchantID.Length, 'x');
                receiptData.Add("Card No: " + sMerchantID);

                receiptData.Add("Appr Code: " + result.ProcessorAuthCode);
                receiptData.Add("TransID:  " + result.TransactionID);
                receiptData.Add("OrderID:  " + result.OrderID);

                receiptData.Add("Amount: $ " + result.Amount);
                if (!string.IsNullOrEmpty(result.Cashback))
                    receiptData.Add("Cashback: $ " + result.Cashback);
            }
            else
            {
                // Only non-empty fields are added here. Labels are padded to 17 characters so the
                // values line up under the monospaced body font.
                header.Add("TRANSTYPE=" + GetTransactionType(result).ToUpper());

                if (!string.IsNullOrEmpty(result.MerchantOrderNumber))
                    receiptData.Add("Order#           " + result.MerchantOrderNumber);

                if (!string.IsNullOrEmpty(result.MerchantID))
                {
                    string sMerchantID = result.MerchantID;
                    if (sMerchantID.Length > 4)
                        sMerchantID = (sMerchantID.Substring(sMerchantID.Length - 4, 4)).PadLeft(sMerchantID.Length, 'X');

                    receiptData.Add("MerchantID:      " + sMerchantID);
                }

                if (!string.IsNullOrEmpty(result.TermID))
                    receiptData.Add("Term ID:         " + result.TermID);

                receiptData.Add("Date/Time:       " + result.Timestamp);

                receiptData.Add("Trans Type:      " + GetTransactionType(result));

                decimal parsedAmount = 0;
                // The cash discount is tested first, so only one of the discount and surcharge
                // blocks can print. The subtotal is derived from the total. For Amount "107.00",
                // tax 7.00 and discount 3.00, it prints Subtotal 97.00, Tax 7.00, the discount
                // 3.00 and Total 107.00. If Amount does not parse, TryParse leaves 0, the subtotal
                // is negative and skipped, and Total prints 0.00.
                if (result.OptCashDiscount > 0)
                {
                    decimal.TryParse(result.Amount, out parsedAmount);
                    decimal subtotal = parsedAmount - result.TaxAmount - result.OptCashDiscount;
                    if (subtotal > 0)
                    {
                        receiptData.Add("Subtotal:        $" + subtotal.ToString("0.00"));
                    }
                    if (result.TaxAmount > 0)
                    {
                        receiptData.Add("Tax:             $" + result.TaxAmount.ToString("0.00"));
                    }
                    receiptData.Add("Opt. Cash Disc:  $" + result.OptCashDiscount.ToString("0.00"));
                    receiptData.Add("Total:           $" + parsedAmount.ToString("0.00"));
                }
                else if (result.VantivServiceFee > 0)
                {
                    // The same derivation as the discount block, with the service fee taken out of
                    // the parsed total and printed as a surcharge.
                    decimal parsedTotal = 0;
                    decimal.TryParse(result.Amount, out parsedTotal);
                    decimal subTotal = parsedTotal - result.TaxAmount - result.VantivServiceFee;

                    if (subTotal > 0)
                        receiptData.Add("Subtotal:        $" + subTotal.ToString("0.00"));
                    if (result.TaxAmount > 0)
                        receiptData.Add("Tax:             $" + result.TaxAmount.ToString("0.00"));
                    receiptData.Add("Surcharge Fee:   $" + result.VantivServiceFee.ToString("0.00"));
                    receiptData.Add("Total:           $" + parsedTotal.ToString("0.00"));

                }
                else
                {
                    // Without a discount or fee, amount and cashback print as the raw strings from
                    // the result, not reformatted.
                    if (!string.IsNullOrEmpty(result.Amount))
                        receiptData.Add("Amount:          $" + result.Amount);
                    if (!string.IsNullOrEmpty(result.Cashback))
                        receiptData.Add("Cashback:        $" + result.Cashback);
                }
                    
                if (!string.IsNullOrEmpty(result.EntryMethod))
                    receiptData.Add("Entry Method:    " + result.EntryMethod);

                // ACH results use account and routing labels in place of card labels.
                if (result.PaymentType == PaymentTypes.ACH)
                {
                    if (!string.IsNullOrEmpty(result.AccountHolder))
                        receiptData.Add("Account Name:    " + result.AccountHolder);
                    if (!string.IsNullOrEmpty(result.AccountType))
                        receiptData.Add("Account Type:    " + result.AccountType);

                    string str;
                    if (!string.IsNullOrEmpty(result.RoutingNumber))
                    {
                        str = result.RoutingNumber;
                        // A 4-digit routing number gets five 'X's in front, so it reads as nine
                        // characters. Other lengths print as given.
                        if (str.Length == 4)
                            str = "XXXXX" + str;
                        receiptData.Add("Routing#         " + str);
                    }

                    if (!string.IsNullOrEmpty(result.AccountNumber))
                    {
                        str = result.AccountNumber;
                        // Longer numbers keep their last four characters, X-padded. Four
                        // characters or fewer get "XXXX" in front, so "12" prints as "XXXX12". A
                        // check number, if present, follows after " / ".
                        if (str.Length > 4)
                            str = (str.Substring(str.Length - 4, 4)).PadLeft(str.Length, 'X');
                        else
                            str = "XXXX" + str;

                        if (!string.IsNullOrEmpty(result.CheckNumber))
                            str = str + " / " + result.CheckNumber;

                        receiptData.Add("Account#         " + str);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(result.AccountHolder))
                        receiptData.Add("Cardholder:      " + result.AccountHolder);
                    if (!string.IsNullOrEmpty(result.AccountType))
                        receiptData.Add("Card Type:       " + result.AccountType);
                    if (!string.IsNullOrEmpty(result.AccountNumber))
                    {
                        string strAcctNumber = result.AccountNumber;
                        // The same last-four masking as the merchant ID. Numbers of four
                        // characters or fewer print as they are.
                        if (strAcctNumber.Length > 4)
                            strAcctNumber = (strAcctNumber.Substring(strAcctNumber.Length - 4, 4)).PadLeft(strAcctNumber.Length, 'X');

                        receiptData.Add("Card Number:     " + strAcctNumber);
                    }
                }

                if (!string.IsNullOrEmpty(result.OrderID))
                    receiptData.Add("OrderID:         " + result.OrderID);
                if (!string.IsNullOrEmpty(result.TransactionID))
                    receiptData.Add("TransID:         " + result.TransactionID);
                if (!string.IsNullOrEmpty(result.ProcessorAuthCode))
                {
                    string authCode = result.ProcessorAuthCode;
                    // For a declined result, only the text after the first colon is shown. "A:B"
                    // prints "B", and "A:B:C" also prints "B".
                    if ((result.Declined) && (authCode.Contains(":")))
                    {
                        string[] authCodeSplit = authCode.Split(':');
                        if (authCodeSplit.Length > 1)
                            authCode = authCodeSplit[1];
                    }

                    receiptData.Add("AuthCode:        " + authCode);
                }

                if (!string.IsNullOrEmpty(result.RefCode))
                    receiptData.Add("RefCode:         " + result.RefCode);

                if (!string.IsNullOrEmpty(result.OdometerReading))
                    receiptData.Add("Odometer:        " + result.OdometerReading);
                if (!string.IsNullOrEmpty(result.VehicleID))
                {
                    // One account type labels the vehicle as "Vehicle#". All others use "Vehicle
                    // ID:".
                    if (result.AccountType == "Wright Express")
                        receiptData.Add("Vehicle#         " + result.VehicleID);
                    else
                        receiptData.Add("Vehicle ID:      " + result.VehicleID);
                }
                if (!string.IsNullOrEmpty(result.PurchaseDevSequenceNumber))
                    receiptData.Add("PurDevSeq#       " + result.PurchaseDevSequenceNumber);
            }

            // This applies to both branches. A debit result drops the signature line, and because
            // of the else-if it also skips the card balance line. Food and cash balances print
            // regardless.
            if (result.AccountType == "Debit")
                _bPrintSigLine = false;
            else if (!string.IsNullOrEmpty(result.Balance))
                receiptData.Add("Card Balance:    $" + result.Balance);

            if (!string.IsNullOrEmpty(result.FoodBalance))
                receiptData.Add("Food Stamp Balance: $" + result.FoodBalance);
            if (!string.IsNullOrEmpty(result.CashBalance))
                receiptData.Add("Cash Benefit Balance: $" + result.CashBalance);

            // "==DECLINED==" is a marker, not a printed line. The layout overload skips drawing
            // it, switches the banner to DECLINED and leaves out the acknowledgement.
            if (result.Declined)
            {
                receiptData.Add(" ");
                receiptData.Add(result.DeclineMessage);
                receiptData.Add(" ");
                receiptData.Add("==DECLINED==");
                _bPrintSigLine = false;
            }

            // EMV and loyalty lines are added last, so they print below any decline text.
            CCReceiptPrinter.AddEmvReceiptTags( ref receiptData, result );
            AddLoyaltyDetails(ref receiptData, result);

            CCReceiptPrinter.PrintReceipt(sender, e, header, receiptData, result.SigBmpFilename, strTerms, result.TransactionType);
        }

        /// <summary>
        /// Each points line is gated by its numeric *Value property but prints the matching display
        /// string. A zero or negative value drops the line.
        /// </summary>
        private static void AddLoyaltyDetails(ref List<string> receiptData, SecurePostUIResult result)
        {
            if (!string.IsNullOrEmpty(result.LoyaltyNumber))
                receiptData.Add("Loyalty Number:  " + result.LoyaltyNumber);
            if (result.PointsEarnedValue > 0)
                receiptData.Add("Points Earned:   " + result.PointsEarned);
            if (result.PointsRedeemedValue > 0)
                receiptData.Add("Points Redeemed: " + result.PointsRedeemed);
            if (result.PointsBalanceValue > 0)
                receiptData.Add("Points Balance:  " + result.PointsBalance);
            if (result.PendingPointsValue > 0)
                receiptData.Add("Pending Points:  " + result.PendingPoints);
        }

        /// <summary>
        /// Starts at the smaller of 25 and the top margin, and takes the second-copy setting from
        /// ReceiptCopies2.
        /// </summary>
        public static void PrintReceipt(object sender, System.Drawing.Printing.PrintPageEventArgs e, List<string> header, List<string> receiptData, string sSigBmpFilename, string sExtra, TransactionTypes transType)
        {
            CCReceiptPrinter.PrintReceipt(sender, e, header, receiptData, sSigBmpFilename, sExtra, Math.Min(25, e.MarginBounds.Top),
                QuataTra.Parameters.ReceiptCopies2, transType);        // Initial TOP based on PAGE MARGIN TOP
        }

        /// <summary>
        /// yPos walks down the page as each part is drawn, and yStart stays at fTop so the copy's
        /// height can be measured at the end. bPrint2 allows one recursive call for a second copy.
        /// </summary>
        public static void PrintReceipt(object sender, PrintPageEventArgs e, List<string> header, List<string> receiptData, string sSigBmpFilename, 
            string sExtra, float fTop, bool bPrint2, TransactionTypes transType)
        {
            bool bDeclined = false;

            int iLeft, iRight, iSigBitmapLeft, iSigBitmapRight;

            // Header fonts
            Font font = new Font("Arial", 9, FontStyle.Regular);
            float lineHeight = font.GetHeight(e.Graphics);

            // Row where we print data
            float yPos, yStart;
            yStart = yPos = fTop;
            string strAppendCardTypeString = null;
            System.Drawing.RectangleF headerRect;
            Font tmpFont;

            System.Drawing.StringFormat format = new System.Drawing.StringFormat();
            format.Alignment = System.Drawing.StringAlignment.Center;
            format.LineAlignment = System.Drawing.StringAlignment.Center;

            // Set print bounds and corresponding centering
            var fSizeText = e.PageSettings.PrintableArea;
            if (fSizeText.IsEmpty)
                fSizeText = e.PageBounds;   // Mono leaves the printable area empty: the page it is
            // Pages 400 units (4 inches) wide or narrower use a 10-unit left edge and the
            // printable width less 10 on the right. Wider pages cap the right edge at 400. For an
            // 850-wide page with 100 margins, that gives iLeft 25 and iRight 400.
            if (fSizeText.Width <= 400)
            {
                iLeft = Math.Min(10, e.MarginBounds.Left);
                iRight = (int)(e.PageSettings.PrintableArea.Width - 10);        // Keep within printer's margins
                iRight = Math.Min(iRight, e.PageBounds.Width - (iLeft * 2));
            }
            else
            {
                iLeft = Math.Min(25, e.MarginBounds.Left);
                iRight = Math.Min(400, e.PageBounds.Width - (iLeft * 2));
            }

            if (header != null)
            {
                // Header lines are CENTERED
                if (header.Count > 0)
                {
                    // One row high, spanning iLeft to iRight, so the centred format centres each
                    // header line between those edges.
                    headerRect = new System.Drawing.RectangleF(iLeft, yPos, iRight - iLeft, lineHeight);
                    foreach (string str in header)
                    {
                        // The CARDTYPE entry is never drawn; it is only kept for later layout
                        // choices. The TRANSTYPE entry is drawn bold, with the row moved before
                        // and after it, so it has a blank row above.
                        if (str.StartsWith("CARDTYPE="))
                            strAppendCardTypeString = str.Substring(9);
                        else if (str.StartsWith("TRANSTYPE="))
                        {
                            tmpFont = new System.Drawing.Font(font, System.Drawing.FontStyle.Bold);
                            string tmpStr = str.Substring(10);
                            headerRect.Y += lineHeight;     // Next Row
                            yPos += lineHeight;
                            e.Graphics.DrawString(tmpStr, tmpFont, Brushes.Black, headerRect, format);
                            headerRect.Y += lineHeight;     // Next Row
                            yPos += lineHeight;
                            tmpFont.Dispose();
                        }
                        else
                        {
                            e.Graphics.DrawString(str, font, Brushes.Black, headerRect, format);
                            headerRect.Y += lineHeight;         // Next Row
                            yPos += lineHeight;
                        }
                    }
                }
            }

            // NORLETRA receipts keep the proportional Arial 9 body font. All others switch to
            // monospaced Courier so the space-padded "Label:    value" columns line up.
            if (strAppendCardTypeString != "NORLETRA")
            {
                // regular receipt uses a monospaced body font
                font.Dispose();
                font = new Font("Courier New", 8, FontStyle.Bold);
            }

            SizeF szText = e.Graphics.MeasureString(receiptData[0], font);
            int iMargin = (iRight - iLeft - (int)szText.Width) / 2 + iLeft;       // Add some margins left/right

            lineHeight = szText.Height;

            // Receipt body lines are left-aligned
            foreach (string str in receiptData)
            {
                // The row moves before each draw, so the first body line sits one row below the
                // last header row.
                yPos += lineHeight;

                if (str == "==DECLINED==")
                    bDeclined = true;
                else
                    e.Graphics.DrawString(str, font, Brushes.Black, iMargin, yPos);
            }

            // "APPROVED/DECLINED" is CENTERED
            yPos += lineHeight;
            // The banner is centred one row below the current y, in the body font's row height.
            headerRect = new System.Drawing.RectangleF(iLeft, yPos + lineHeight, iRight - iLeft, lineHeight);
            Font boldFont = new Font("Arial", 9, FontStyle.Bold);
            e.Graphics.DrawString(bDeclined ? "DECLINED" : "APPROVED", boldFont, Brushes.Black, headerRect, format);
            yPos += lineHeight;
            yPos += lineHeight;
            boldFont.Dispose();
            font.Dispose();

            // Extra data with word wrapping
            if (!string.IsNullOrEmpty(sExtra))
                yPos = PrintExtra(ref e, iLeft, iRight, yPos, sExtra, strAppendCardTypeString);

            // Arial 8 is used from here for the acknowledgement and signature parts, with its own
            // line height.
            font = new Font("Arial", 8, FontStyle.Regular);
            lineHeight = font.GetHeight(e.Graphics);

            yPos += lineHeight;

            // The acknowledgement text is left off NorleTra, declined, gift card and "Genesis
            // Credit" receipts.
            if ((strAppendCardTypeString != "NORLETRA") && !bDeclined && transType != TransactionTypes.GiftCard && accountType != "Genesis Credit")
            {
                string[] byLocatorLines = { "Consumer acknowledges receipt of goods and/or", 
                    "services in the amount shown hereon and", 
                    "agrees to perform the obligations set forth by", 
                    "the cardmember's agreement with the issuer." };

                // Center the text
                SizeF szLocatorText = e.Graphics.MeasureString(byLocatorLines[0], font);
                // The four acknowledgement lines are centred as a block on the width of the first
                // one, the same way as the body.
                int localMargin = (iRight - iLeft - (int)szLocatorText.Width) / 2 + iLeft;       // Add some margins left/right

                foreach (string str in byLocatorLines)
                {
                    e.Graphics.DrawString(str, font, Brushes.Black, localMargin, yPos);
                    yPos += lineHeight;
                }
            }

            // The signature area is inset by twice the left edge on both sides. With iLeft 25 and
            // iRight 400 it spans 50 to 350.
            iSigBitmapLeft = iLeft * 2;
            iSigBitmapRight = iRight - iSigBitmapLeft;

            // Signature capture bitmap
            if (!string.IsNullOrEmpty(sSigBmpFilename))
            {
                try
                {
                    using (Image fromFile = Image.FromFile(sSigBmpFilename))
                    {

                        yPos += lineHeight;

                        // Images over 300 in either dimension are resized through
                        // LimitImageDimensions to fit 300 by min(300, height). y then moves by the
                        // drawn height less the one row already added above.
                        if (fromFile.Width > 300 || fromFile.Height > 300)
                        {
                            Bitmap original = new Bitmap(fromFile);
                            Bitmap resized = SecurePostBase.LimitImageDimensions(original, new System.Drawing.Size(300, Math.Min(300, fromFile.Height)));
                            e.Graphics.DrawImage(resized, iSigBitmapLeft, yPos);
                            yPos += resized.Height - lineHeight;
                            original.Dispose();
                            resized.Dispose();
                        }
                        else
                        {
                            e.Graphics.DrawImage(fromFile, iSigBitmapLeft, yPos);
                            yPos += fromFile.Height - lineHeight;
                        }
                    }
                    // A successfully drawn image turns the signature line on, even if debit,
                    // decline or PIN had cleared it.
                    _bPrintSigLine = true;
                }
                catch(Exception ex)
                {
                    Logger.Error("CCReceiptPrinter::PrintReceipt::" + ex.Message);
                    _bPrintSigLine = false; // do not want the line to be printed to the receipt since the signature failed to print
                }
            }

            // Two rows of space go above the "x" and the line.
            yPos += lineHeight + lineHeight;
            // Signature line, gift card transactions do not need one
            if (_bPrintSigLine && transType != TransactionTypes.GiftCard)
            {
                // The rule sits one row plus one unit below the "x", and the caption sits 3 units
                // under the rule.
                e.Graphics.DrawString("x", font, Brushes.Black, iSigBitmapLeft, yPos);
                yPos += lineHeight + 1;
                e.Graphics.DrawLine(Pens.Black, iSigBitmapLeft, yPos, iSigBitmapRight, yPos);

                font.Dispose();
                font = new Font("Arial", 7, FontStyle.Regular);
                lineHeight = font.GetHeight(e.Graphics);

                yPos += 3;
                // These receipts get a "Signature/Name" caption and a centred "Thank You" in Arial
                // 10 bold. Others get "Authorized Signature".
                if (strAppendCardTypeString == "NORLETRA")
                {
                    e.Graphics.DrawString(" Signature/Name", font, Brushes.Black, iSigBitmapLeft, yPos);
                    yPos += lineHeight;

                    tmpFont = new Font("Arial", 10f, FontStyle.Bold);
                    lineHeight = tmpFont.GetHeight(e.Graphics);
                    yPos += lineHeight;
                    headerRect = new System.Drawing.RectangleF(iLeft, yPos + lineHeight, iRight - iLeft, lineHeight);
                    e.Graphics.DrawString("Thank You", tmpFont, Brushes.Black, headerRect, format);
                    yPos += lineHeight;
                    tmpFont.Dispose();
                }
                else
                    e.Graphics.DrawString(" Authorized Signature", font, Brushes.Black, iSigBitmapLeft, yPos);
            }

            font.Dispose();

            // Extra data with word-wrapping
            if (!string.IsNullOrEmpty(QuataTra.Parameters.ReceiptText))
                yPos = PrintExtra(ref e, iLeft, iRight, yPos, QuataTra.Parameters.ReceiptText, null);
            // The height of the copy just drawn.
            float fLength = yPos - yStart;

            if (bPrint2)
            {
                const int rowsToFit = 25;

                // The copy's height is added to the current y to estimate where a second copy
                // would end. For yStart 25 and yPos 500, that is 475 + 500 = 975, and the second
                // copy is drawn only if the bottom margin is beyond 975.
                fLength += yPos;    // End of possible 2nd receipt

                if (fLength < e.MarginBounds.Bottom)
                {
                    System.Drawing.Pen dashedPen = new System.Drawing.Pen(Color.Gray);
                    dashedPen.DashPattern = new float[] { 2, 4 };

                    // 25 units of space above and below the dashed separator.
                    yPos += rowsToFit;
                    e.Graphics.DrawLine(dashedPen, iLeft, yPos, iRight, yPos);

                    yPos += rowsToFit;

                    dashedPen.Dispose();

                    // Passing false stops further recursion, so a page holds at most two copies.
                    PrintReceipt(sender, e, header, receiptData, sSigBmpFilename, sExtra, yPos, false, transType);
                }
            }
        }

        /// <summary>
        /// Maps three gift card processor codes to readable names. Every other code and every other
        /// transaction type falls back to the enum name. The result is used both upper-cased in the
        /// header and as the "Trans Type" body line.
        /// </summary>
        public static string GetTransactionType(SecurePostUIResult result)
        {
            if (result.TransactionType == TransactionTypes.GiftCard)
            {
                switch (result.ProcessorTransactionType)
                {
                    case "SVBALINQRY":
                        return "Gift Card Balance Inquiry";
                    case "SVADDVALUE":
                        return "Gift Card Add Value";
                    case "SVISSUE":
                        return "Gift Card Activation";
                    default:
                        break;
                }
            }
            return result.TransactionType.ToString();
        }
    }
}
