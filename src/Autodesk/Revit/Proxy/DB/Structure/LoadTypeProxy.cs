namespace Autodesk.Revit.Proxy.DB.Structure
{
/// <summary>
/// Managed side of the native LoadType enum; values pass through by number.
/// </summary>
internal enum LoadTypeProxy
{
}
}
