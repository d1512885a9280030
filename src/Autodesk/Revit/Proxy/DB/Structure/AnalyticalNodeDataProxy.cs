/*
 * Wraps a native analytical node cell, either owning it or watching it through a weak link. Access
 * goes through getValidObject, which prefers the owned pointer, falls back to the weak link, and
 * throws once neither yields a cell. Dispose(true) frees an owned cell and then disposes the weak
 * holder, while the finalizer path only releases the owned cell and leaves the holder to its own
 * finalizer.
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
internal partial class AnalyticalNodeDataProxy : IDisposable
{
    /// <summary>
    /// Set by the constructor in both branches, empty for an owned cell, so the getters can call it
    /// without a null check.
    /// </summary>
    protected readonly WeakPointerHolder m_wpRefObject;
    /// <summary>
    /// Non-null only while this proxy owns a cell; once it is reset to null, the empty weak holder
    /// also yields null and access throws.
    /// </summary>
    protected unsafe AnalyticalNodeCell* m_pOwnedObject;

    /// <summary>
    /// An owned cell is freed by this proxy; otherwise the proxy holds a weak link that reads
    /// invalid once the host deletes the cell.
    /// </summary>
    internal unsafe AnalyticalNodeDataProxy(AnalyticalNodeCell* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      if (owned)
      {
        this.m_pOwnedObject = @object;
        this.m_wpRefObject = new WeakPointerHolder(null);
      }
      else
        this.m_wpRefObject = new WeakPointerHolder(@object);
    }

    ~AnalyticalNodeDataProxy()
    {
      this.Dispose(false);
    }

    /// <summary>
    /// Explicit disposal frees an owned cell at once; on the finalizer path it goes to the hospice,
    /// or is deleted where the host allows it.
    /// </summary>
    internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      AnalyticalNodeCell* objPtr = this.m_pOwnedObject;
      if (objPtr != null)
      {
        // DiscardOrFree receives the disposing flag, and only a true result leads to the delete
        // here; clearing the field afterwards keeps a second call from freeing the cell again.
        if (Module1.DiscardOrFree((void*) objPtr, disposing))
          Module1.delete((void*) objPtr);
        this.m_pOwnedObject = null;
      }
    }
    
    private void ReleaseOnDispose()
    {
      this.ReleaseUnmanagedResources(true);
      GC.SuppressFinalize((object) this);
    }

    public unsafe bool IsValidObject
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        bool flag;
        // An owned cell counts as valid without consulting the weak link; KeepAlive keeps this
        // proxy reachable until the check is done, so the finalizer cannot release the cell
        // midway.
        if (this.m_pOwnedObject != null)
          flag = true;
        else
          flag = this.m_wpRefObject.isValid();
        GC.KeepAlive((object) this);
        return flag;
      }
    }

    
    protected unsafe AnalyticalNodeCell* getValidObject()
    {
      AnalyticalNodeCell* pAnalyticalNodeCell;
      AnalyticalNodeCell* objPtr = this.m_pOwnedObject;
      if (objPtr != null)
        pAnalyticalNodeCell = objPtr;
      else
        pAnalyticalNodeCell = this.m_wpRefObject.getValidPtr();
      // Example: a non-owning proxy whose cell the host has deleted gets null from the weak link
      // and throws InvalidObjectExceptionProxy here instead of returning a pointer to freed
      // memory.
      if (pAnalyticalNodeCell == null)
      {
        string msg = "Cannot access disposed object of type AnalyticalNodeCell.";
        throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\StructuralAnalysis\\StructuralAnalysisDBAPI\\gensrc\\APIAnalyticalNodeCellProxy.cpp", 111, "Autodesk::Revit::Proxy::DB::Structure::AnalyticalNodeDataProxy::getValidObject"), msg);
      }
      GC.KeepAlive((object) this);
      return pAnalyticalNodeCell;
    }

    internal unsafe AnalyticalNodeCell* getNativeObjectAsAnalyticalNodeCell()
    {
      return this.getValidObject();
    }

  
    /// <summary>
    /// The weak holder is disposed in finally, so it is released even when the hook throws; the
    /// return keeps the finalizer-path call below from also running.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
          ((IDisposable) this.m_wpRefObject).Dispose();
        }
      }
      this.ReleaseUnmanagedResources(false);
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
      GC.KeepAlive((object) this);
    }
  }
}
