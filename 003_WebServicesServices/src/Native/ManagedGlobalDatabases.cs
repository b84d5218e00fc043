using Belrelor;
using System;
using WebServices.Models.Mapping;

namespace WebServices.Native
{
    /// <summary>
    /// The indexes of an application database, as buffers to step with Record.IndexStep.
    /// </summary>
    public static class ManagedGlobalDatabases
    {
        /// <summary>
        /// Lots by number.
        /// </summary>
        public static unsafe ManagedMMD LotIx1(ushort dbapl)
        {
            return new ManagedMMD(new IntPtr(Module1.ixopen(dbapl, LOTMapping.File, LOTMapping.Fields.Number)));
        }

        /// <summary>
        /// Inventory items by number.
        /// </summary>
        public static unsafe ManagedMMD InvIx1(ushort dbapl)
        {
            return new ManagedMMD(new IntPtr(Module1.ixopen(dbapl, INVENTORYMapping.File, INVENTORYMapping.Fields.Number)));
        }
    }
}
