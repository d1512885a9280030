using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
/// <summary>
/// Base of the value proxies over one native object. An owned object is freed on Dispose; on the
/// finalizer path it goes to the hospice, or is deleted where the host allows it. An unowned one is
/// only let go.
/// </summary>
internal abstract class OwnedNativeObjectProxy : IDisposable
{
    private unsafe void* m_pObject;
    private readonly bool m_owned;

    protected unsafe OwnedNativeObjectProxy(void* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      this.m_pObject = @object;
      this.m_owned = owned;
    }

    ~OwnedNativeObjectProxy()
    {
      this.Dispose(false);
    }

    /// <summary>
    /// The native object, or null once released.
    /// </summary>
    protected unsafe void* NativeObject => this.m_pObject;

    /// <summary>
    /// Destroys the owned native object and frees its memory.
    /// </summary>
    protected abstract unsafe void FreeNativeObject(void* p);

    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      void* objPtr = this.m_pObject;
      if (objPtr != null && this.m_owned && Module1.DiscardOrFree(objPtr, disposing))
        this.FreeNativeObject(objPtr);
      this.m_pObject = null;
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
    }
  }
}
