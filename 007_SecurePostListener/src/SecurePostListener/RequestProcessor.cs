/*
 * Handles one incoming request, either read from a TCP client speaking minimal HTTP or taken from
 * websocket text, and turns it into a service-command answer or a transaction reply. For TCP,
 * ProcessAndSend opens the stream and calls ProcessRequest. ProcessRequest reads the bytes and
 * parses them through ParseRequest and its GET/POST helpers, then sorts the payload into JSON, XML
 * or query parameters. CheckForInfoMessage and HandleInfoMessage answer service actions directly,
 * while other requests go to the IxtaNia objects and are formatted by TransactionResponse. The
 * last result and last error are kept in the DataHandler singleton so later GETLASTRESULT and
 * GETLASTERROR commands can return them, and progress is raised through the ProgressReported
 * event.
 */
using IxtaNia;
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;

namespace SecurePostListener
{
	internal class RequestProcessor
	{
		/// <summary>
		/// Null when the request came over a websocket; ProcessRequest then works from _rawData
		/// alone.
		/// </summary>
		private TcpClient _client = null;
		/// <summary>
		/// Holds websocket text given at construction; on the TCP path ProcessRequest overwrites it
		/// with a JSON POST body so the JSON branch reads from one place.
		/// </summary>
		private string _rawData = null;

		public event EventHandler<EventMessage> ProgressReported;

		public RequestProcessor(TcpClient client, string rawData)
		{
			_client = client;
			_rawData = rawData;
		}

		/// <summary>
		/// Takes the client's stream and lets ProcessRequest read and handle the request. It then
		/// writes a 200 with the result, or a 404 when ProcessRequest returns true, and closes the
		/// connection. Exceptions are logged, not rethrown.
		/// </summary>
		public void ProcessAndSend()
		{
			NetworkStream ns = null;
			StreamWriter sw = null;
			string result = null;
			bool updating = false;

			try
			{
				ns = _client.GetStream();
				// The writer buffers until Flush, so the status line, headers and body leave
				// together.
				sw = new StreamWriter(new BufferedStream(ns));

				ReportProgress(new EventMessage(ListenerEvents.ConnectionAccepted, "Processing request"));

				// The stream already opened here is passed in, so ProcessRequest does not fetch it
				// a second time.
				if (!ProcessRequest(out result, out updating, ns))
				{
					SendResponse(ref sw, result);

					ReportProgress(new EventMessage(ListenerEvents.ResponseSent, result));
				}
				else
				{
					if (_client != null)
					{
						ReportProgress(new EventMessage(ListenerEvents.ConnectionRejected, _client.Client.RemoteEndPoint.ToString()));

						sw.WriteLine("HTTP/1.0 404 Not Found");
						sw.WriteLine("Connection: close");
						sw.WriteLine();
						sw.Flush();
					}
				}

				// Raised after the reply has been flushed, so listeners see the Updating event
				// only once the caller has its response.
				if (updating)
				{
					ReportProgress(new EventMessage(ListenerEvents.Updating, "Updating"));
				}

				ns.Close();
			}
			catch (Exception ex) 
			{
				Logger.Error($"ProcessAndSend: Exception: {ex.Message}");
			}

			// Sits outside the try, so the client is closed after both success and a logged
			// failure.
			_client.Close();
		}

		/// <summary>
		/// Writes a bare HTTP/1.0 reply with no Content-Length; Connection: close means the body
		/// ends when the socket closes. Null or empty content produces headers only, and the body
		/// is followed by a newline from WriteLine.
		/// </summary>
		public void SendResponse(ref System.IO.StreamWriter sw, string sContent)
		{
			try
			{
				Logger.Log(String.Format("SendResponse: Sending Response: HTTP/1.0 200 OK"));
				sw.WriteLine("HTTP/1.0 200 OK");
				sw.WriteLine("Connection: close");
				sw.WriteLine();

				if (!string.IsNullOrEmpty(sContent))
				{
					Logger.Log(String.Format("SendResponse: Sending Content: {0}", sContent.Length));

					sw.WriteLine(sContent);
				}

				sw.Flush();

				Logger.Log(String.Format("SendResponse: Complete"));

			}
			catch (Exception e)
			{
				Logger.Error("SendResponse: Exception: " + e.Message);
			}
		}

