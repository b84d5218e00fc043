/*
 * A mouse-driven signature pad: strokes drawn in the picture box are painted straight into one
 * bitmap, which is shown as the picture box image and returned by SignatureImage. The mouse
 * handlers share _drawingSig and _lastPoint to join successive move events into lines, while
 * _empty and _phoneSig decide whether there is anything to return and whether input is accepted.
 * EndCapture removes the files from the previous capture and then Save writes the current bitmap
 * as a BMP and a TIFF with a shared name stem, recording both in TempFiles. Clear resets the
 * bitmap and both flags, so it also turns off the view-only state set by SetPhoneSignatureImage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace IxtaNia
{
	internal class SignatureControl : SignaturePadPanel
	{
		private bool _drawingSig = false;
		/// <summary>
		/// Point.Empty marks the start of a stroke, so the next move draws a dot instead of a line.
		/// </summary>
		private Point _lastPoint = Point.Empty;
		private Bitmap _bitmap = null;
		/// <summary>
		/// Stays true until something is drawn or loaded, and while it is true SignatureImage
		/// returns null and Save writes nothing.
		/// </summary>
		private bool _empty = true;
		/// <summary>
		/// True while a stock phone-signature image is shown; the mouse handlers then ignore input
		/// so the image cannot be drawn over.
		/// </summary>
		private bool _phoneSig = false;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox picboxSignature;

		public override short SignatureWidth { get; set; }
		public override short SignatureHeight { get; set; }
		public override System.Drawing.Image SignatureImage { get { return _empty ? null : (Image)_bitmap; } }

		public string BmpFilename { get; private set; }
		public string TiffFilename { get; private set; }

		public SignatureControl()
		{
			BmpFilename = null;
			TiffFilename = null;

			InitializeComponent();

			// The bitmap is created from the picture box's Graphics so it matches its size and
			// resolution.
			using (Graphics g = picboxSignature.CreateGraphics())
			{
				_bitmap = new Bitmap(picboxSignature.Width, picboxSignature.Height, g);
			}

			using (Graphics g = Graphics.FromImage(_bitmap))
			{
				g.Clear(Color.White);
			}
			picboxSignature.Image = _bitmap;

			picboxSignature.MouseDown += new MouseEventHandler(picboxSignature_MouseDown);
			picboxSignature.MouseMove += new MouseEventHandler(picboxSignature_MouseMove);
			picboxSignature.MouseUp += new MouseEventHandler(picboxSignature_MouseUp);

			this.Resize += SignatureControl_Resize;
		}

		public override void Clear()
		{
			using (Graphics g = Graphics.FromImage(_bitmap))
			{
				g.Clear(Color.White);
				// The replacement bitmap takes the picture box's current size, so a Clear after a
				// resize drops the old dimensions.
				_bitmap = new Bitmap(picboxSignature.Width, picboxSignature.Height, g);
			}
			picboxSignature.Image = _bitmap;
			_empty = true;
			_phoneSig = false;
		}

		public override void BeginCapture()
		{
		}

		public override void EndCapture()
		{
			if (!String.IsNullOrEmpty(BmpFilename) && File.Exists(BmpFilename))
			{
				try
				{
					File.Delete(BmpFilename);
				}
				catch { }
				BmpFilename = null;
			}
			if (!String.IsNullOrEmpty(TiffFilename) && File.Exists(TiffFilename))
			{
				try
				{
					File.Delete(TiffFilename);
				}
				catch { }
				TiffFilename = null;
			}
			// Save is a no-op when nothing was drawn, so the filename properties then stay null.
			Save();
		}

		public void Save()
		{
			if (!_empty)
			{
				// The BMP and TIFF share this stem and differ only in extension.
				String tmpStr = Path.GetTempPath() + @"Sig" + DateTime.Now.ToString("yyyyMMddHHmmss") + TempFiles.TempIdentifier;
				Bitmap tmpBmp = new Bitmap(_bitmap.Width, _bitmap.Height);
				using (Graphics g = Graphics.FromImage(tmpBmp))
				{
					// Drawing onto a white-cleared copy gives any transparent pixels a white
					// background in both saved files.
					g.Clear(Color.White);
					g.DrawImage(_bitmap, 0, 0);
				}
				_bitmap.Dispose();

				BmpFilename = tmpStr + ".bmp";
				tmpBmp.Save(BmpFilename, ImageFormat.Bmp);
				TempFiles.Files.Add(BmpFilename);

				TiffFilename = tmpStr + ".tif";
				tmpBmp.Save(TiffFilename, ImageFormat.Tiff);
				TempFiles.Files.Add(TiffFilename);

				// _bitmap was disposed above, so a fresh copy is made and put back in the picture
				// box before tmpBmp is released.
				_bitmap = new Bitmap(tmpBmp);
				tmpBmp.Dispose();

				picboxSignature.Image = _bitmap;
			}
		}

		void SignatureControl_Resize(object sender, EventArgs e)
		{
			// Old content is redrawn at the top-left of a bitmap of the new size, so growing
			// leaves blank area and shrinking crops the right and bottom.
			using (Bitmap tmpBmp = new Bitmap(_bitmap))
			using (Graphics g = picboxSignature.CreateGraphics())
			{
				_bitmap = new Bitmap(picboxSignature.Width, picboxSignature.Height, g);
				Logger.Trace("Resize " + picboxSignature.Width.ToString() + " x " + picboxSignature.Height.ToString());

				using (Graphics bg = Graphics.FromImage(_bitmap))
				{
					bg.DrawImage(tmpBmp, 0, 0);
				}
			}
			picboxSignature.Image = _bitmap;
		}

		void picboxSignature_MouseDown(object sender, MouseEventArgs e)
		{
			if (!_phoneSig)   // view-only
			{
				// A click alone marks the signature as non-empty, even before any move draws ink.
				_empty = false;
				_drawingSig = true;
				_lastPoint = Point.Empty;
			}
		}

		void picboxSignature_MouseMove(object sender, MouseEventArgs e)
		{
			if (_drawingSig)
			{
				if (!_phoneSig)   // view-only
				{
					using (Graphics g = Graphics.FromImage(_bitmap))
					{
						if (_lastPoint.IsEmpty)
						{
							g.FillEllipse(Brushes.Black, e.X, e.Y, 2, 2);
						}
						else
						{
							g.DrawLine(Pens.Black, _lastPoint.X, _lastPoint.Y, e.X, e.Y);
						}

						_lastPoint = new Point(e.X, e.Y);
						picboxSignature.Image = _bitmap;
					}
				}
			}
		}

		void picboxSignature_MouseUp(object sender, MouseEventArgs e)
		{
			if (!_phoneSig)   // view-only
			{
				_drawingSig = false;
				_lastPoint = Point.Empty;
			}
		}

		internal void SignX()
		{
			using (Graphics g = Graphics.FromImage(_bitmap))
			{
				// The X spans the middle third of the bitmap: for 266 x 147, xOffset is about 88.7
				// and yOffset 49, so the first line runs from (88.7, 49) to (177.3, 98).
				float xOffset = g.VisibleClipBounds.Width / 3;
				float yOffset = g.VisibleClipBounds.Height / 3;
				g.DrawLine(Pens.Black, g.VisibleClipBounds.Left + xOffset, g.VisibleClipBounds.Top + yOffset, g.VisibleClipBounds.Right - xOffset, g.VisibleClipBounds.Bottom - yOffset);
				g.DrawLine(Pens.Black, g.VisibleClipBounds.Right - xOffset, g.VisibleClipBounds.Top + yOffset, g.VisibleClipBounds.Left + xOffset, g.VisibleClipBounds.Bottom - yOffset);
			}
			picboxSignature.Image = _bitmap;
			_empty = false;
		}

		public void SetPhoneSignatureImage()
		{
			_bitmap = new Bitmap(Properties.Resources.phone_sig);
			picboxSignature.Image = _bitmap;
			// Setting _phoneSig blocks further mouse drawing until Clear resets it.
			_phoneSig = true;
			_empty = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.picboxSignature = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picboxSignature)).BeginInit();
			this.SuspendLayout();
			// 
			// picboxSignature
			// 
			this.picboxSignature.BackColor = System.Drawing.SystemColors.Window;
			this.picboxSignature.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picboxSignature.Location = new System.Drawing.Point(0, 0);
			this.picboxSignature.Name = "picboxSignature";
			this.picboxSignature.Size = new System.Drawing.Size(266, 147);
			this.picboxSignature.TabIndex = 0;
			this.picboxSignature.TabStop = false;
			this.picboxSignature.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			// 
			// SignatureControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.picboxSignature);
			this.Name = "SignatureControl";
			this.Size = new System.Drawing.Size(266, 147);
			((System.ComponentModel.ISupportInitialize)(this.picboxSignature)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
