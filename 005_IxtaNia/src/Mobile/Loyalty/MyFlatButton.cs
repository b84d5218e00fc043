/*
 * Button that never draws a focus rectangle, because ShowFocusCues returns false.
 */
using System.Windows.Forms;

namespace IxtaNia.Mobile.Loyalty
{
   internal class MyFlatButton : Button
   {
      protected override bool ShowFocusCues
      {
         get { return false; }
      }
   }
}
