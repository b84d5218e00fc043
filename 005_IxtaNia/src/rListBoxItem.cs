/*
 * Holds one transaction's display fields and paints it as a row of an owner-drawn list box.
 * drawItem fills the background, then either draws a single grey noResults message or lays out
 * five columns whose left edges DetermineStartDrawPos sums from a width array. Each column is
 * handed to a Draw helper that also draws that column's grey right-hand divider. Text widths are
 * measured with the event's Graphics and clamped to the space available, and the helpers create
 * their own Microsoft Sans Serif fonts. Column x positions are measured from zero and y positions
 * from e.Bounds.Y.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia
{
    class rListBoxItem
    {
        /// <summary>
        /// Caption strings drawn before each value; as public mutable fields they can be changed on
        /// an item before drawItem runs, and labelStatus is used by DrawAuthCode.
        /// </summary>
        public string labelOrderID = "Order/Ref ID:";
        public string labelTransID = "Trans. ID:";
        public string labelTransType = "Type:";
        public string labelmerchantOrderNum = "Merchant Order #: ";
        public string labelTransDate = "Date/Time:";
        public string labelStatus = "Status:";
        public string labelcardHolder = "Card Holder:";

        /// <summary>
        /// Backing stores for the properties below, filled by the constructor and changeable
        /// through the properties.
        /// </summary>
        private string _customerName;
        private string _last4;
        private Image _itemImage;
        private string _amount;
        private string _orderID;
        private string _transID;
        private string _transType;
        private string _merchantOrderNum;
        private string _transDate;
        private string _transTime;
        private string _approval;
        private string _authCode;
        private string _noResults;
        private int _id;
        private string _cardtype;

        public string cardtype
        {
            get
            {
                return _cardtype;

            }
            set
            {
                _cardtype = value;
            }
        }
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string approval
        {
            get
            {
                return _approval;
            }
            set
            {
                _approval = value;
            }
        }

        public string authCode
        {
            get
            {
                return _authCode;
            }
            set
            {
                _authCode = value;
            }
        }

        public string merchantOrderNum
        {
            get
            {
                return _merchantOrderNum;
            }
            set
            {
                _merchantOrderNum = value;
            }
        }

        public string transDate
        {
            get
            {
                return _transDate;
            }
            set
            {
                _transDate = value;
            }
        }

        public string transTime
        {
            get
            {
                return _transTime;
            }
            set
            {
                _transTime = value;
            }
        }

        public string orderID
        {
            get
            {
                return _orderID;
            }
            set
            {
                _orderID = value;
            }
        }

        public string transID
        {
            get
            {
                return _transID;
            }
            set
            {
                _transID = value;
            }
        }

        public string transType
        {
            get
            {
                return _transType;
            }
            set
            {
                _transType = value;
            }
        }

        public string amount
        {
            get
            {
                return _amount;
            }
            set
            {
                _amount = value;
            }
        }

        public string customerName
        {
            get
            {
                return _customerName;
            }
            set
            {
                _customerName = value;
            }
        }

        public string last4
        {
            get
            {
                return _last4;
            }
            set
            {
                _last4 = value;
            }
        }

        public Image ItemImage
        {
            get
            {
                return _itemImage;
            }
            set
            {
                _itemImage = value;
            }
        }

        /// <summary>
        /// Any value other than the empty string makes drawItem show only this text; an empty
        /// string selects the full transaction layout.
        /// </summary>
        public string noResults
        {
            get
            {
                return _noResults;
            }
            set
            {
                _noResults = value;
            }
        }

        /// <summary>
        /// Copies each argument into its backing field without checks; authCode must be non-null
        /// whenever noResults is empty, because drawItem calls authCode.Contains.
        /// </summary>
        public rListBoxItem(int id,string customerName, string last4, string amount, string orderID,
            string transID, string transType, string merchantOrderNum, string transDate,string transTime, string approval, string authCode, string noResults,string cardtype, Image image)
        {
            _id = id;
            _customerName = customerName;
            _last4 = last4;
            _amount = amount;
            _orderID = orderID;
            _transID = transID;
            _transType = transType;
            _merchantOrderNum = merchantOrderNum;
            _transDate = transDate;
            _transTime = transTime;
            _approval = approval;
            _authCode = authCode;
            _itemImage = image;
            _noResults = noResults;
            _cardtype = cardtype;
    }

        // This is the method that causes the item to be rendered.  
        public void drawItem(DrawItemEventArgs e, Padding margin, Font customerNameFont, Font last4Font, Font amountFont, Font infoFont,
            Font labelFont, Font labelStatusFont, Font approvalFont,Font authCodeFont, Font noResultsFont, StringFormat aligment, Size imageSize)
        {
            #region Draw Row Background

            // Selected rows get a sky-blue fill and all others white, painted over the whole
            // bounds before any text is drawn.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(Brushes.SkyBlue, e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            }

            #endregion

            // Set column widths
            int imageColWidth = 100;
            // The image column is at least 100 pixels wide and grows to the image's width when
            // larger, so a 120-pixel image gives 120 and a 64-pixel one gives 100.
            int imgWidth;

            if(ItemImage == null)
            {
                imgWidth = imageColWidth; 
            }
            else
            {
                imgWidth = ItemImage.Width > imageColWidth ? ItemImage.Width : imageColWidth;
            }
            

            // Set Column Width Index Values (0,1,2,...)
            int ColImg = 0;
            // These are indices into columnWidths, not pixel values; DetermineStartDrawPos turns
            // each into a left edge.
            int ColBigTextLeft = 1;
            int ColMedTextRight = 2;
            int ColInfoLabelText_1 = 3;
            int ColInfoLabelText_2 = 4;

            // Set/Calculate Column Widths
            int secondColWidth = 90;
            int thirdColWidth = 90;
            int fourthColWidth = 210;
            int fifthColWidth = 200;
            // With a 100-pixel image column the left edges are 0, 100, 190, 280 and 490, each the
            // sum of the widths before it.
            int[] columnWidths = { imgWidth, secondColWidth, thirdColWidth, fourthColWidth, fifthColWidth};

            // Any other value draws only the message and skips the dividers, the row line and all
            // transaction fields.
            if (noResults != string.Empty)
            {
                // The message box starts 242 pixels right of and 25 below the row's corner and
                // keeps the row's full width and height, using the caller's font and alignment.
                Rectangle noResultsBounds = new Rectangle(e.Bounds.X + 242, e.Bounds.Y + 25, e.Bounds.Width, e.Bounds.Height);
                e.Graphics.DrawString(noResults, noResultsFont, Brushes.LightGray, noResultsBounds, aligment);
            }
            else
            {
                // The time is appended after a slash only when present, so date "D" and time "T"
                // show as "D/T", and a missing time shows just "D".
                string transDateTime = string.IsNullOrEmpty(transTime)? transDate:transDate+"/"+ transTime;

                #region Draw Image Column

                // Every column takes its left edge from the shared width array, so changing one
                // width shifts all later columns.
                DrawSaleTypeImage(e, ItemImage, DetermineStartDrawPos(columnWidths, ColImg), imgWidth);

                #endregion

                #region Draw Last4 Column

                // The second column starts at 100 with a 100-pixel image column, and its right
                // edge becomes the next divider.
                DrawLast4(e, last4, DetermineStartDrawPos(columnWidths, ColBigTextLeft), secondColWidth);

                #endregion

                #region Draw Amount Column

                // The colour flags come from substring tests on authCode, and the credit test is
                // checked first, so a code containing both "CREDIT" and "VOID" is drawn red.
                DrawAmount(e, amount, DetermineStartDrawPos(columnWidths, ColMedTextRight), thirdColWidth, authCode.Contains("CREDIT"), authCode.Contains("VOID"));

                #endregion

                #region Draw SaleType,Date,Username Column

                // Captions and values pair by index and are stacked top to bottom.
                string[] labels1 = { labelcardHolder, labelTransDate, labelTransType };
                string[] values1 = { customerName, transDateTime, transType };

                DrawDescriptionValueLabels(e, labels1, values1, fourthColWidth, DetermineStartDrawPos(columnWidths, ColInfoLabelText_1));

                #endregion

                #region Draw OrderID,TransID,MerchantID Column

                string[] labels2 = { labelOrderID, labelTransID, labelmerchantOrderNum };
                string[] values2 = { orderID, transID, merchantOrderNum };

                // This block starts at the fifth column's left edge, which is 490 with a 100-pixel
                // image column.
                DrawDescriptionValueLabels(e, labels2, values2, fourthColWidth, DetermineStartDrawPos(columnWidths, ColInfoLabelText_2));

                #endregion

                #region Draw AuthCode Column

                // The status line sits below the third column's captions; its width limit is the
                // sum of the fourth and fifth left edges, 280 + 490 = 770 with a 100-pixel image
                // column.
                DrawAuthCode(e, DetermineStartDrawPos(columnWidths, ColInfoLabelText_1), DetermineStartDrawPos(columnWidths, ColInfoLabelText_1) +
                                                         DetermineStartDrawPos(columnWidths, ColInfoLabelText_2));

                #endregion

                // The black line is drawn along the row's top edge after the columns, so it lies
                // over the top of their dividers.
                DrawRowLineSeperator(e);
            }

            // Focus the row item if it is selected
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Returns the sum of the widths before index, which is that column's left x; index 0 gives
        /// 0, and an index at or past the array's length also gives 0.
        /// </summary>
        private int DetermineStartDrawPos(int[] columnWidths, int index)
        {
            int startPos = 0;

            if (index < columnWidths.Length)
            {
                for (int i = 0; i < index; i++)
                {
                    startPos += columnWidths[i];
                }
            }

            return startPos;
        }
        /// <summary>
        /// The image is drawn at its own size, 7 pixels in and 15 down from the column's top-left;
        /// with no image, only the divider at the column's right edge is drawn.
        /// </summary>
        private void DrawSaleTypeImage(DrawItemEventArgs e, Image image, int startPos, int columnWidth)
        {
            if (image != null)
            {
                int offsetImageX = 7;
                int offsetImageY = 15;
                e.Graphics.DrawImage(image, startPos + offsetImageX, e.Bounds.Y + offsetImageY, image.Width, image.Height);
            }

            DrawColumnLineSeperator(e, startPos + columnWidth);
        }

        /// <summary>
        /// Right-aligns the number inside its column with 10 pixels of right padding; for a null or
        /// empty value only the divider is drawn.
        /// </summary>
        private void DrawLast4(DrawItemEventArgs e, string last4, int startPos, int columnWidth)
        {
            // font settings
            if (!string.IsNullOrEmpty(last4))
            {
                Font last4Font = new Font("Microsoft Sans Serif", 11, FontStyle.Bold);

                // set the offset
                int offsetText = 35;
                int offsetTextX = 10;
                // Values of four characters or fewer get an "xxx" prefix, so "1234" draws as
                // "xxx1234"; longer values are drawn as given.
                if (last4.Length <= 4)
                {
                    last4 = "xxx" + last4;
                }
                // compute the text dimensions
                int strWidth = (int)Math.Ceiling(e.Graphics.MeasureString(last4, last4Font).Width);
                int width = columnWidth < strWidth ? columnWidth : strWidth; // restric the text width to set value
                // For a 90-pixel column and 60-pixel text the offset is 90 - 60 - 10 = 20, so the
                // text spans 20 to 80 within the column; text that fills the column starts at its
                // edge.
                int startPosofText = (columnWidth - width) == 0 ? 0 : (columnWidth - width) - offsetTextX; //fitting issue was given so added offset    
                // The box sits 35 pixels below the row top and is one font height tall.
                Rectangle last4Bounds = new Rectangle(startPos + startPosofText, e.Bounds.Y + offsetText, width, last4Font.Height);

                // draw the name at the text area of the filled list view item rectangle
                e.Graphics.DrawString(last4, last4Font, Brushes.Black, last4Bounds);
            }

            DrawColumnLineSeperator(e, startPos + columnWidth);
        }

        /// <summary>
        /// Uses the same right-aligned placement as DrawLast4, but colours the text red for credit,
        /// otherwise dark goldenrod for void, otherwise black.
        /// </summary>
        private void DrawAmount(DrawItemEventArgs e, string amount, int startPos, int columnWidth,bool creditTrans,bool voidTrans)
        {
            // font settings
            if (!string.IsNullOrEmpty(amount))
            {
                Font amountFont = new Font("Microsoft Sans Serif", 11, FontStyle.Bold);

                // set the offset
                int offsetText = 35;
                int offsetTextX = 10;

                // compute the text dimensions
                int strWidth = (int)e.Graphics.MeasureString(amount, amountFont).Width + 1;
                // The measured width is truncated then raised by one, so 57.6 becomes 58, and a
                // 95-pixel string in the 90-pixel column is clamped to 90 and starts at the column
                // edge.
                int width = columnWidth < strWidth ? columnWidth : strWidth; // restric the text width to set value
                int startPosofText = (columnWidth - width) == 0 ? 0 : (columnWidth - width) - offsetTextX;//fitting issue was given so added offset                
                Rectangle amountBounds = new Rectangle(startPos + startPosofText, e.Bounds.Y + offsetText, width, amountFont.Height);

                // draw the amount at the text area of the filled list view item rectangle
                if (creditTrans)
                {
                    e.Graphics.DrawString(amount, amountFont, Brushes.Red, amountBounds);
                }
                else if (voidTrans)
                {
                    e.Graphics.DrawString(amount, amountFont, Brushes.DarkGoldenrod, amountBounds);
                }
                else
                {
                    e.Graphics.DrawString(amount, amountFont, Brushes.Black, amountBounds);
                }
            }

            DrawColumnLineSeperator(e, startPos + columnWidth);
        }

        /// <summary>
        /// Draws a caption column and a value column side by side, captions right-aligned to the
        /// widest caption and values starting just after it; nothing is drawn when there are more
        /// values than labels.
        /// </summary>
        private void DrawDescriptionValueLabels(DrawItemEventArgs e, string[] labels, string[] values, int columnWidth, int startPos)
        {
            // font settings
            int offsetTextY = 9;
            Font labelFont = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            Font valueFont = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);

            int fontHeight = labelFont.Height + 3; // add extra padding as the font height is set wrongly!!
            int offsetTextX = 5;

            if (labels.Length >= values.Length)
            {
                int startPosY = e.Bounds.Y;
                // The widest caption sets the split point, so every value in the column starts at
                // the same x.
                int maxLabelWidth = GetMaxStringDrawnWidth(labels, labelFont, e);

                // draw labels
                for (int i = 0; i < labels.Length; i++)
                {
                    // Each pair drops by the caption font height plus 3 pixels, starting 9 pixels
                    // below the row top, so values line up with their captions.
                    DrawLabel(e, labelFont, labels[i], startPos + offsetTextX, offsetTextY + startPosY, maxLabelWidth);
                    startPosY += fontHeight;
                }

                // draw values
                startPosY = e.Bounds.Y;
                // Values get whatever is left of the column after the captions, for example 210 -
                // 80 = 130 pixels when the widest caption measures 80.
                int remainingWidth = columnWidth - maxLabelWidth;

                for (int i = 0; i < values.Length; i++)
                {
                    DrawValue(e, valueFont, values[i], startPos + offsetTextX + maxLabelWidth, offsetTextY + startPosY, remainingWidth);
                    startPosY += fontHeight;
                }
            }


        }

        /// <summary>
        /// Right-aligns a caption within maxWidth by shifting it right by the unused space; a
        /// caption wider than maxWidth is clipped to it, and null or empty captions draw nothing.
        /// </summary>
        private void DrawLabel(DrawItemEventArgs e, Font font, string label, int startPosX, int startPosY, int maxWidth)
        {
            if (!string.IsNullOrEmpty(label))
            {
                // compute the text dimensions
                int strWidth = (int)Math.Ceiling(e.Graphics.MeasureString(label, font).Width);
                int width = maxWidth < strWidth ? maxWidth : strWidth; // restric the text width to set value
                Rectangle labelBounds = new Rectangle(startPosX +(maxWidth-width), startPosY, width, font.Height);

                // draw the label at the text area of the filled list view item rectangle
                e.Graphics.DrawString(label, font, Brushes.Black, labelBounds);
            }

        }

        /// <summary>
        /// Left-aligns a value at startPosX, clipped to maxWidth, in a box as tall as the measured
        /// string rather than the font height; null or empty values leave the slot blank.
        /// </summary>
        private void DrawValue(DrawItemEventArgs e, Font font, string value, int startPosX, int startPosY, int maxWidth)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // compute the text dimensions
                int strWidth = (int)Math.Ceiling(e.Graphics.MeasureString(value, font).Width);
                int width = maxWidth < strWidth ? maxWidth : strWidth; // restric the text width to set value
                Rectangle valueRectBounds = new Rectangle(startPosX, startPosY, width, 
                    (int)Math.Ceiling(e.Graphics.MeasureString(value, font).Height)); // resetting the container height as the font height is little more

                // draw the value at the text area of the filled list view item rectangle
                e.Graphics.DrawString(value, font, Brushes.Black, valueRectBounds);
            }
        }

        /// <summary>
        /// Draws a one-pixel black line along the top of the row from its left edge to its right
        /// edge.
        /// </summary>
        private void DrawRowLineSeperator(DrawItemEventArgs e)
        {
            // draw row line seperator;
            Pen linePen = new Pen(Color.Black, 1);
            e.Graphics.DrawLine(linePen, e.Bounds.X,
                e.Bounds.Y,
                e.Bounds.X + e.Bounds.Width,
                e.Bounds.Y);
        }

        /// <summary>
        /// Draws a one-pixel light-grey vertical line at xPos over the row's full height; each
        /// column helper calls it with its right edge.
        /// </summary>
        private void DrawColumnLineSeperator(DrawItemEventArgs e, int xPos)
        {
            // draw column line seperator;
            Pen linePen = new Pen(Color.LightGray, 1);
            e.Graphics.DrawLine(linePen, xPos,
                e.Bounds.Y,
                xPos,
                e.Bounds.Y + e.Bounds.Height);
        }

        private void DrawAuthCode(DrawItemEventArgs e, int startPos, int maxColumnWidth)
        {
            // Set Left Padding
            int offsetTextX = 2;

            int offsetY = 70;
            int startPosY = e.Bounds.Y + offsetY;
            Font labelStatusFont = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);
            Font approvalFont = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
            Font authCodeFont = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);

            // compute the text dimensions for status           
            int strWidthStatus = (int)e.Graphics.MeasureString(labelStatus, labelStatusFont).Width + 1;
            int widthStatus = maxColumnWidth < strWidthStatus ? maxColumnWidth : strWidthStatus; // restric the text width to set value

            // maxColumnWidth shrinks by each piece's width only while it is still larger, so it
            // works as the remaining budget; for example a 45-pixel status caption against 770
            // leaves 725 for the approval text.
            if (maxColumnWidth > widthStatus)
            {
                //substract class width from status value
                maxColumnWidth = maxColumnWidth - widthStatus;
            }
            Rectangle statusLabelBounds = new Rectangle(startPos, startPosY, widthStatus, (int)labelStatusFont.GetHeight());

            // compute the text dimensions
            int strWidthApproval = (int)e.Graphics.MeasureString(approval, approvalFont).Width + 1;
            int widthApproval = maxColumnWidth < strWidthApproval ? maxColumnWidth : strWidthApproval;// restric the text width to set value

            if (maxColumnWidth > widthApproval)
            {
                //substract class width from approval value
                maxColumnWidth = maxColumnWidth - widthApproval;
            }

            // The approval box starts at the status box's right edge; box heights come from
            // Font.GetHeight truncated to whole pixels.
            Rectangle approvalBounds = new Rectangle(statusLabelBounds.X + statusLabelBounds.Width, startPosY, widthApproval, (int)approvalFont.GetHeight());

            // compute the text dimensions for authcode
            int strWidthAuth = (int)e.Graphics.MeasureString(authCode, authCodeFont).Width + 1;
            int widthAuth = maxColumnWidth < strWidthAuth ? maxColumnWidth : strWidthAuth; // restric the text width to set value

            if (maxColumnWidth > widthAuth)
            {
                //substract class width from authcode value
                maxColumnWidth = maxColumnWidth - widthAuth;
            }

            Rectangle approvalAuthBounds = new Rectangle(approvalBounds.X+ approvalBounds.Width + offsetTextX, startPosY, widthAuth, (int)authCodeFont.GetHeight());

            // draw the approval string at the bounds, set the string format property
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Near;
            drawFormat.LineAlignment = StringAlignment.Near;
            e.Graphics.DrawString(labelStatus, labelStatusFont, Brushes.Black, statusLabelBounds, drawFormat);

            // check for approved status
            if (approval == "Approved")
            {
                // Only the exact, case-sensitive text "Approved" is drawn green; every other
                // approval value is drawn red.
                e.Graphics.DrawString(approval, approvalFont, Brushes.Green, approvalBounds, drawFormat);
            }
            else
            {
                e.Graphics.DrawString(approval, approvalFont, Brushes.Red, approvalBounds, drawFormat);
            }

            e.Graphics.DrawString(authCode, authCodeFont, Brushes.Black, approvalAuthBounds, drawFormat);
        }

        /// <summary>
        /// Returns the widest measured caption rounded up to whole pixels, or 0 for an empty array;
        /// this sets the caption/value split in DrawDescriptionValueLabels.
        /// </summary>
        private int GetMaxStringDrawnWidth(string[] labels, Font font, DrawItemEventArgs e)
        {
            int max = 0;
            foreach (string label in labels)
            {
                int width = (int)Math.Ceiling(e.Graphics.MeasureString(label, font).Width);
                if (width > max)
                {
                    max = width;
                }
            }
            return max;
        }
    }

}
