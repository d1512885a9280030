using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.Proxy.DB.Structure
{
    // C#: Proxy class for Autodesk.Revit.DB.Structure.AnalyticalLine
    internal class AnalyticalLineProxy : AnalyticalElementProxy
    {
        /// <summary>
        /// The owned flag is passed through unchanged, so the element proxy decides whether this proxy
        /// frees the native object.
        /// </summary>
        internal unsafe AnalyticalLineProxy(AnalyticalLine* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((Element*) @object, owned)
        {
        }

        private void ReleaseOnDispose()
        {
            ReleaseUnmanagedResources(true);
        }

        private void ReleaseOnFinalize()
        {
            ReleaseUnmanagedResources(false);
        }

        /// <summary>
        /// Empty here; derived proxies override it, and disposing tells them whether managed
        /// references may still be touched.
        /// </summary>
        internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        /// <summary>
        /// Catches corrupted-state exceptions too, so a native fault during release still reaches
        /// the finally block and the base class is disposed.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally ensures base.Dispose(true) runs even if releasing this object's
                // resources throws.
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // Finalizer path: passes false so releasing code leaves other managed objects
                // alone.
                try
                {
                    ReleaseOnFinalize();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}

// C++ layout and size placeholders for AnalyticalLine (size: 200)
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 200)]
internal struct AnalyticalLine
{
    /// <summary>
    /// Placeholder field; the 200-byte size comes from StructLayout, not from this member.
    /// </summary>
    private long nativeData;
}

// C++ layout and size placeholders for AnalyticalLineMoveAlongMultiDirControl (size: 312)
[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 312)]
internal struct AnalyticalLineMoveAlongMultiDirControl
{
    private long nativeData;
}
