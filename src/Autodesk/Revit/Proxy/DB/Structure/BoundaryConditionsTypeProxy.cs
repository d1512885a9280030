namespace Autodesk.Revit.Proxy.DB.Structure
{
/// <summary>
/// Managed side of the native BoundaryConditionsType enum; values pass through by number.
/// </summary>
internal enum BoundaryConditionsTypeProxy
{
}
}
