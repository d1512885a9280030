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
