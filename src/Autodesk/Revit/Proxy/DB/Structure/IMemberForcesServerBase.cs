namespace Autodesk.Revit.Proxy.DB.Structure
{
/// <summary>
/// The member forces server as the proxy layer sees it; nothing is called on it here.
/// </summary>
internal interface IMemberForcesServerBase
{
}
}
