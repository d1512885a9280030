/*
 * Wraps a native PointLoad as a LoadBaseProxy by casting the pointer to LoadBase. Disposal runs
 * the virtual, here empty, ReleaseUnmanagedResources hook and then always calls the base Dispose
 * with the same flag, so the base class releases the native load.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure
{
    internal class PointLoadProxy : LoadBaseProxy
    {
        internal unsafe PointLoadProxy(PointLoad* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
            : base((LoadBase*)@object, owned)
        {
        }

        /// <summary>
        /// Without an owned flag, ownership is whatever the LoadBaseProxy constructor sets by
        /// default.
        /// </summary>
        internal unsafe PointLoadProxy(PointLoad* @object)
            : base((LoadBase*)@object)
        {
        }

        private void DisposeResources()
        {
            ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }

        private void FinalizeResources()
        {
            ReleaseUnmanagedResources(false);
        }

        internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeResources();
                }
                finally { base.Dispose(true); }
            }
            else
            {
                // Even if the finalizer-side hook throws, the base release still runs.
                try
                {
                    FinalizeResources();
                }
                finally { base.Dispose(false); }
            }
        }
    }
}
