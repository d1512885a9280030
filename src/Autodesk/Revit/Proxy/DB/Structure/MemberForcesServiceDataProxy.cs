using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure
{
/// <summary>
/// Wraps native member forces service data, owned or lent by the native side.
/// </summary>
internal class MemberForcesServiceDataProxy : Autodesk.Revit.Proxy.DB.OwnedNativeObjectProxy
{
    internal unsafe MemberForcesServiceDataProxy(MemberForcesServiceData* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
    {
    }

    internal unsafe MemberForcesServiceData* getNativeObjectAsMemberForcesServiceData()
    {
      return (MemberForcesServiceData*) this.NativeObject;
    }

    protected override unsafe void FreeNativeObject(void* p)
    {
      Module1.DeleteMemberForcesServiceData((MemberForcesServiceData*) p, 1U);
    }
  }
}
