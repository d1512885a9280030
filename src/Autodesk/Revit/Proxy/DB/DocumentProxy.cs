namespace Autodesk.Revit.Proxy.DB
{
/// <summary>
/// Proxy for a native document, which the host always owns.
/// </summary>
internal class DocumentProxy
{
    private readonly unsafe ADocument* m_pDocument;

    internal unsafe DocumentProxy(ADocument* @object)
    {
      this.m_pDocument = @object;
    }

    internal unsafe ADocument* getNativeObjectAsADocument()
    {
      return this.m_pDocument;
    }
  }
}
