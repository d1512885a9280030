namespace Autodesk.Revit.Proxy.DB.Structure
{
/// <summary>
/// Managed side of the native ReleaseType enum; values pass through by number.
/// </summary>
internal enum ReleaseTypeProxy
{
}
}
