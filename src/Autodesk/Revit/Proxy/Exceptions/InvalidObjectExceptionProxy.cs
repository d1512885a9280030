using System;

namespace Autodesk.Revit.Proxy.Exceptions
{
/// <summary>
/// Access to a proxy whose native object was released or deleted.
/// </summary>
internal class InvalidObjectExceptionProxy : InvalidOperationException
{
    internal InvalidObjectExceptionProxy(FunctionIdProxy functionId, string message) : base(message)
    {
      this.FunctionId = functionId;
    }

    internal FunctionIdProxy FunctionId { get; }
  }
}
