/*
 * Wraps a native analytical member as an analytical element proxy, handing the base an element
 * pointer. On explicit disposal it calls its own empty release hook, suppresses finalization and
 * then calls base.Dispose(true); on the other branch it calls the hook with false and then
 * base.Dispose(false).
 */
using System;
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.Structural;
using Autodesk.Revit.DB.ExtensibleStorage;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Structure
{
internal class AnalyticalMemberProxy : AnalyticalElementProxy
{
    /// <summary>
    /// The owned flag is passed through unchanged, so the element proxy decides whether this proxy
    /// frees the native object.
    /// </summary>
    internal unsafe AnalyticalMemberProxy(AnalyticalMember* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((Element*) @object, owned)
    {
    }

    
    private void ReleaseOnDispose()
    {
      this.ReleaseUnmanagedResources(true);
      GC.SuppressFinalize((object) this);
    }

    
    private void ReleaseOnFinalize()
    {
      this.ReleaseUnmanagedResources(false);
    }

    internal virtual void ReleaseUnmanagedResources(bool disposing)
    {
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          this.ReleaseOnDispose();
          return;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      try
      {
        // The finalizer branch does not suppress finalization, and base.Dispose(false) runs in
        // finally so a throwing hook cannot skip it.
        this.ReleaseOnFinalize();
      }
      finally
      {
        base.Dispose(false);
      }
    }
  }
}