		/// <summary>
		/// Returns true only to reject: an unparsable request line, an unrecognised POST body, or
		/// no data at all. Returns false when response holds the reply, which may be empty or null.
		/// ns is optional; when it is null and a client exists, the client's stream is opened here.
		/// </summary>
		public bool ProcessRequest(out string response, out bool updating, NetworkStream ns = null)
		{
			bool result = false;
			bool jsonRequest = false;
			string endPoint = string.Empty;
			string requestPayload = string.Empty;
			NameValueCollection dataQuery = new NameValueCollection();
			response = string.Empty;
			updating = false;

			Logger.Log("Processing request...");

			if (_client != null)
			{
				Logger.Log("Getting request data via server connection");

				if (ns == null)
				{
					ns = _client.GetStream();
				}

				// Reads in 128-byte chunks for up to 10 rounds with a 100 ms sleep between them,
				// about one second in all. It stops early once a newline has arrived.
				Byte[] receivedBytes = new Byte[128];
				int numberOfBytesRead = 0;
				int bytesRead = 0;
				int waitCount = 10;
				string requestData = string.Empty;

				while (waitCount-- > 0)
				{
					while (ns.DataAvailable)
					{
						bytesRead = ns.Read(receivedBytes, 0, receivedBytes.Length);

						if (bytesRead > 0)
						{
							requestData += Encoding.UTF8.GetString(receivedBytes, 0, bytesRead);

							numberOfBytesRead += bytesRead;
						}
					}

					if (requestData.Contains("\n"))
					{
						break;
					}

					Thread.Sleep(100);
				}

				Logger.Log($"Total bytes read: {numberOfBytesRead}");

				endPoint = _client.Client.RemoteEndPoint.ToString();
				Logger.Log($"RemoteEndPoint: {endPoint}");

				// Rejection here also raises ConnectionRejected with the remote endpoint, before
				// the caller sends its 404.
				if (!ParseRequest(requestData, out dataQuery, out requestPayload))
				{
					ReportProgress(new EventMessage(ListenerEvents.ConnectionRejected, endPoint));

					return true;
				}

				// The first character picks the type. "{" is JSON and is kept in _rawData. "<" is
				// XML, stored under TerminalTransaction and replacing any query parameters.
				// Anything else is rejected. An empty payload (a GET, or a POST that fell back to
				// the URL) skips this and keeps the query parameters.
				if (!string.IsNullOrEmpty(requestPayload))
				{
					if (requestPayload.StartsWith("{"))
					{
						_rawData = requestPayload;
						jsonRequest = true;
					}
					else if (requestPayload.StartsWith("<"))
					{
						dataQuery = new NameValueCollection { { "TerminalTransaction", requestPayload } };
					}
					else
					{
						ReportProgress(new EventMessage(ListenerEvents.ConnectionRejected, "Unsupported or unidentifiable POST request payload content type"));

						return true;
					}
				}

				// Only writes the header lines to the debug log.
				ReadHeaders(requestData);
			}
			else if (!string.IsNullOrEmpty(_rawData))
			{
				Logger.Log("Getting request data via web socket connection");

				// The assignment inside the condition sets jsonRequest. Non-JSON text is taken as
				// XML or as a URL query, so "TransactionType=Sale&Amount=1.00" becomes two keys.
				if (!(jsonRequest = _rawData.StartsWith("{")))
				{
					if (_rawData.StartsWith("<"))
					{
						dataQuery = new NameValueCollection { { "TerminalTransaction", _rawData } };
					}
					else
					{
						dataQuery = HttpUtility.ParseQueryString(_rawData);
					}
				}

				ReportProgress(new EventMessage(ListenerEvents.ConnectionAccepted, "Websocket connection accepted"));
			}
			else
			{
				Logger.Error("Not enough data to process request");

				DataHandler.Instance.SetValue(Constants.DATA_LAST_ERROR, "Internal error: Not enough data to process request");

				return true;
			}

			// CheckForInfoMessage returns true when the request still needs a transaction. It
			// returns false for an answered service command or an empty parameter set. JSON
			// requests carry no parameters here, so the || keeps them going. A GET with no query
			// string therefore gets a 200 with an empty body.
			bool processRequest = CheckForInfoMessage(dataQuery, out response) || jsonRequest;

			StringBuilder sb = new StringBuilder();

			if (processRequest)
			{
				Logger.Log("Attempting to launch 1stMILE");

				// Rebuilds a query string used only for the progress event. {TransactionType=Sale,
				// Amount=1.00} gives "TransactionType=Sale&Amount=1.00" once the trailing & is
				// removed.
				if (dataQuery != null && dataQuery.Count > 0)
				{
					foreach (string key in dataQuery)
					{
						sb.AppendFormat("{0}={1}&", key, HttpUtility.UrlEncode(dataQuery[key]));
					}
					if (sb.Length > 0)
					{
						sb.Remove(sb.Length - 1, 1);
					}
				}

				if (!jsonRequest)
				{
					ReportProgress(new EventMessage(ListenerEvents.ProcessingRequest, sb.ToString()));
				}
				else
				{
					ReportProgress(new EventMessage(ListenerEvents.ProcessingRequest, _rawData));
				}

				TransactionResponse transactionResponse = new TransactionResponse();
				// Built from dataQuery; a non-empty LastError skips every UI call and returns that
				// error instead.
				TransactionRequest transactionRequest = new TransactionRequest(dataQuery);

				if (string.IsNullOrEmpty(transactionRequest.LastError))
				{
					IxtaNia.SydaFenUI securePost = new IxtaNia.SydaFenUI();
					string commandInitParam = transactionRequest.ToSecurePostInitParam();
					string uiResult = string.Empty;
					string jsonError = string.Empty;

					if (jsonRequest)
					{
						try
						{
							IxtaNia.DraviLio draviLio = new DraviLio();
							// The init parameters go first with the /fenledex:1 switch. The raw
							// JSON follows in a second Process call whose result is parsed. Any
							// exception becomes an error response rather than propagating.
							draviLio.Process($"/fenledex:1 {commandInitParam}");
							uiResult = draviLio.Process(_rawData);

							transactionResponse.Parse(uiResult);
						}
						catch (System.Exception ex) 
						{
							Logger.Error($"An error occurred processing the JSON request: {ex.Message}");

							jsonError = $"An error occurred processing the JSON request: {ex.Message}";
							transactionResponse.SetError(jsonError);
						}
					}
					else
					{
						// Type names are compared case-sensitively, and "CreditApp" and
						// "CreditApplication" share one dialog. Unmatched types reach default,
						// which shows the check form when PaymentType is "Check" and the card form
						// otherwise.
						switch (transactionRequest.TransactionType)
						{
							case "About":
								// About and Config return no data, so an empty OK result is set
								// for them.
								securePost.ShowAboutBox();
								transactionResponse.SetEmptyOKResult();
								break;

							case "Config":
								securePost.ShowConfigDialog();
								transactionResponse.SetEmptyOKResult();
								break;

							case "LORVALINCreditApplication":
								uiResult = securePost.ShowLORVALINCreditApplication(commandInitParam);

								transactionResponse.Parse(uiResult);
								break;

							case "CreditApp":
							case "CreditApplication":
								uiResult = securePost.ShowCreditApplication(commandInitParam);

								transactionResponse.Parse(uiResult);
								break;

							case "GoodyearCreditApplication":
								uiResult = securePost.ShowGoodyearCreditApplication(commandInitParam);

								transactionResponse.Parse(uiResult);
								break;

							case "ServiceCentralCreditApplication":
								uiResult = securePost.ShowServiceCentralCreditApplication(commandInitParam);

								transactionResponse.Parse(uiResult);
								break;

							case "AccountLookup":
								uiResult = securePost.ShowAccountLookupDialog(commandInitParam);

								transactionResponse.Parse(uiResult);
								break;

							case "TokenLookup":
								uiResult = securePost.ShowTokenLookupDialog(commandInitParam);

								transactionResponse.Parse(uiResult);
								break;

							case "GiftCard":
								uiResult = securePost.ShowGiftCardDialog(commandInitParam);

								transactionResponse.Parse(uiResult);
								break;

							case "TransactionSearch":
								uiResult = securePost.ShowTransactionSearchDialog(commandInitParam);

								transactionResponse.Parse(uiResult);
								break;

							case "TextToPay":
								uiResult = securePost.ShowTextToPay(commandInitParam);

								transactionResponse.Parse(uiResult);
								break;

							case "TextToAuthorize":
								uiResult = securePost.ShowTextToAuthorize(commandInitParam);

								transactionResponse.Parse(uiResult);
								break;

							case "SigCap":
								// Image defaults are added only for settings the caller did not
								// pass, and they come before commandInitParam. With none passed
								// and attaching allowed, the string is
								// "/ReturnImageEncoding:Base64/ReturnImageFormat:Tiff/ReturnImageHeight:50/ReturnImageWidth:250"
								// + init + "/CenterScreen:1/TopMost:1/AttachFGWnd:1".
								StringBuilder sigCapParams = new StringBuilder();

								if (string.IsNullOrEmpty(transactionRequest.PassthruParameters["RETURNIMAGEENCODING"]))
								{
									sigCapParams.Append("/ReturnImageEncoding:Base64");
								}
								if (string.IsNullOrEmpty(transactionRequest.PassthruParameters["RETURNIMAGEFORMAT"]))
								{
									sigCapParams.Append("/ReturnImageFormat:Tiff");
								}
								if (string.IsNullOrEmpty(transactionRequest.PassthruParameters["RETURNIMAGEHEIGHT"]))
								{
									sigCapParams.Append("/ReturnImageHeight:50");
								}
								if (string.IsNullOrEmpty(transactionRequest.PassthruParameters["RETURNIMAGEWIDTH"]))
								{
									sigCapParams.Append("/ReturnImageWidth:250");
								}

								sigCapParams.Append(commandInitParam);
								sigCapParams.Append("/CenterScreen:1/TopMost:1");

								if (!ListenerSettings.DisableAttachFGWnd)
								{
									sigCapParams.Append("/AttachFGWnd:1");
								}

								uiResult = securePost.ShowSignatureCaptureDialog(sigCapParams.ToString());

								// Signature output goes through SetSigCapResult rather than Parse.
								transactionResponse.SetSigCapResult(uiResult);
								break;

							default:
								if (transactionRequest.PaymentType == "Check")
								{
									uiResult = securePost.ShowCheckForm(commandInitParam);
								}
								else
								{
									uiResult = securePost.ShowCreditCardForm(commandInitParam);
								}

								transactionResponse.Parse(uiResult);
								break;
						}
					}

					DataHandler.Instance.SetValue(Constants.DATA_LAST_RESULT, uiResult);
					DataHandler.Instance.SetValue(Constants.DATA_LAST_ERROR, jsonError);
				}
				else
				{
					transactionResponse.SetError(transactionRequest.LastError);

					DataHandler.Instance.SetValue(Constants.DATA_LAST_ERROR, transactionRequest.LastError);
				}

				transactionResponse.SetReflectionParameters(transactionRequest.ReflectionParameters);

				// Modes are checked in priority order: XML input (2), then ReturnRawResults "1"
				// (3), then JSON (4), otherwise 1. An XML request that also asks for raw results
				// still gets 2.
				if (transactionRequest.XmlInput)
				{
					transactionResponse.ResponseMode = 2;
				}
				else if (transactionRequest.ReturnRawResults == "1")
				{
					transactionResponse.ResponseMode = 3;
				}
				else if (jsonRequest)
				{
					transactionResponse.ResponseMode = 4;
				}
				else
				{
					transactionResponse.ResponseMode = 1;
				}

				response = transactionResponse.ToString();
				updating = transactionResponse.Updating;

				// GETLASTRESULT returns this formatted reply string.
				DataHandler.Instance.SetValue(Constants.DATA_LAST_RESULT, response);
			}
			else
			{
				Logger.Log("Message handled internally. No launch of 1stMILE required");
			}

			return result;
		}

