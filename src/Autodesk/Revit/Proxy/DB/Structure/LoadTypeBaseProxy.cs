/*
 * Common proxy layer for native load types. The area, line and point load type proxies derive from
 * it and cast their pointers to it, and it hands an element pointer to the element type proxy.
 * Disposal calls its empty release hook and then the element type proxy's disposal with the same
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
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Structure
{
internal class LoadTypeBaseProxy : Autodesk.Revit.Proxy.DB.ElementTypeProxy
{
    /// <summary>
    /// The owned flag is passed through unchanged, so the element proxy decides whether this proxy
    /// frees the native object.
    /// </summary>
    internal unsafe LoadTypeBaseProxy(LoadTypeBase* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((Element*) @object, owned)
    {
    }

    /// <summary>
    /// With no owned flag, ownership falls to the element type proxy's one-argument constructor.
    /// </summary>
    internal unsafe LoadTypeBaseProxy(LoadTypeBase* @object) : base((Element*) @object)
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
      // The return inside try keeps the finalizer branch from running on explicit disposal, and
      // the finally still runs base.Dispose(true).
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
