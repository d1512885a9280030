namespace Autodesk.Revit.Proxy.DB
{
/// <summary>
/// Owns a native curve loop taken from its handle.
/// </summary>
internal class CurveLoopProxy : OwnedNativeObjectProxy
{
    internal unsafe CurveLoopProxy(CurveLoop* @object) : base(@object, true)
    {
    }

    internal unsafe CurveLoop* getNativeObjectAsCurveLoop()
    {
      return (CurveLoop*) this.NativeObject;
    }

    protected override unsafe void FreeNativeObject(void* p)
    {
      Module1.ReleaseCurveLoop((CurveLoop*) p, 1U);
    }
  }
}
