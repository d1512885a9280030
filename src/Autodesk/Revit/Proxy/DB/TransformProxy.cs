namespace Autodesk.Revit.Proxy.DB
{
/// <summary>
/// Owns a native transform taken from its handle.
/// </summary>
internal class TransformProxy : OwnedNativeObjectProxy
{
    internal unsafe TransformProxy(Trf* @object) : base(@object, true)
    {
    }

    protected override unsafe void FreeNativeObject(void* p)
    {
      Module1.DeleteTrf((Trf*) p);
    }
  }
}
