/*
 * Keeps keyed user controls and hosts at most one of them at a time inside the flow panel,
 * swapping cards on Show. _cards is the registry and _currentControl tracks the hosted card.
 * Remove refuses to drop that card, and ClearAll takes it out of the panel before clearing.
 * SetCornerImage paints a bitmap into the bottom-right corner of a white background and caches the
 * result per source image.
 */
using static IxtaNia.SecurePostUI;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using IxtaNia.CreditFacility;

namespace IxtaNia
{
    internal partial class CardLayout : UserControl
    {
        /// <summary>
        /// Maps each source image to its composed background, so showing an image again reuses the
        /// earlier drawing.
        /// </summary>
        private Dictionary<Bitmap, Bitmap> _backgroundImages;
        private Dictionary<string, UserControl> _cards;
        private UserControl _currentControl;
        private Bitmap _currentImage;

        public UserControl CurrentControl { get { return _currentControl; } }

        public CardLayout()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            _cards = new Dictionary<string, UserControl>();
            _backgroundImages = new Dictionary<Bitmap, Bitmap>();
        }

        /// <summary>
        /// Returns false and keeps the existing card when the key is already taken. Adding does not
        /// display the card.
        /// </summary>
        public bool Add(string key, UserControl panel)
        {
            bool retVal = false;
            if (!_cards.ContainsKey(key))
            {
                _cards.Add(key, panel);
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Does nothing for an unknown key or for the card already shown. Otherwise the previous
        /// card leaves the panel before the new one enters.
        /// </summary>
        public void Show(string key)
        {
            SuspendLayout();
            if (_cards.ContainsKey(key) && _currentControl != _cards[key])
            {
                if (_currentControl != null)
                {
                    flowLayoutPanelItems.Controls.Remove(_currentControl);
                }

                flowLayoutPanelItems.Controls.Add(_cards[key]);
                _currentControl = _cards[key];
            }
            ResumeLayout();
        }

        /// <summary>
        /// Only accepts a control already registered under some key.
        /// </summary>
        public void Show(UserControl panel)
        {
            SuspendLayout();
            if (_cards.ContainsValue(panel) && _currentControl != panel)
            {
                if (_currentControl != null)
                {
                    flowLayoutPanelItems.Controls.Remove(_currentControl);
                }

                flowLayoutPanelItems.Controls.Add(panel);
                _currentControl = panel;
            }
            ResumeLayout();
        }

        public UserControl Get(string key)
        {
            UserControl control = null;

            if (_cards.ContainsKey(key))
            {
                control = _cards[key];
            }

            return control;
        }

        /// <summary>
        /// The card currently shown cannot be removed; the call is silently ignored for it and for
        /// unknown keys.
        /// </summary>
        public void Remove(string key)
        {
            if (_cards.ContainsKey(key) && _currentControl != _cards[key])
            {
                _cards.Remove(key);
            }
        }

        public List<UserControl> GetCards()
        {
            return _cards.Values.ToList();
        }

        public void ClearAll()
        {
            SuspendLayout();
            if (_currentControl != null)
            {
                flowLayoutPanelItems.Controls.Remove(_currentControl);
                _currentControl = null;
            }

            _cards.Clear();
            ResumeLayout();
        }

        /// <summary>
        /// Passing the current image again does nothing. Null restores a plain white background.
        /// </summary>
        public void SetCornerImage(Bitmap image, bool scaleImageDown)
        {
            SuspendLayout();

            // Update only if a new image has been loaded.
            if (image != _currentImage)
            {
                // NULL indicates to clear the image.
                if (image == null)
                {
                    BackgroundImage = null;
                    BackColor = Color.White;
                    flowLayoutPanelItems.BackColor = Color.White;
                }
                // only add the image if it hasn't been loaded yet
                else
                {
                    if (!_backgroundImages.ContainsKey(image))
                    {
                        // Example: on a 433 x 312 control with a 64 x 32 image, the image is drawn
                        // at x = 433 - 64 - 5 = 364 and y = 312 - 32 - 4 = 276, which leaves it 4
                        // pixels above the bottom edge.
                        int imageTopOffset = 4;
                        int imageRightOffset = 5;

                        // Make the panel transparent so that the background image is visible.
                        flowLayoutPanelItems.BackColor = Color.Transparent;

                        // White to use as background.
                        Bitmap bgImage = new Bitmap(Width, Height);
                        Graphics g = Graphics.FromImage(bgImage);
                        g.FillRectangle(Brushes.White, 0, 0, bgImage.Width, bgImage.Height);

                        // Draw the image and add it to the container
                        g.DrawImage(image, new Rectangle(bgImage.Width - image.Width - imageRightOffset,
                            bgImage.Height - image.Height - imageTopOffset, image.Width, image.Height));
                        // The composite is sized to the control when it is first built and is
                        // reused unchanged afterwards.
                        _backgroundImages.Add(image, bgImage);
                    }

                    // Set the background image to the image of the container
                    flowLayoutPanelItems.BackColor = Color.Transparent;
                    BackgroundImage = _backgroundImages[image];
                }
            }

            // This is recorded even for null, so the next non-null image counts as new.
            _currentImage = image;
            ResumeLayout();
        }
    }
}
