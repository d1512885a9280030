// Namespaces of the public API that the proxy files import; this fragment holds none of their types.
namespace Autodesk.Revit.DB
{
}

namespace Autodesk.Revit.DB.Structure
{
}

namespace Autodesk.Revit.DB.ExtensibleStorage
{
}

namespace Autodesk.Revit.Attributes
{
}

namespace Autodesk.Revit.Structural
{
}

namespace Autodesk.Revit.ApplicationServices
{
}
