namespace Autodesk.Revit.Proxy.DB.Structure.StructuralSections
{
/// <summary>
/// Managed side of the native StructuralSectionShape enum; values pass through by number.
/// </summary>
internal enum StructuralSectionShapeProxy
{
}
}
