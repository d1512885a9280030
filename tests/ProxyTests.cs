/*
 * These xUnit tests check how managed proxies own, release and give up native blocks. Each test
 * allocates raw memory through Native.Block. It wraps that memory with a Module1 creator or a
 * proxy constructor. Native.Watch then reports whether the block is still allocated after Dispose,
 * finalization or an explicit delete. The ownership flag given at creation decides whether Dispose
 * frees the block. Two tests change static Module1 state (HospiceOwner, MayDeleteNativeObjects)
 * and reset it in finally, because later tests rely on the default values.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

public unsafe class ProxyTests
{
    /// <summary>
    /// Each entry casts the IntPtr to its element pointer type and passes the bool through as the
    /// ownership flag. The test below casts every result to ElementProxy, so any new entry must
    /// return an ElementProxy-derived object.
    /// </summary>
    private static readonly Func<IntPtr, bool, object>[] ElementCreators =
    {
        (p, owned) => Module1.AnalyticalLinkProxy_AnalyticalLink_Creator((AnalyticalLink*)p, owned),
        (p, owned) => Module1.AnalyticalLinkTypeProxy_AnalyticalLinkType_Creator((AnalyticalLinkType*)p, owned),
        (p, owned) => Module1.AnalyticalMemberProxy_AnalyticalMember_Creator((AnalyticalMember*)p, owned),
        (p, owned) => Module1.AnalyticalOpeningProxy_AnalyticalOpening_Creator((AnalyticalOpening*)p, owned),
        (p, owned) => Module1.AnalyticalPanelProxy_AnalyticalPanel_Creator((AnalyticalPanel*)p, owned),
        (p, owned) => Module1.AnalyticalSurfaceBaseProxy_AnalyticalSurfaceBase_Creator((AnalyticalSurfaceBase*)p, owned),
        (p, owned) => Module1.AreaLoadProxy_AreaLoad_Creator((AreaLoad*)p, owned),
        (p, owned) => Module1.AreaLoadTypeProxy_AreaLoadType_Creator((AreaLoadType*)p, owned),
        (p, owned) => Module1.BoundaryConditionsProxy_BoundaryConditions_Creator((BoundaryConditions*)p, owned),
        (p, owned) => Module1.LineLoadProxy_LineLoad_Creator((LineLoad*)p, owned),
        (p, owned) => Module1.LineLoadTypeProxy_LineLoadType_Creator((LineLoadType*)p, owned),
        (p, owned) => Module1.LoadBaseProxy_LoadBase_Creator((LoadBase*)p, owned),
        (p, owned) => Module1.LoadCaseProxy_LoadCase_Creator((LoadCase*)p, owned),
        (p, owned) => Module1.LoadCombinationProxy_LoadCombination_Creator((LoadCombination*)p, owned),
        (p, owned) => Module1.LoadNatureProxy_LoadNatureElem_Creator((LoadNatureElem*)p, owned),
        (p, owned) => Module1.LoadTypeBaseProxy_LoadTypeBase_Creator((LoadTypeBase*)p, owned),
        (p, owned) => Module1.LoadUsageProxy_LoadUsageElem_Creator((LoadUsageElem*)p, owned),
        (p, owned) => Module1.PointLoadProxy_PointLoad_Creator((PointLoad*)p, owned),
        (p, owned) => Module1.PointLoadTypeProxy_PointLoadType_Creator((PointLoadType*)p, owned),
    };

    [Fact]
    public void EveryCreatorWrapsItsElementAndDisposeFreesOnlyWhatIsOwned()
    {
        // Each pass wraps one fresh 8-byte block twice: first as a lent wrapper, then as an owning
        // one.
        foreach (Func<IntPtr, bool, object> create in ElementCreators)
        {
            void* native = Native.Block(8);
            // The watch is disposed at the end of each iteration, after the block has already been
            // freed by the owning wrapper.
            using var watch = Native.Watch(native);
            var lent = (ElementProxy)create((IntPtr)native, false);
            Assert.True(lent.IsValidObject);
            Assert.Equal((IntPtr)native, (IntPtr)lent.getNativeObjectAsElement());
            // Disposing a wrapper created with owned = false must leave the block allocated. The
            // owning wrapper on the next lines depends on the same pointer still being valid.
            lent.Dispose();
            Assert.True(watch.isValid());

            var owned = (ElementProxy)create((IntPtr)native, true);
            Assert.Equal((IntPtr)native, (IntPtr)owned.getNativeObjectAsElement());
            // Only the owning wrapper frees the block. Afterwards the wrapper reports invalid, and
            // reading its native pointer throws instead of returning a dangling pointer.
            owned.Dispose();
            Assert.False(watch.isValid());
            Assert.False(owned.IsValidObject);
            Assert.Throws<InvalidObjectExceptionProxy>(() => { owned.getNativeObjectAsElement(); });
        }
    }

    [Fact]
    public void AWeaklyHeldNodeCellReadsInvalidOnceTheHostDeletedIt()
    {
        // There is no watch here because the block is freed directly through Module1.delete, as if
        // the host had deleted it.
        void* cell = Native.Block(8);
        var node = (AnalyticalNodeDataProxy)Module1.AnalyticalNodeDataProxy_AnalyticalNodeCell_Creator((AnalyticalNodeCell*)cell, false);
        Assert.True(node.IsValidObject);
        Assert.Equal((IntPtr)cell, (IntPtr)node.getNativeObjectAsAnalyticalNodeCell());
        // The lent proxy is never disposed before this point, yet it must notice the deletion and
        // report invalid.
        Module1.delete(cell);
        Assert.False(node.IsValidObject);
        Assert.Throws<InvalidObjectExceptionProxy>(() => { node.getNativeObjectAsAnalyticalNodeCell(); });
        // Disposing a proxy whose native object is already gone is expected not to throw.
        node.Dispose();
    }

    [Fact]
    public void AnOwnedNodeCellIsFreedOnDispose()
    {
        void* cell = Native.Block(8);
        using var watch = Native.Watch(cell);
        var node = (AnalyticalNodeDataProxy)Module1.AnalyticalNodeDataProxy_AnalyticalNodeCell_Creator((AnalyticalNodeCell*)cell, true);
        node.Dispose();
        Assert.False(watch.isValid());
        Assert.False(node.IsValidObject);
    }

    /// <summary>
    /// NoInlining keeps the three proxies confined to this frame, so they are unreachable once it
    /// returns and GC.Collect can finalize them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Abandon(void* native)
    {
        // None of these proxies is disposed. The owned AreaLoad wrapper, the ReleaseConditions
        // proxy and the LoadComponent proxy are each left for their finalizers to release.
        Module1.AreaLoadProxy_AreaLoad_Creator((AreaLoad*)native, true);
        new ReleaseConditionsProxy(true);
        new LoadComponentProxy(Native.Id(3), 1.0);
    }

    [Fact]
    public void TheFinalizerPathDiscardsIntoTheHospiceWhenTheHostHasAnOwner()
    {
        void* native = Native.Block(8);
        // With a non-null HospiceOwner, the finalizers are expected to add native pointers to
        // DiscardedObjects rather than free them. The count only has to grow by at least three,
        // one per abandoned proxy, because other finalizers may add entries too.
        Module1.HospiceOwner = (DiscardedObjectsHospice*)Native.Block(8);
        try
        {
            int before = Module1.DiscardedObjects.Count;
            Abandon(native);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.Contains((IntPtr)native, Module1.DiscardedObjects);
            Assert.True(Module1.DiscardedObjects.Count >= before + 3);
        }
        finally
        {
            // Cleared so that finalizers run by later tests take the no-owner path.
            Module1.HospiceOwner = null;
        }
    }

    [Fact]
    public void WithoutAnOwnerTheFinalizerPathDeletesOnlyWhereTheHostAllowsIt()
    {
        void* kept = Native.Block(8);
        void* deleted = Native.Block(8);
        using var keptWatch = Native.Watch(kept);
        using var deletedWatch = Native.Watch(deleted);
        var first = (ElementProxy)Module1.LoadCaseProxy_LoadCase_Creator((LoadCase*)kept, true);
        var second = (ElementProxy)Module1.LoadCaseProxy_LoadCase_Creator((LoadCase*)deleted, true);
        // Calling ReleaseUnmanagedResources(false) takes the finalizer path directly. With
        // MayDeleteNativeObjects false, the kept block must survive.
        first.ReleaseUnmanagedResources(false);
        // The flag is static, so it is set only around the second call and restored in finally.
        Module1.MayDeleteNativeObjects = true;
        try
        {
            second.ReleaseUnmanagedResources(false);
        }
        finally
        {
            Module1.MayDeleteNativeObjects = false;
        }
        Assert.True(keptWatch.isValid());
        Assert.False(deletedWatch.isValid());
        Assert.False(second.IsValidObject);
    }

    [Fact]
    public void ReleaseConditionsStoreTheirFlagsAndRefuseAccessOnceDisposed()
    {
        // The seven-flag constructor stores its flags as seven consecutive bools at the start of
        // the native object, in argument order.
        var all = new ReleaseConditionsProxy(true, true, false, true, false, true, false);
        bool* flags = (bool*)all.getNativeObjectAsReleaseConditions();
        Assert.Equal(new[] { true, true, false, true, false, true, false }, new ReadOnlySpan<bool>(flags, 7).ToArray());
        // The one-argument constructor is expected to set the first flag to the value passed, here
        // false.
        var start = new ReleaseConditionsProxy(false);
        Assert.False(*(bool*)start.getNativeObjectAsReleaseConditions());
        all.Dispose();
        Assert.Throws<InvalidObjectExceptionProxy>(() => { all.getNativeObjectAsReleaseConditions(); });
        start.Dispose();
        // Wrapping a null pointer throws, and the exception's ParamName is "object".
        var error = Assert.Throws<ArgumentNullExceptionProxy>(() => new ReleaseConditionsProxy((ReleaseConditions*)null));
        Assert.Equal("object", error.ParamName);
    }

    [Fact]
    public void ALoadComponentIsReleasedOnceWhetherDisposeRunsOnceOrTwice()
    {
        // The native LoadComponent holds a long at offset 0 and a double at offset 8, so Id(12)
        // with 1.5 reads back as 12 and 1.5.
        var component = new LoadComponentProxy(Native.Id(12), 1.5);
        LoadComponent* native = component.getNativeObjectAsLoadComponent();
        Assert.Equal(12L, *(long*)native);
        Assert.Equal(1.5, *(double*)((byte*)native + 8));
        using var watch = Native.Watch(native);
        // Calling Dispose a second time must be a no-op; the watch proves the block was freed
        // once.
        component.Dispose();
        component.Dispose();
        Assert.False(watch.isValid());
        Assert.Throws<InvalidObjectExceptionProxy>(() => { component.getNativeObjectAsLoadComponent(); });
        Assert.Throws<ArgumentNullExceptionProxy>(() => new LoadComponentProxy((LoadComponent*)null));
    }

    [Fact]
    public void LoadComponentHandlesTakeFreeAndSet()
    {
        var component = Module1.CreateLoadComponent(Native.Id(4), 2.0);
        using var watch = Native.Watch(component);
        LoadComponentHandle handle;
        // SetLoadComponent stores the pointer in the handle. TakeLoadComponent returns it and
        // zeroes the handle without freeing the block. So the following FreeLoadComponent on the
        // empty handle leaves the component alive.
        Module1.SetLoadComponent(&handle, component);
        Assert.Equal((IntPtr)component, (IntPtr)Module1.TakeLoadComponent(&handle));
        Assert.Equal(0L, *(long*)&handle);
        Module1.FreeLoadComponent(&handle);
        Assert.True(watch.isValid());
        // Set followed by Free on the same handle frees the component and zeroes the handle again.
        Module1.SetLoadComponent(&handle, component);
        Module1.FreeLoadComponent(&handle);
        Assert.False(watch.isValid());
        Assert.Equal(0L, *(long*)&handle);
    }

    [Fact]
    public void DeletingDestructorsAlwaysDestroyAndFreeOnlyWithBitZero()
    {
        var component = Module1.CreateLoadComponent(Native.Id(4), 2.0);
        var forces = (MemberForces*)Native.Block(56);
        var conditions = Module1.gea(true);
        var data = (MemberForcesServiceData*)Native.Block(40);
        *(long*)forces = 1L;
        *(long*)data = 1L;
        using var componentWatch = Native.Watch(component);
        using var forcesWatch = Native.Watch(forces);
        using var conditionsWatch = Native.Watch(conditions);
        using var dataWatch = Native.Watch(data);
        // With flag 0, each Delete function only runs the destructor, which zeroes the first field
        // or flag, and the block stays allocated.
        Module1.DeleteLoadComponent(component, 0U);
        Module1.DeleteMemberForces(forces, 0U);
        Module1.DeleteReleaseConditions(conditions, 0U);
        Module1.DeleteMemberForcesServiceData(data, 0U);
        Assert.Equal(0L, *(long*)component);
        Assert.Equal(0L, *(long*)forces);
        Assert.False(*(bool*)conditions);
        Assert.Equal(0L, *(long*)data);
        Assert.True(componentWatch.isValid() && forcesWatch.isValid() && conditionsWatch.isValid() && dataWatch.isValid());
        // With bit 0 set, the same calls also free the memory. After this step all four watches
        // read invalid.
        Module1.DeleteLoadComponent(component, 1U);
        Module1.DeleteMemberForces(forces, 1U);
        Module1.DeleteReleaseConditions(conditions, 1U);
        Module1.DeleteMemberForcesServiceData(data, 1U);
        Assert.False(componentWatch.isValid() || forcesWatch.isValid() || conditionsWatch.isValid() || dataWatch.isValid());
        // The stack buffer holds seven set flags and a trailing 9. Destroying it with flag 0
        // clears exactly the first seven bytes and leaves the eighth as 9. No free happens, so
        // stack memory is acceptable here.
        byte* sevenFlagsAndNext = stackalloc byte[8] { 1, 1, 1, 1, 1, 1, 1, 9 };
        Module1.DeleteReleaseConditions((ReleaseConditions*)sevenFlagsAndNext, 0U);
        Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, 0, 9 }, new Span<byte>(sevenFlagsAndNext, 8).ToArray());
    }
}
