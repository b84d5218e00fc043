// Stand-in for the native engine's flag words and codes that the wrappers pass through unchanged:
// screen control words, global control word, message-box flags and preference scope.
using System;

namespace Belrelor
{
    [Flags] public enum PwsControlFlags : uint { }
    [Flags] public enum PwsControl3Flags : uint { }
    [Flags] public enum PwsControl11Flags : uint { }
    [Flags] public enum PwsControl14Flags : uint { }
    [Flags] public enum ControlFlags { }
    [Flags] public enum MessageFlags : uint { }

    /// <summary>Where a preference is kept: for the user, or for the station.</summary>
    public enum PrefScope
    {
        User,
        Station,
    }
}
