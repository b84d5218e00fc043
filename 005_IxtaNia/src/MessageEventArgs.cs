using System;

namespace IxtaNia;

/// <summary>
/// Carries the text of an error or status message to a MessageEventHandler.
/// </summary>
internal class MessageEventArgs : EventArgs
{
	public string Message { get; private set; }

	public MessageEventArgs(string message)
	{
		Message = message;
	}
}
