namespace Autodesk.Revit.Proxy.DB.Structure
{
/// <summary>
/// Owns a native member forces object taken from its handle.
/// </summary>
internal class MemberForcesProxy : Autodesk.Revit.Proxy.DB.OwnedNativeObjectProxy
{
    internal unsafe MemberForcesProxy(MemberForces* @object) : base(@object, true)
    {
    }

    internal unsafe MemberForces* getNativeObjectAsMemberForces()
    {
      return (MemberForces*) this.NativeObject;
    }

    protected override unsafe void FreeNativeObject(void* p)
    {
      Module1.DeleteMemberForces((MemberForces*) p, 1U);
    }
  }
}
