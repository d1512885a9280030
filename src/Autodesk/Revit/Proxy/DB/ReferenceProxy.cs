namespace Autodesk.Revit.Proxy.DB
{
/// <summary>
/// Proxy for a native pick, which the native side reads and never frees.
/// </summary>
internal class ReferenceProxy
{
    private readonly unsafe Pick* m_pPick;

    internal unsafe ReferenceProxy(Pick* @object)
    {
      this.m_pPick = @object;
    }

    internal unsafe Pick* getNativeObjectAsConstPick()
    {
      return this.m_pPick;
    }
  }
}
