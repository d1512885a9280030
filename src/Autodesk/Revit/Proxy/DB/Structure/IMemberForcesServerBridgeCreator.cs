using System;
using System.Threading;

namespace Autodesk.Revit.Proxy.DB.Structure
{
/// <summary>
/// Makes the member forces server bridge available to the native core: once per process it
/// registers the creator that wraps a native member forces server.
/// </summary>
internal static class IMemberForcesServerBridgeCreator
{
    private static int s_created;

    internal static unsafe void create()
    {
      if (Interlocked.Exchange(ref s_created, 1) == 0)
        Module1.RegisterMemberForcesServerCreator(server => new IMemberForcesServerNativeWrapper((void*) server));
    }
  }
}
