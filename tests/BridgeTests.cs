/*
 * Creates the member-forces server bridge and initializes it through one creator constructor, then
 * checks that wrapping a native server gives exactly one wrapper. That wrapper implements the
 * server base, reports the same native server, reads null after Dispose and accepts a second
 * Dispose.
 */
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB.Structure;
using Xunit;

public unsafe class BridgeTests
{
    [Fact]
    public void TheBridgeWrapsTheHostsServerThroughOneCreator()
    {
        void* server = Native.Block(8);
        Module1.CreateMemberForcesServerBridge();
        long constructor;
        Module1.InitMemberForcesServerBridge((d.IMemberForcesServerBridgeCreatorConstructor*)&constructor);
        List<object> wrappers = Module1.WrapMemberForcesServer(server);
        var wrapper = Assert.IsType<IMemberForcesServerNativeWrapper>(Assert.Single(wrappers));
        Assert.IsAssignableFrom<IMemberForcesServerBase>(wrapper);
        Assert.Equal((System.IntPtr)server, (System.IntPtr)wrapper.getNativeServer());
        wrapper.Dispose();
        Assert.True(wrapper.getNativeServer() == null);
        wrapper.Dispose();
        Module1.delete(server);
    }
}
