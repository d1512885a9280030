using System;

namespace Autodesk.Revit.Proxy.DB
{
/// <summary>
/// An element id held by value; two proxies of the same id are equal.
/// </summary>
internal class ElementIdProxy : IEquatable<ElementIdProxy>
{
    internal ElementIdProxy(ElementId value)
    {
      this.Value = value;
    }

    internal ElementId Value { get; }

    public bool Equals(ElementIdProxy other)
    {
      return other is not null && this.Value.Equals(other.Value);
    }

    public override bool Equals(object obj)
    {
      return this.Equals(obj as ElementIdProxy);
    }

    public override int GetHashCode()
    {
      return this.Value.GetHashCode();
    }
  }
}
