/*
 * Offers a device-selection call that returns null for every window and device type.
 */
using System;

namespace Belrelor.Wia {
    public static class ManagedWia {
        public static string SelectDeviceDialogId(IntPtr parentHwnd, WiaDeviceType deviceType) {
            return null;
        }
    }
}
