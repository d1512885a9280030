namespace Autodesk.Revit.Proxy.DB.Structure
{
/// <summary>
/// Managed side of the native AnalyticalElementSelector enum; values pass through by number.
/// </summary>
internal enum AnalyticalElementSelectorProxy
{
}
}
