// Stand-in for the vendor client library's global object (namespace Chilkat), which the listener's
// cloud mode unlocks before it connects. The unlock is the vendor's licence check and stays in force:
// this stand-in has no licence to give, so UnlockBundle refuses every code and the listener's
// Connect() returns false at that point, as its code intends. Only the members the listener calls.
namespace Chilkat
{
    public class Global
    {
        public string LastErrorText { get; private set; } = string.Empty;

        /// <summary>Refuses: no unlock code is accepted here.</summary>
        public bool UnlockBundle(string unlockCode)
        {
            LastErrorText = "UnlockBundle: the unlock code was not accepted; no licence is available to this library.";
            return false;
        }
    }
}
