/*
 * Wraps a native analytical opening as a surface-base proxy; both constructors only cast the
 * pointer and defer to the surface base. Disposal runs this class's empty release hook first and
 * the base disposal second, inside a try/finally so the base step runs even when the hook throws.
 */
using System;
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.Structural;
using Autodesk.Revit.DB.ExtensibleStorage;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Proxy.Exceptions;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure
{
internal class AnalyticalOpeningProxy : AnalyticalSurfaceBaseProxy
{
    
    internal unsafe AnalyticalOpeningProxy(AnalyticalOpening* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((AnalyticalSurfaceBase*) @object, owned)
    {
    }

    /// <summary>
    /// Without an owned flag, ownership is left to the surface base's one-argument constructor.
    /// </summary>
    internal unsafe AnalyticalOpeningProxy(AnalyticalOpening* @object) : base((AnalyticalSurfaceBase*) @object)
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
          // ReleaseOnDispose also suppresses finalization, so explicit disposal is not followed by
          // the finalizer path.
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
