using System;

namespace Autodesk.Revit.Proxy.DB.ExternalService
{
/// <summary>
/// The id of an external service, held by value.
/// </summary>
internal class ExternalServiceIdProxy
{
    internal ExternalServiceIdProxy(Guid guid)
    {
      this.Guid = guid;
    }

    internal Guid Guid { get; }
  }
}
