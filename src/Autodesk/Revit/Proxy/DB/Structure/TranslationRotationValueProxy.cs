namespace Autodesk.Revit.Proxy.DB.Structure
{
/// <summary>
/// Managed side of the native TranslationRotationValue enum; values pass through by number.
/// </summary>
internal enum TranslationRotationValueProxy
{
}
}
