namespace SecurePostListener
{
    enum ListenerEvents
    {
        EventNone = 0,
        StartupFailure = 1,
        Started = 2,
        ConnectionAccepted = 3,
        ProcessingRequest = 4,
        ResponseSent = 5,
        Updating = 6,
        ConnectionRejected = 7,
        Reconnecting = 8,

        // The same events under the names the main form reads them by (as ListenEvent).
        InitException = StartupFailure,
        Listening = Started,
        RequestAccepted = ConnectionAccepted,
        RequestReceived = ProcessingRequest,
        UpdateRequested = Updating,
        RequestCancelled = ConnectionRejected
    };
    /// <summary>
    /// Values are stored in TransactionResponse.ResponseMode as short and compared after casting.
    /// </summary>
    enum ResponseModes : short { REST = 1, XML = 2, DLL = 3, JSON = 4 };

}
