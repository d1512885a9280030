using System;

namespace Autodesk.Revit.Proxy.Exceptions
{
/// <summary>
/// A null argument that the proxy layer refused, with the function that refused it.
/// </summary>
internal class ArgumentNullExceptionProxy : ArgumentNullException
{
    internal ArgumentNullExceptionProxy(FunctionIdProxy functionId, string argName) : base(argName)
    {
      this.FunctionId = functionId;
    }

    internal ArgumentNullExceptionProxy(FunctionIdProxy functionId, string argName, string message) : base(argName, message)
    {
      this.FunctionId = functionId;
    }

    internal FunctionIdProxy FunctionId { get; }
  }
}
