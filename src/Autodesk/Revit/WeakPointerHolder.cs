using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
/// <summary>
/// Owns one native weak handle; disposing it releases the handle but never the object it points to.
/// </summary>
internal class WeakPointerHolder : IDisposable
{
    private unsafe NativeWeakHandle* m_weakPtr;

    /// <summary>
    /// A null target gives an empty holder; otherwise the holder allocates one proxy link to the
    /// target, which reads null once the host deletes the target.
    /// </summary>
    internal unsafe WeakPointerHolder(void* target)
    {
      if (target != null)
      {
        NativeWeakHandle* link = (NativeWeakHandle*) Module1.@new(8UL);
        *(long*) link = 0L;
        Module1.SetProxyLinkTarget((ProxyLink*) link, (ReferenceableClass*) target);
        this.m_weakPtr = link;
      }
    }

    ~WeakPointerHolder()
    {
      this.Dispose(false);
    }

    /// <summary>
    /// Whether the link still has a target.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe bool isValid()
    {
      return this.getValidPtr() != null;
    }

    /// <summary>
    /// The target, or null when the holder is empty or the host deleted the target.
    /// </summary>
    internal unsafe AnalyticalNodeCell* getValidPtr()
    {
      NativeWeakHandle* link = this.m_weakPtr;
      return link == null ? null : (AnalyticalNodeCell*) Module1.GetProxyLinkTarget((ProxyLink*) link);
    }

    /// <summary>
    /// The field is cleared in finally, so a throwing release still leaves the holder empty, and
    /// repeat calls do nothing.
    /// </summary>
    private unsafe void deleteWeakPointer()
    {
      try
      {
        NativeWeakHandle* objPtr = this.m_weakPtr;
        if (objPtr != null)
        {
          Module1.gpf(objPtr, 1u);
        }
      }
      finally
      {
        this.m_weakPtr = null;
      }
    }

    /// <summary>
    /// Both branches do the same thing, since the weak handle must be released whether or not
    /// disposal is explicit.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
        this.deleteWeakPointer();
      else
        this.deleteWeakPointer();
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
      GC.KeepAlive((object) this);
    }
  }
}
