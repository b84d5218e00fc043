/*
 * Serves support requests over plain TCP on a fixed local address. StartListening starts a
 * background thread that binds the listener and then polls Pending with a sleep, so it notices
 * SetStopRequested(true) between checks. Each accepted client is handled on its own thread: one
 * read becomes the request, RequestProcessor builds the response, and that response is written
 * back as a line before the connection is closed. ListeningForMessages is true only while the
 * listener is bound and the loop is running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SecurePostListener
{
	internal class SupportHandler
	{
		private ServiceHandler _serviceHandler = null;
		private string _stopListening = Constants.FALSE;

		public bool ListeningForMessages { get; private set; }

		public SupportHandler(ServiceHandler serviceHandler)
		{
			_serviceHandler = serviceHandler;
		}

		public void StartListening()
		{
			IxtaNia.Logger.Log("Starting to listen for support messages");

			Thread thread = new Thread(new ThreadStart(PollForMessages));
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		/// Reads the flag under a lock on the string it currently holds.
		/// </summary>
		private bool IsStopRequested()
		{
			bool result = false;

			lock (_stopListening)
			{
				result = _stopListening == Constants.TRUE;
			}

			return result;
		}

		public void SetStopRequested(bool stopRequested)
		{
			lock (_stopListening)
			{
				_stopListening = stopRequested ? Constants.TRUE : Constants.FALSE;
			}
		}

		private void PollForMessages()
		{
			IPAddress localIPAddress = IPAddress.Parse(Constants.ADDRESS_SUPPORT);
			TcpListener tcpListener = null;

			int port = Constants.PORT_DEFAULT_SUPPORT;

			// TryParse sets port to 0 when the setting is missing or not a number, so the default
			// is restored here.
			if (!int.TryParse(ListenerSettings.WebSocketSupportPort, out port))
			{
				port = Constants.PORT_DEFAULT_SUPPORT;
			}

			tcpListener = new TcpListener(localIPAddress, port);

			try
			{
				IxtaNia.Logger.Trace("Attempting to start support handler listening");

				tcpListener.Start();

				ListeningForMessages = true;
			}
			catch (Exception ex)
			{
				ListeningForMessages = false;

				IxtaNia.Logger.Error($"Support handler failed to listen for messages: {ex.Message}");
			}

			if (ListeningForMessages)
			{
				// Clears the flag after the bind, so a stop requested before the listener started
				// is dropped.
				SetStopRequested(false);

				IxtaNia.Logger.Trace("Listening for support messages");

				try
				{
					while (!IsStopRequested())
					{
						// Checking Pending keeps the loop from blocking in AcceptTcpClient, so the
						// stop flag is checked every poll interval.
						if (tcpListener.Pending())
						{
							IxtaNia.Logger.Trace("Support message detected");

							TcpClient tcpClient = tcpListener.AcceptTcpClient();

							Thread thread = new Thread(() =>
							{
								try
								{
									ProccessMessage(tcpClient);
								}
								catch (Exception ex)
								{
									IxtaNia.Logger.Error($"Error processing support message: {ex.Message}");
								}
								finally
								{
									// Closes the client whether or not processing threw.
									tcpClient.Close();
								}
							});

							thread.Start();
						}

						System.Threading.Thread.Sleep(Constants.TIME_MESSAGE_QUEUE_POLL);
					}
				}
				catch (Exception ex)
				{
					IxtaNia.Logger.Error($"Error occurred listening for support messages: {ex.Message}");
				}

				tcpListener.Stop();

				ListeningForMessages = false;
			}
		}

		private void ProccessMessage(TcpClient client)
		{
			IxtaNia.Logger.Log("Handling support message");

			NetworkStream stream = client.GetStream();
			StreamWriter sw = new StreamWriter(new BufferedStream(stream));

			// A single Read of up to ReceiveBufferSize bytes is taken as the whole request.
			byte[] recBytes = new byte[client.ReceiveBufferSize];
			int actBytes = stream.Read(recBytes, 0, client.ReceiveBufferSize);

			// Decode data as ASCII string to determine message type
			string sData = Encoding.ASCII.GetString(recBytes, 0, actBytes);

			IxtaNia.Logger.Trace($"Message received: {sData}");

			RequestProcessor processor = new RequestProcessor(null, sData);
			string response = string.Empty;
			bool updating = false;

			processor.ProcessRequest(out response, out updating);

			IxtaNia.Logger.Log($"Send support response back: {response}");

			SendResponse(ref sw, response);
		}
		/// <summary>
		/// Null or empty content is replaced with the text Empty response. Flush pushes the line
		/// through the BufferedStream to the network, and any write error is logged rather than
		/// thrown.
		/// </summary>
		public void SendResponse(ref System.IO.StreamWriter sw, string sContent)
		{
			try
			{
				if (!string.IsNullOrEmpty(sContent))
				{
					sw.WriteLine(sContent);
				}
				else
				{
					sw.WriteLine("Empty response");
				}

				sw.Flush();
			}
			catch (Exception e)
			{
				IxtaNia.Logger.Error($"Error sending support response: {e.Message}");
			}
		}
	}
}
