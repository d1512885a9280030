namespace Autodesk.Revit.Proxy.DB
{
/// <summary>
/// Owns a native curve taken from its handle.
/// </summary>
internal class CurveProxy : OwnedNativeObjectProxy
{
    internal unsafe CurveProxy(GCurve* @object) : base(@object, true)
    {
    }

    internal unsafe GCurve* getNativeObjectAsConstGCurve()
    {
      return (GCurve*) this.NativeObject;
    }

    protected override unsafe void FreeNativeObject(void* p)
    {
      Module1.FreeObject(p);
    }
  }
}
