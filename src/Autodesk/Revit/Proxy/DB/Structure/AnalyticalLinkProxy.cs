/*
 * Wraps a native analytical link as an element proxy, casting its pointer to an element pointer
 * for the base. Teardown runs in two layers on both the explicit and the finalizer path: this
 * class's release hook first, then the base disposal with the same flag. The hook is empty here,
 * so unless a subclass overrides it, all freeing happens in the base.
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
internal class AnalyticalLinkProxy : Autodesk.Revit.Proxy.DB.ElementProxy
{
    /// <summary>
    /// The owned flag is passed through unchanged, so the element proxy decides whether this proxy
    /// frees the native object.
    /// </summary>
    internal unsafe AnalyticalLinkProxy(AnalyticalLink* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((Element*) @object, owned)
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
          // The return skips the finalizer branch below, while the finally still runs
          // base.Dispose(true) even if the hook throws.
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
        this.ReleaseOnFinalize();
      }
      finally
      {
        base.Dispose(false);
      }
    }
  }
}
