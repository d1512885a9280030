/*
 * Wraps a native member forces server pointer as an external server wrapper and exposes it through
 * IMemberForcesServerBase. In both branches, its disposal calls a protected, empty release hook
 * before the external server wrapper's own disposal.
 */
using System;
using Autodesk.Revit;
using Autodesk.Revit.DB;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.Structural;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Structure
{
internal class IMemberForcesServerNativeWrapper : Autodesk.Revit.Proxy.DB.ExternalService.IExternalServerNativeWrapper, IMemberForcesServerBase
{
    internal unsafe IMemberForcesServerNativeWrapper(void* nativeServer) : base(nativeServer)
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

    /// <summary>
    /// An override gets true on explicit disposal and false on the other branch.
    /// </summary>
    protected virtual void ReleaseUnmanagedResources(bool disposing)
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
          // The finally runs base.Dispose(true) even if the hook throws, and the return stops the
          // false branch from following.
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
