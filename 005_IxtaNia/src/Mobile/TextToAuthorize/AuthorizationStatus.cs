/*
 * Six authorization status values, numbered zero to five, starting at NONE.
 */
namespace IxtaNia.Mobile.TextToAuthorize
{
    enum AuthorizationStatus
    {
        NONE = 0,
        SENT = 1,
        VIEWED = 2,
        AUTHORIZED = 3,
        CLOSED = 4,
        VOIDED = 5
    }
}
