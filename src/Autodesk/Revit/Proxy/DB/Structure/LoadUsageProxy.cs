/*
 * Wraps a native LoadUsageElem as an ElementProxy through an Element cast, with the owned flag
 * forwarded. Explicit disposal and finalization both call the empty virtual
 * ReleaseUnmanagedResources hook first. Each then always reaches the base Dispose with the
 * matching flag through a finally block.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure
{
    internal class LoadUsageProxy : ElementProxy
    {
        /// <summary>
        /// The owned flag is passed through unchanged, so the element proxy decides whether this proxy
        /// frees the native object.
        /// </summary>
        internal unsafe LoadUsageProxy(LoadUsageElem* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((Element*) @object, owned)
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
            // True selects the explicit-disposal route, which also suppresses finalization; false
            // selects the finalizer route.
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
                try
                {
                    FinalizeResources();
                }
                finally { base.Dispose(false); }
            }
        }
    }
}
