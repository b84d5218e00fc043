/*
 * Defines the abstract contract for a signature-capture control: signature size, captured image,
 * clearing and capture start and stop, with the second class adding settable prompt text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia
{
	public abstract class SignaturePadPanel : UserControl
	{
		public abstract short SignatureWidth { get; set; }
		public abstract short SignatureHeight { get; set; }
		public abstract Image SignatureImage { get; }

		public abstract void Clear();
		public abstract void BeginCapture();
		public abstract void EndCapture();
	}

	public abstract class SignaturePadPanel2 : SignaturePadPanel
	{
		public abstract string SignaturePrompt { get; set; }
	}

}
