using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.ExternalService
{
/// <summary>
/// Wraps a native external server that the host owns; disposing drops the wrapper's hold on it and
/// never frees it.
/// </summary>
internal class IExternalServerNativeWrapper : IDisposable
{
    private unsafe void* m_pNativeServer;

    internal unsafe IExternalServerNativeWrapper(void* nativeServer)
    {
      this.m_pNativeServer = nativeServer;
    }

    ~IExternalServerNativeWrapper()
    {
      this.Dispose(false);
    }

    /// <summary>
    /// The wrapped server, or null once the wrapper let it go.
    /// </summary>
    internal unsafe void* getNativeServer()
    {
      return this.m_pNativeServer;
    }

    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      this.m_pNativeServer = null;
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
    }
  }
}