		/// <summary>
		/// Returns true when the parameters are not a handled service command and should continue
		/// as a transaction. The action comes from the ServiceAction/ServiceArg keys, or from XML
		/// held under the null key, where HttpUtility.ParseQueryString puts items that have no "=".
		/// </summary>
		private bool CheckForInfoMessage(NameValueCollection dataQuery, out string response)
		{
			bool result = false;
			response = string.Empty;

			Logger.Trace("Checking for service information message");

			if (dataQuery != null && dataQuery.Count > 0)
			{
				string serviceAction = dataQuery["ServiceAction"];
				string serviceArgument = dataQuery["ServiceArg"];
				bool xmlRequest = false;

				if (!string.IsNullOrEmpty(dataQuery[null])
					&&
					dataQuery[null].Contains("ServiceAction")
					&&
					dataQuery[null].Contains("<"))
				{
					try
					{
						XmlDocument xmlInput = new XmlDocument();
						// If loading fails, the error becomes the last error, xmlRequest stays
						// false, and the query-key values are used.
						xmlInput.LoadXml(dataQuery[null]);
						XmlNode rootNode = xmlInput.DocumentElement;

						if (rootNode.HasChildNodes)
						{
							foreach (XmlNode childNode in rootNode.ChildNodes)
							{
								// Names are matched case-insensitively, and only direct children
								// of the root are read. A later duplicate overwrites an earlier
								// one.
								if (childNode.Name.ToUpper() == "SERVICEACTION")
								{
									serviceAction = childNode.InnerText;
								}
								else if (childNode.Name.ToUpper() == "SERVICEARG")
								{
									serviceArgument = childNode.InnerText;
								}
							}
						}

						xmlRequest = true;
					}
					catch (Exception ex)
					{
						string error = $"Error parsing info message: {ex.Message}";

						Logger.Error(error);

						DataHandler.Instance.SetValue(Constants.DATA_LAST_ERROR, error);
					}
				}

				// Inverted so that true means "not answered here".
				result = !HandleInfoMessage(serviceAction, serviceArgument, xmlRequest, out response);

				// An XML request whose action was not handled, such as CCSALETEST or an unknown
				// action, moves from the null key to TerminalTransaction. It then proceeds like an
				// XML POST body.
				if (result
					&&
					xmlRequest
					&&
					!string.IsNullOrEmpty(dataQuery[null]))
				{
					dataQuery["TerminalTransaction"] = dataQuery[null];
					dataQuery.Remove(null);
				}
			}

			return result;
		}

