/*
 * Processes inbound messages on a background poll thread. Callers add strings with Enqueue; the
 * thread takes them one at a time, runs each through a RequestProcessor and sends the response
 * over the WebSocket handed to StartHandlingMessages. A successful send re-arms the shared
 * Watchdog, while a failed send stores the error in DataHandler and raises
 * MessageHandlerErrorOccurred. Progress from the processor and the loop's own state changes
 * (ResponseSent, Updating, Listening) reach listeners through ReportProgress. StopHandlingMessages
 * only sets a flag, so the loop ends at its next check, after the current message and sleep.
 */
using IxtaNia;
using Chilkat;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace SecurePostListener
{
	internal class MessageHandler
	{
		/// <summary>
		/// Shared between Enqueue callers and the poll thread; every access in this class goes
		/// through a lock on this queue.
		/// </summary>
		private Queue<string> _messageQueue = new Queue<string>();
		private Watchdog _watchdog = null;
		private WebSocket _webSocket = null;
		/// <summary>
		/// Holds the Constants.TRUE or Constants.FALSE string rather than a bool; SetStopRequested
		/// writes it and the poll loop reads it on each pass.
		/// </summary>
		private string _stopRequested = Constants.FALSE;
		private string _lastFmResponse = string.Empty;
		private string _lastError = string.Empty;

		public event EventHandler<string> MessageHandlerErrorOccurred;
		public event EventHandler<EventMessage> ReportProgress;

		public int MessageCount
		{
			get
			{
				int result = 0;

				lock (_messageQueue)
				{
					result = _messageQueue.Count;
				}

				return result;
			}
		}

		public MessageHandler(Watchdog watchdog)
		{
			_watchdog = watchdog;
		}

		/// <summary>
		/// Clears any earlier stop request before the thread starts, so the handler can be started
		/// again after StopHandlingMessages.
		/// </summary>
		public void StartHandlingMessages(WebSocket webSocket)
		{
			SetStopRequested(false);

			_webSocket = webSocket;

			Thread pollForMessages = new Thread(PollMessageQueue);
			pollForMessages.SetApartmentState(ApartmentState.STA);
			pollForMessages.IsBackground = true;
			pollForMessages.Start();
		}

		public void StopHandlingMessages()
		{
			Logger.Trace("Stop message handler requested");
			SetStopRequested(true);
		}

		/// <summary>
		/// Runs until a stop is requested. If an exception escapes the loop, it is logged and a
		/// fresh STA background thread is started on this same method unless a stop was requested,
		/// so polling continues after errors.
		/// </summary>
		private void PollMessageQueue()
		{
			Logger.Trace("Starting message handler");

			try
			{
				ListenerEvents lastEvent = ListenerEvents.Started;

				while (!StopRequested())
				{
					// Queue.Dequeue throws on an empty queue, so the count is checked first.
					if (MessageCount > 0)
					{
						string message = Dequeue();
						string response = string.Empty;
						string error = string.Empty;
						bool updating = false;

						if (!string.IsNullOrEmpty(message))
						{
							RequestProcessor processor = new RequestProcessor(null, message);
							processor.ProgressReported += RequestProcessor_ProgressReported;
							processor.ProcessRequest(out response, out updating);

							Logger.Trace($"Sending response back to sender:{Environment.NewLine}{response}");

							// Success needs both a true return and no error text. When
							// SendResponseMessage catches an exception it returns false with error
							// still null, so neither the watchdog reset nor the error path runs.
							if (SendResponseMessage(response, out error)
								&&
								string.IsNullOrEmpty(error))
							{
								_watchdog.SetWatchdog(Constants.TIME_WATCHDOG_START);
							}
							else
							{
								if (!string.IsNullOrEmpty(error))
								{
									DataHandler.Instance.SetValue(Constants.DATA_LAST_ERROR, error);
									SendMessageHandlerError(error);
								}
							}
						}
						else
						{
							Logger.Log("Next message in queue is empty. No action necessary");
						}

						// An updating result reports Updating and leaves lastEvent unchanged.
						// Otherwise ResponseSent is reported and lastEvent changes, which makes
						// the check below report Listening in the same pass.
						if (updating)
						{
							ReportProgress(this, new EventMessage(ListenerEvents.Updating, "Updating"));
						}
						else
						{
							ReportProgress(this, new EventMessage(ListenerEvents.ResponseSent, response));
							lastEvent = ListenerEvents.ResponseSent;
						}
					}

					if (lastEvent != ListenerEvents.Started)
					{
						ReportProgress(this, new EventMessage(ListenerEvents.Started, "Listening"));
						lastEvent = ListenerEvents.Started;
					}

					System.Threading.Thread.Sleep(Constants.TIME_MESSAGE_QUEUE_POLL);
				}

				Logger.Trace("Message handling stopping listening");

				// Reports Listening once more after the loop ends, whatever the last event was.
				ReportProgress(this, new EventMessage(ListenerEvents.Started, "Listening"));

				System.Threading.Thread.Sleep(Constants.TIME_MESSAGE_QUEUE_POLL);
			}
			catch (Exception ex)
			{
				Logger.Error($"Error occurred polling for messages: {ex.Message}");

				if (!StopRequested())
				{
					Thread pollForMessages = new Thread(PollMessageQueue);
					pollForMessages.SetApartmentState(ApartmentState.STA);
					pollForMessages.IsBackground = true;
					pollForMessages.Start();
				}
			}
		}

		private void RequestProcessor_ProgressReported(object sender, EventMessage e)
		{
			ReportProgress(sender, e);
		}

		public void Enqueue(string message)
		{
			lock (_messageQueue)
			{
				_messageQueue.Enqueue(message);
			}
		}

		public string Dequeue()
		{
			string result = string.Empty;

			lock (_messageQueue)
			{
				result = _messageQueue.Dequeue();
			}

			return result;
		}

		private bool StopRequested()
		{
			return _stopRequested == Constants.TRUE;
		}

		private void SetStopRequested(bool stopRequested)
		{
			lock (_stopRequested)
			{
				_stopRequested = stopRequested ? Constants.TRUE : Constants.FALSE;
			}
		}

		/// <summary>
		/// Returns true only when the socket is connected and SendFrame succeeds, with error left
		/// null. The socket object is locked for the whole send.
		/// </summary>
		private bool SendResponseMessage(string message, out string error)
		{
			bool result = false;
			error = null;

			try
			{
				lock (_webSocket)
				{
					if (_webSocket.IsConnected)
					{
						// The true argument marks the frame as final, so each response goes out as
						// one complete message.
						if (_webSocket.SendFrame(message, true))
						{
							Logger.Log("Response sent");
							result = true;
						}
						else
						{
							error = $"Error occurred sending response: {_webSocket.LastErrorText}";
							Logger.Log(error);
						}
					}
					else
					{
						error = "Not connected to remote server";
						Logger.Log(error);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Log($"Error occurred sending response message: {ex.Message}{Environment.NewLine}Stopping listening services");
			}

			return result;
		}

		private void SendMessageHandlerError(string message)
		{
			EventHandler<string> handler = MessageHandlerErrorOccurred;
			if (handler != null)
			{
				handler(this, message);
			}
		}
	}
}
