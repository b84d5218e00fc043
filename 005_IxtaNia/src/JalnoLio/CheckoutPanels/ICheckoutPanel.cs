/*
 * Checkout panel contract; ValidateForm and Submit return a bool and Result exposes a
 * SecurePostResult.
 */
using System.Windows.Forms;

namespace IxtaNia.JalnoLio.CheckoutPanels;

internal interface ICheckoutPanel
{
	SecurePostResult Result { get; }

	void Init();

	void Shown();

	void Close();

	bool ValidateForm();

	bool Submit();
}