		/// <summary>
		/// Returns whether the action was answered. A handled action can still leave response null,
		/// as SETLOGLEVEL does with an empty argument.
		/// </summary>
		private bool HandleInfoMessage(string action, string argument, bool xmlResponse, out string response)
		{
			bool handledMessage = false;
			response = null;

			if (!string.IsNullOrEmpty(action))
			{
				Logger.Trace("Handling info message");

				// Trimming and upper-casing let " getLastError" match GETLASTERROR.
				action = action.Trim().ToUpper();

				switch (action)
				{
					case "SETLOGLEVEL":
						Logger.Trace("Set log level received");

						response = SetLogLevel(argument);

						handledMessage = true;
						break;

					case "GETLASTRESULT":
						Logger.Trace("Get last result received");

						string lastResult = DataHandler.Instance.GetValue(Constants.DATA_LAST_RESULT);
						response = !string.IsNullOrEmpty(lastResult) ? lastResult : "No results found";

						handledMessage = true;
						break;

					case "GETLASTERROR":
						Logger.Trace("Get last error received");

						string lastError = DataHandler.Instance.GetValue(Constants.DATA_LAST_ERROR);
						response = !string.IsNullOrEmpty(lastError) ? lastError : "No error found";

						handledMessage = true;
						break;

					case "CCSALETEST":
						Logger.Trace("CC Sale Test received");

						// Only logs and leaves handledMessage false, so the request continues to
						// transaction processing.
						break;

					case "GETTIMESTAMP":
						Logger.Trace("Get time stamp received");

						response = GetTimeStamp();

						handledMessage = true;
						break;
				}
			}

			// For XML callers the text becomes <ServiceResponse>text</ServiceResponse>; setting
			// InnerText escapes markup characters. A null or empty response is left unwrapped.
			if (xmlResponse && !string.IsNullOrEmpty(response))
			{
				XmlDocument xmlResult = new XmlDocument();
				XmlNode newNode = xmlResult.CreateElement("ServiceResponse");
				newNode.InnerText = response;
				xmlResult.AppendChild(newNode);

				StringWriter sw = new StringWriter();
				XmlTextWriter xw = new XmlTextWriter(sw);
				xmlResult.WriteTo(xw);
				response = sw.ToString();
			}

			return handledMessage;
		}

