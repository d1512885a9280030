using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB
{
/// <summary>
/// Proxy for a native element. It owns the element, or only refers to it weakly while the document
/// owns it; the owned pointer takes precedence in every check.
/// </summary>
internal class ElementProxy : IDisposable
{
    protected readonly WeakPointerHolder m_wpRefObject;
    protected unsafe Element* m_pOwnedObject;

    /// <summary>
    /// An owned element is freed by this proxy; otherwise the proxy holds a weak link that reads
    /// invalid once the host deletes the element.
    /// </summary>
    internal unsafe ElementProxy(Element* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      if (owned)
      {
        this.m_pOwnedObject = @object;
        this.m_wpRefObject = new WeakPointerHolder(null);
      }
      else
        this.m_wpRefObject = new WeakPointerHolder(@object);
    }

    /// <summary>
    /// Elements belong to their document, so by default the proxy does not own the element.
    /// </summary>
    internal unsafe ElementProxy(Element* @object) : this(@object, false)
    {
    }

    ~ElementProxy()
    {
      this.Dispose(false);
    }

    public unsafe bool IsValidObject
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        bool flag = this.m_pOwnedObject != null || this.m_wpRefObject.isValid();
        GC.KeepAlive((object) this);
        return flag;
      }
    }

    /// <summary>
    /// Explicit disposal frees an owned element at once; on the finalizer path it goes to the
    /// hospice, or is deleted where the host allows it.
    /// </summary>
    internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      Element* objPtr = this.m_pOwnedObject;
      if (objPtr != null)
      {
        if (Module1.DiscardOrFree((void*) objPtr, disposing))
          Module1.delete((void*) objPtr);
        this.m_pOwnedObject = null;
      }
    }

    protected unsafe Element* getValidObject()
    {
      Element* pElement = this.m_pOwnedObject;
      if (pElement == null)
        pElement = (Element*) this.m_wpRefObject.getValidPtr();
      if (pElement == null)
      {
        string msg = "Cannot access disposed object of type Element.";
        throw new InvalidObjectExceptionProxy(new FunctionIdProxy("ElementProxy.cs", 76, "Autodesk::Revit::Proxy::DB::ElementProxy::getValidObject"), msg);
      }
      GC.KeepAlive((object) this);
      return pElement;
    }

    internal unsafe Element* getNativeObjectAsElement()
    {
      return this.getValidObject();
    }

    /// <summary>
    /// The weak handle is disposed only on the explicit path; on the finalizer path it has a
    /// finalizer of its own.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          this.ReleaseUnmanagedResources(true);
          return;
        }
        finally
        {
          this.m_wpRefObject.Dispose();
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
