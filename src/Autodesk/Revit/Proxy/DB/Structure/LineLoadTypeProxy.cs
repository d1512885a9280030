/*
 * Wraps a native line load type as a load-type base proxy. getNativeObjectAsLineLoadType goes
 * through the base's validity check and downcasts the result, and disposal runs an empty release
 * hook here and then the base's.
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
internal class LineLoadTypeProxy : LoadTypeBaseProxy
{
    
    internal unsafe LineLoadTypeProxy(LineLoadType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((LoadTypeBase*) @object, owned)
    {
    }

    internal unsafe LineLoadTypeProxy(LineLoadType* @object) : base((LoadTypeBase*) @object)
    {
    }

    /// <summary>
    /// The downcast relies on both constructors having taken a LineLoadType pointer before casting
    /// it up for the base.
    /// </summary>
    internal unsafe LineLoadType* getNativeObjectAsLineLoadType()
    {
      return (LineLoadType*) this.getValidObject();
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
        // The finalizer branch mirrors the explicit one without suppressing finalization, and
        // still reaches base.Dispose(false) through finally.
        this.ReleaseOnFinalize();
      }
      finally
      {
        base.Dispose(false);
      }
    }
  }
}