		/// <summary>
		/// Maps a level name, case-insensitively, to the numeric string of Constants.LogLevels and
		/// saves settings only for a recognised name. Returns "New log level set", "Unknown log
		/// value", or null for an empty level.
		/// </summary>
		private string SetLogLevel(string level)
		{
			string result = null;

			Logger.Trace($"Setting log value to: {level}");

			if (!string.IsNullOrEmpty(level))
			{
				level = level.ToUpper().Trim();

				switch (level)
				{
					case "NONE":
						ListenerSettings.LogLevel = ((int)Constants.LogLevels.None).ToString();
						break;

					case "INFO":
						ListenerSettings.LogLevel = ((int)Constants.LogLevels.Info).ToString();
						break;

					case "TRACE":
						ListenerSettings.LogLevel = ((int)Constants.LogLevels.Trace).ToString();
						break;

					case "DEBUG":
						ListenerSettings.LogLevel = ((int)Constants.LogLevels.Debug).ToString();
						break;

					case "WARNING":
						ListenerSettings.LogLevel = ((int)Constants.LogLevels.Warning).ToString();
						break;

					case "ERROR":
						ListenerSettings.LogLevel = ((int)Constants.LogLevels.Error).ToString();
						break;

					default:
						result = "Unknown log value";
						break;
				}

				if (string.IsNullOrEmpty(result))
				{
					result = "New log level set";

					ListenerSettings.Save();
				}
			}
			else
			{
				Logger.Error("Log value cannot be empty");
			}

			Logger.Trace($"SetLogLevel response: {result}");

			return result;
		}

