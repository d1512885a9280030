using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
/// <summary>
/// Proxy base for native element types; ownership and release are the element proxy's.
/// </summary>
internal class ElementTypeProxy : ElementProxy
{
    internal unsafe ElementTypeProxy(Element* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
    {
    }

    internal unsafe ElementTypeProxy(Element* @object) : base(@object)
    {
    }
  }
}
