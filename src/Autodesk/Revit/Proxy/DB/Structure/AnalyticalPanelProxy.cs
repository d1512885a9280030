/*
 * Wraps a native analytical panel on top of the surface-base proxy, casting its pointer in either
 * constructor. Explicit and finalizer teardown both call this class's empty release hook before
 * the matching base disposal.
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
internal class AnalyticalPanelProxy : AnalyticalSurfaceBaseProxy
{
    
    internal unsafe AnalyticalPanelProxy(AnalyticalPanel* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((AnalyticalSurfaceBase*) @object, owned)
    {
    }

    /// <summary>
    /// This overload omits the owned flag and leaves the choice of ownership to the base.
    /// </summary>
    internal unsafe AnalyticalPanelProxy(AnalyticalPanel* @object) : base((AnalyticalSurfaceBase*) @object)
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
      // With disposing true, the hook runs, finalization is suppressed and base.Dispose(true)
      // follows from the finally; the return keeps the false branch from also running.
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
        this.ReleaseOnFinalize();
      }
      finally
      {
        base.Dispose(false);
      }
    }
  }
}
