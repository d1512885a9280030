/*
 * Wraps a native area load as a load-base proxy, casting its pointer in both constructors.
 * Disposal calls this class's empty release hook and then the load base's disposal with the same
 * flag.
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
internal class AreaLoadProxy : LoadBaseProxy
{
    
    internal unsafe AreaLoadProxy(AreaLoad* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((LoadBase*) @object, owned)
    {
    }

    /// <summary>
    /// Passing no owned flag leaves ownership to the load base's one-argument constructor.
    /// </summary>
    internal unsafe AreaLoadProxy(AreaLoad* @object) : base((LoadBase*) @object)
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
        // On the finalizer path the hook runs with false and finalization is not suppressed; the
        // finally still reaches base.Dispose(false).
        this.ReleaseOnFinalize();
      }
      finally
      {
        base.Dispose(false);
      }
    }
  }
}