		private string GetTimeStamp()
		{
			// Local time as month-day-year, a colon, then 24-hour hours.minutes.seconds.
			return DateTime.Now.ToString("MM-dd-yyyy:HH.mm.ss");
		}

		/// <summary>
		/// Splits the whole raw request on spaces. With "POST / HTTP/1.1\r\nHost: ...", element 2
		/// runs on into the next line, and only the method and URL are used. Other methods, or
		/// fewer than three pieces, return false, which means rejection.
		/// </summary>
		private bool ParseRequest(string request, out NameValueCollection dataQuery, out string requestPayload)
		{
			bool result = false;
			dataQuery = new NameValueCollection();
			requestPayload = string.Empty;

			Logger.Trace($"ParseRequest:request length= {request.Length}");

			// Examples of requestFirstLine strings:
			// POST / HTTP/1.1
			string[] requestElements = request.Split(' ');

			if (requestElements.Length > 2)
			{
				string requestType = requestElements[0];
				string url = requestElements[1];
				string protocol = requestElements[2];

				if (requestType == "GET")
				{
					result = ParseGetRequestParameters(url, ref dataQuery);
				}
				else if (requestType == "POST")
				{
					// A POST with an empty body falls back to the URL, so "POST
					// /?TransactionType=Sale" still yields parameters.
					result = ParsePostRequestPayload(request, ref requestPayload);

					if (!result)
					{
						result = ParseGetRequestParameters(url, ref dataQuery);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Rejects only /favicon.ico. Any other URL succeeds, even without a query, which leaves
		/// dataQuery empty. sQuery keeps the leading '?'.
		/// </summary>
		private static bool ParseGetRequestParameters(string url, ref NameValueCollection dataQuery)
		{
			bool result = false;

			if (url != "/favicon.ico")
			{
				if (url.Contains("?"))
				{
					// Get everything after the ? denoting the start of parameters
					string sQuery = url.Substring(url.IndexOf('?'));

					// Parses all the params from sQuery and stores as NameValueCollection on dataQuery
					dataQuery = HttpUtility.ParseQueryString(sQuery);
				}

				Logger.Log(String.Format($"QueryString parameters: {dataQuery.Count}"));

				result = true;
			}

			return result;
		}

		/// <summary>
		/// The body is every line after the first blank line, each trimmed and joined with no
		/// separator, so a multi-line JSON body becomes one line. Lines are split on
		/// Environment.NewLine. An empty body returns false.
		/// </summary>
		private static bool ParsePostRequestPayload(string request, ref string requestPayload)
		{
			bool nextLineIsPayload = false;
			requestPayload = string.Empty;
			string[] sRequestLines = request.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

			foreach (string sLine in sRequestLines)
			{
				// Trim whitespace on either end of the sLine
				string sTrimmedLine = sLine.Trim();

				if (nextLineIsPayload)
				{
					requestPayload += sTrimmedLine;
				}

				// If we get a blank line, and it's the first time we see one, 
				// assume that means the next line will be the payload
				if (!nextLineIsPayload && string.IsNullOrEmpty(sTrimmedLine))
				{
					nextLineIsPayload = true;
				}
			}

			bool result = !string.IsNullOrEmpty(requestPayload);

			if (!result)
			{
				Logger.Error($"POST payload is empty!");
			}

			return result;
		}

		/// <summary>
		/// Reads one line byte by byte and stops at \n or end of stream, dropping \r. Each byte
		/// becomes the char with the same code, so multi-byte UTF-8 sequences are not combined.
		/// </summary>
		private string StreamReadLine(Stream s)
		{
			int next_char;
			string data = string.Empty;

			while (true)
			{
				next_char = s.ReadByte();

				if (next_char == '\n')
				{
					break;
				}

				if (next_char == '\r')
				{
					continue;
				}

				if (next_char == -1)
				{
					break;
				}

				data += Convert.ToChar(next_char).ToString();
			}

			return data;
		}

		/// <summary>
		/// Drops blank lines and cuts each line at its first colon, so "Host: server:8080" gives
		/// Host and "server:8080". Lines without a colon, such as the request line, are skipped,
		/// while body lines that contain one are logged as well.
		/// </summary>
		public void ReadHeaders(string request)
		{
			NameValueCollection nvcHeaders = new NameValueCollection();

			string[] lines = request.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

			foreach (var line in lines)
			{
				string sLine = line.Trim();
				string sValue = string.Empty;

				string[] split = sLine.Split(new char[] { ':' }, 2);

				if (split.Length == 2)
				{
					sValue = split[1].Trim();

					nvcHeaders.Add(split[0], sValue);

					Logger.Debug($"HEADERS: {split[0]}: {sValue}");
				}
			}
		}

		/// <summary>
		/// Copying the delegate to a local means a subscriber removed between the null check and
		/// the call cannot cause a null invocation.
		/// </summary>
		private void ReportProgress(EventMessage eventMessage)
		{
			EventHandler<EventMessage> handler = ProgressReported;
			if (handler != null)
			{
				handler(this, eventMessage);
			}
		}
	}
}
