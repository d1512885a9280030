/*
 * Common proxy layer for native loads, with the area load proxy deriving from it; it forwards an
 * element pointer to the element proxy. A subclass's own teardown comes first, then this layer's
 * empty release hook, then the element proxy's disposal.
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
internal class LoadBaseProxy : Autodesk.Revit.Proxy.DB.ElementProxy
{
    /// <summary>
    /// The owned flag is passed through unchanged, so the element proxy decides whether this proxy
    /// frees the native object.
    /// </summary>
    internal unsafe LoadBaseProxy(LoadBase* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((Element*) @object, owned)
    {
    }

    /// <summary>
    /// The one-argument form forwards without an owned flag, leaving ownership to the element
    /// proxy's matching constructor.
    /// </summary>
    internal unsafe LoadBaseProxy(LoadBase* @object) : base((Element*) @object)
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
      // Explicit disposal suppresses finalization after the hook, then the finally calls
      // base.Dispose(true) whether or not the hook threw.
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
