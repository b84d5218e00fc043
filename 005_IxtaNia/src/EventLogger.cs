using System;
using System.Diagnostics;

namespace IxtaNia;

/// <summary>
/// Writes errors and warnings to the Application event log under the library's own source. A
/// failed write (no right to create the source, no event log on this system) goes to Trace only,
/// so logging never throws into the caller. It must not call Logger: Logger.Error calls it.
/// </summary>
internal static class EventLogger
{
	private const string SOURCE = "IxtaNia";
	private const string LOG = "Application";

	public static void Error(string message)
	{
		Write(message, EventLogEntryType.Error);
	}

	public static void Warning(string message)
	{
		Write(message, EventLogEntryType.Warning);
	}

	private static void Write(string message, EventLogEntryType type)
	{
		try
		{
			if (!EventLog.SourceExists(SOURCE))
			{
				EventLog.CreateEventSource(SOURCE, LOG);
			}
			EventLog.WriteEntry(SOURCE, message, type);
		}
		catch (Exception excp)
		{
			Trace.WriteLine("EventLogger: " + excp.Message);
		}
	}
}
