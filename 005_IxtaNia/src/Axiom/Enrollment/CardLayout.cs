/*
 * Shows one child control at a time: Add stores each control in a list and in Controls (the key
 * argument is not kept), and Show hides them all, then shows the first whose ToString() equals the
 * key.
 */
using System.Collections.Generic;

namespace IxtaNia.Axiom.Enrollment
{
    class CardLayout : System.Windows.Forms.UserControl
    {
        private List<System.Windows.Forms.UserControl> _cardList;

        public void Add(string key, System.Windows.Forms.UserControl card)
        {
            if (_cardList == null)
                _cardList = new List<System.Windows.Forms.UserControl>();

            _cardList.Add(card);
            Controls.Add(card);
        }
        public void Show(string key)
        {
            SuspendLayout();
            _cardList.ForEach(p => p.Hide());
            var c = _cardList.Find(f => f.ToString() == key);
            if (c != null)
                c.Show();
            ResumeLayout();
        }
    }
}
