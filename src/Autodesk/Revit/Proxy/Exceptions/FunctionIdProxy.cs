namespace Autodesk.Revit.Proxy.Exceptions
{
/// <summary>
/// Names the native source location and function that raised a proxy exception.
/// </summary>
internal class FunctionIdProxy
{
    internal FunctionIdProxy(string file, int line, string function)
    {
      this.File = file;
      this.Line = line;
      this.Function = function;
    }

    internal string File { get; }

    internal int Line { get; }

    internal string Function { get; }
  }
}
