/*
 * Carries one listener event type with its text message, passed as the payload of ReportProgress
 * events.
 */
namespace SecurePostListener
{
    internal class EventMessage
    {
        public EventMessage(ListenerEvents eventType, string message)
        {
            ListenEvent = eventType;
            Message = message;
        }
        public ListenerEvents ListenEvent { get; private set; } = ListenerEvents.EventNone;
        public string Message { get; private set; } = string.Empty;
    }
}
