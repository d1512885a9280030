namespace Autodesk.Revit.Proxy.DB.Structure
{
/// <summary>
/// Managed side of the native AnalyticalFixityState enum; values pass through by number.
/// </summary>
internal enum AnalyticalFixityStateProxy
{
}
}
