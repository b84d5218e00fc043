/*
 * Guid-tagged UI interface for COM interop whose methods open dialogs and flows; most take an
 * InitializationParameters string, and all but two return a string result.
 */
using System.Runtime.InteropServices;

namespace IxtaNia;

[Guid("c8629091-3307-4c9a-9281-dd09999c7ae7")]
public interface ISydaFenUI
{
	string ShowCreditCardForm(string InitializationParameters);

	/// <summary>
	/// This parameterless ShowConfigDialog and ShowAboutBox are the only members that return
	/// nothing.
	/// </summary>
	void ShowConfigDialog();

	void ShowAboutBox();

	string CheckForUpdate();

	string ShowLORVALINCreditApplication();

	/// <summary>
	/// Several dialogs come in pairs, a parameterless form and one that takes an
	/// InitializationParameters string.
	/// </summary>
	string ShowLORVALINCreditApplication(string InitializationParameters);

	/// <summary>
	/// This overload takes the return encoding, the image format, and the width and height as
	/// shorts as separate arguments instead of one parameter string.
	/// </summary>
	string ShowSignatureCaptureDialog(string ReturnEncoding, string ImageFormat, short Width, short Height);

	string ShowConfigDialog(string InitializationParameters);

	string ShowSignatureCaptureDialog(string InitializationParameters);

	string ShowGoodyearCreditApplication();

	string ShowGoodyearCreditApplication(string InitializationParameters);

	string ShowCreditApplication(string InitializationParameters);

	string ShowCheckForm(string InitializationParameters);

	/// <summary>
	/// Unlike CheckForUpdate, this takes an Install flag.
	/// </summary>
	string CheckForUpdates(bool Install);

	string ShowAccountLookupDialog(string InitializationParameters);

	string ShowServiceCentralCreditApplication();

	string ShowServiceCentralCreditApplication(string InitializationParameters);

	string ShowTokenLookupDialog(string InitializationParameters);

	string ShowGiftCardDialog(string InitializationParameters);

	string ShowTransactionSearchDialog(string InitializationParameters);

	string ShowTextToPay(string InitializationParameters);

	string ShowTextToAuthorize(string InitializationParameters);

	string ShowLoyalty(string InitializationParameters);

	string ProcessCashOtherSale(string InitializationParameters);
}
