using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure
{
/// <summary>
/// Proxy base for native analytical elements; ownership and release are the element proxy's.
/// </summary>
internal class AnalyticalElementProxy : Autodesk.Revit.Proxy.DB.ElementProxy
{
    internal unsafe AnalyticalElementProxy(Element* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
    {
    }

    internal unsafe AnalyticalElementProxy(Element* @object) : base(@object)
    {
    }
  }
}
