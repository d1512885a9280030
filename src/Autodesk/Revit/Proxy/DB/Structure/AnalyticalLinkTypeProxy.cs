/*
 * Wraps a native analytical link type as an element type proxy, passing its pointer to the base as
 * an element pointer. Disposal runs this class's overridable, empty release hook before handing
 * off to the base disposal with the same flag.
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
internal class AnalyticalLinkTypeProxy : Autodesk.Revit.Proxy.DB.ElementTypeProxy
{
    /// <summary>
    /// The owned flag is passed through unchanged, so the element proxy decides whether this proxy
    /// frees the native object.
    /// </summary>
    internal unsafe AnalyticalLinkTypeProxy(AnalyticalLinkType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((Element*) @object, owned)
    {
    }

    
    private void ReleaseOnDispose()
    {
      this.ReleaseUnmanagedResources(true);
      // Once this object is disposed explicitly, suppressing finalization means its finalizer is
      // not called afterwards.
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
          // Base disposal sits in finally, so it still runs even if the hook throws.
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
