using XYZUtils;

namespace Autodesk.Revit.Proxy.DB
{
/// <summary>
/// A point held by value.
/// </summary>
internal class XYZProxy
{
    internal XYZProxy(XYZ value)
    {
      this.Value = value;
    }

    internal XYZ Value { get; }
  }
}
