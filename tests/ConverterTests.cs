/*
 * Drives the converters that carry proxies, plain values, strings and lists between managed proxy
 * objects and native slots. Native.Block, Native.Vector and Native.Id build the native side by
 * hand. Native.Watch shows whether a block is still alive, so a test can tell a converter that
 * hands ownership to its proxy from one that only references the object. Most tests follow one
 * order: write or read, inspect the raw slots, then dispose the proxy or delete the block and
 * check the watch. The null cases are table-driven through the ToNative delegates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.ExternalService;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

public unsafe class ConverterTests
{
    /// <summary>
    /// Gives every to-native converter one shape, a conversion parameter and an untyped slot, so
    /// one loop can drive converters whose native slot types differ.
    /// </summary>
    private delegate void ToNative(ManagedProxyToNativeParameter convParam, long* slot);

    /// <summary>
    /// Covers both the by-value overloads and the ref overloads, including the list and string
    /// writers. Each entry passes a null proxy, so only null handling is exercised.
    /// </summary>
    private static readonly ToNative[] NullToNative =
    {
        (c, s) => Module1.ConvertDocumentToNative(null, (ADocument**)s, c),
        (c, s) => Module1.ConvertCurveToNative(null, (GCurve**)s, c),
        (c, s) => Module1.ConvertMemberForcesToNative(null, (MemberForces**)s, c),
        (c, s) => Module1.ConvertReleaseConditionsToNative(null, (ReleaseConditions**)s, c),
        (c, s) => Module1.ConvertElementToNative(null, (Element**)s, c),
        (c, s) => Module1.ConvertCurveLoopToNative(null, (CurveLoop**)s, c),
        (c, s) => Module1.ConvertAreaLoadTypeToNative(null, (AreaLoadType**)s, c),
        (c, s) => Module1.ConvertLineLoadTypeToNative(null, (LineLoadType**)s, c),
        (c, s) => Module1.ConvertPointLoadTypeToNative(null, (PointLoadType**)s, c),
        (c, s) => Module1.ConvertReferenceToNativePick(null, (Pick**)s, c),
        (c, s) => Module1.ConvertMemberForcesServiceDataToNative(null, (MemberForcesServiceData**)s, c),
        (c, s) => Module1.ConvertLoadComponentToNative(null, (LoadComponent**)s, c),
        (c, s) => { DocumentProxy none = null; Module1.ConvertDocumentToNative(ref none, (ADocument**)s, c); },
        (c, s) => { CurveProxy none = null; Module1.ConvertCurveToNative(ref none, (GCurve**)s, c); },
        (c, s) => { MemberForcesProxy none = null; Module1.ConvertMemberForcesToNative(ref none, (MemberForces**)s, c); },
        (c, s) => { ElementIdProxy none = null; Module1.ConvertElementIdToNative(ref none, (ElementId*)s, c); },
        (c, s) => { XYZProxy none = null; Module1.ConvertXYZToNative(ref none, (XYZUtils.XYZ*)s, c); },
        (c, s) => { ExternalServiceIdProxy none = null; Module1.WriteExternalServiceId(ref none, (ExternalServiceId*)s, c); },
        (c, s) => { string none = null; Module1.WriteString(ref none, (AString*)s, c); },
        (c, s) => { IList<ElementIdProxy> none = null; Module1.WriteElementIds(ref none, (ElementIdArrayHandle*)s, c); },
        (c, s) => { IList<LoadComponentProxy> none = null; Module1.WriteLoadComponents(ref none, (LoadComponentOwnerHandle*)s, c); },
        (c, s) => { IList<CurveLoopProxy> none = null; Module1.ConvertCurveLoopListToNative(ref none, (CurveLoopArrayHandle*)s, c); },
        (c, s) => { IList<XYZProxy> none = null; Module1.ConvertXYZListToNative(ref none, (NativeValueCarrier*)s, c); },
        (c, s) => { IList<int> none = null; Module1.ConvertIntListToNative(ref none, (IntArrayHandle*)s, c); },
    };

    [Fact]
    public void ANullProxyIsLeftOutWrittenAsZeroOrRefusedNamingTheArgument()
    {
        // Three longs make 24 bytes, enough for the widest value written here: an XYZ of three
        // doubles or a three-word vector. Only slot 0 is checked.
        long* slot = stackalloc long[3];
        foreach (ToNative convert in NullToNative)
        {
            // -1 marks an untouched slot, so a converter that writes nothing can be told apart
            // from one that writes zero.
            slot[0] = slot[1] = slot[2] = -1L;
            // With no conversion parameter at all, the null proxy is left out and the slot keeps
            // its -1.
            convert(null, slot);
            Assert.Equal(-1L, slot[0]);
            // AllowNull makes the converter write zero into the slot.
            convert(new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.AllowNull, "value"), slot);
            Assert.Equal(0L, slot[0]);
            // Reset to -1 so the refusal case can show that nothing was written before the throw.
            slot[0] = -1L;
            // ThrowOnNull refuses with ArgumentNullExceptionProxy. Its ParamName is the
            // parameter's name, its message quotes that name, and the slot stays -1.
            var error = Assert.Throws<ArgumentNullExceptionProxy>(() => convert(new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.ThrowOnNull, "value"), slot));
            Assert.Equal("value", error.ParamName);
            Assert.Contains("\"value\"", error.Message);
            Assert.Equal(-1L, slot[0]);
        }
    }

    [Fact]
    public void AProxyGoesToNativeAsItsObjectAndKeepsIt()
    {
        void* native = Native.Block(8);
        // The load-case creator is called with true, and its result is used as an ElementProxy.
        // Writing it out puts the same native address into the slot and leaves the proxy valid.
        var element = (ElementProxy)Module1.LoadCaseProxy_LoadCase_Creator((LoadCase*)native, true);
        Element* slot;
        Module1.WriteElementRef(ref element, &slot, null, default);
        Assert.Equal((IntPtr)native, (IntPtr)slot);
        Assert.True(element.IsValidObject);
        element.Dispose();

        // One 8-byte block serves all three load-type proxies, each created with false. Each
        // writer puts that same address into its own slot.
        void* type = Native.Block(8);
        var area = (AreaLoadTypeProxy)Module1.AreaLoadTypeProxy_AreaLoadType_Creator((AreaLoadType*)type, false);
        var line = (LineLoadTypeProxy)Module1.LineLoadTypeProxy_LineLoadType_Creator((LineLoadType*)type, false);
        var point = (PointLoadTypeProxy)Module1.PointLoadTypeProxy_PointLoadType_Creator((PointLoadType*)type, false);
        long* slots = stackalloc long[3];
        Module1.WriteAreaLoadType(ref area, (AreaLoadType**)slots, null, default);
        Module1.WriteLineLoadType(ref line, (LineLoadType**)(slots + 1), null);
        Module1.WritePointLoadType(ref point, (PointLoadType**)(slots + 2), null);
        Assert.Equal(new[] { (long)type, (long)type, (long)type }, new ReadOnlySpan<long>(slots, 3).ToArray());
        // Deleting the block clears the proxies' links to it. Writing the point load type
        // afterwards therefore throws InvalidObjectExceptionProxy instead of passing on a freed
        // address.
        Module1.delete(type);
        Assert.Throws<InvalidObjectExceptionProxy>(() => Module1.WritePointLoadType(ref point, (PointLoadType**)slots, null));
    }

    /// <summary>
    /// Each reader takes an untyped address and returns its proxy as object, so one loop covers
    /// element readers of different native types.
    /// </summary>
    private static readonly Func<IntPtr, object>[] ElementReaders =
    {
        p => { BoundaryConditionsProxy r = null; Module1.ReadBoundaryConditions((BoundaryConditions*)p, ref r); return r; },
        p => { LineLoadProxy r = null; Module1.ReadLineLoad((LineLoad*)p, ref r); return r; },
        p => { LoadCaseProxy r = null; Module1.ReadLoadCase((LoadCase*)p, ref r); return r; },
        p => { LoadCombinationProxy r = null; Module1.ReadLoadCombination((LoadCombination*)p, ref r); return r; },
        p => { LoadNatureProxy r = null; Module1.ReadLoadNature((LoadNatureElem*)p, ref r); return r; },
        p => { LoadUsageProxy r = null; Module1.ReadLoadUsage((LoadUsageElem*)p, ref r); return r; },
        p => { PointLoadProxy r = null; Module1.ReadPointLoad((PointLoad*)p, ref r); return r; },
        p => { AnalyticalLinkProxy r = null; Module1.ConvertAnalyticalLinkFromNative((AnalyticalLink*)p, ref r); return r; },
        p => { AnalyticalMemberProxy r = null; Module1.ConvertAnalyticalMemberFromNative((AnalyticalMember*)p, ref r); return r; },
        p => { AnalyticalOpeningProxy r = null; Module1.ConvertAnalyticalOpeningFromNative((AnalyticalOpening*)p, ref r); return r; },
        p => { AnalyticalPanelProxy r = null; Module1.ConvertAnalyticalPanelFromNative((AnalyticalPanel*)p, ref r); return r; },
        p => { AreaLoadProxy r = null; Module1.ConvertAreaLoadFromNative((AreaLoad*)p, ref r); return r; },
    };

    [Fact]
    public void AnElementReferenceFromNativeIsNotOwned()
    {
        foreach (Func<IntPtr, object> read in ElementReaders)
        {
            // A null native address reads as a null proxy for every reader.
            Assert.Null(read(IntPtr.Zero));
            void* native = Native.Block(8);
            // The watch observes the block through its own proxy link, apart from the proxy under
            // test.
            using var watch = Native.Watch(native);
            var proxy = (ElementProxy)read((IntPtr)native);
            Assert.Equal((IntPtr)native, (IntPtr)proxy.getNativeObjectAsElement());
            // Disposing the proxy leaves the block alive, since the reader only references the
            // native element. The test deletes the block itself on the next line.
            proxy.Dispose();
            Assert.True(watch.isValid());
            Module1.delete(native);
        }
        // For the node cell, deleting the block afterwards makes the proxy invalid, so the proxy
        // follows the cell instead of owning it.
        void* cell = Native.Block(8);
        AnalyticalNodeDataProxy node = null;
        Module1.ConvertAnalyticalNodeCellFromNative((AnalyticalNodeCell*)cell, ref node);
        Module1.delete(cell);
        Assert.False(node.IsValidObject);
        DocumentProxy document = null;
        // ReadDocument keeps the address it is given, here the cell's, and the test compares only
        // that address.
        Module1.ReadDocument((ADocument*)cell, ref document);
        Assert.Equal((IntPtr)cell, (IntPtr)document.getNativeObjectAsADocument());
        MemberForcesServiceDataProxy data = null;
        // The 40-byte service data must survive disposal of its proxy, as the watch shows.
        void* service = Native.Block(40);
        using var serviceWatch = Native.Watch(service);
        Module1.ReadMemberForcesServiceData((MemberForcesServiceData*)service, ref data);
        data.Dispose();
        Assert.True(serviceWatch.isValid());
    }

    [Fact]
    public void AnOwnerHandleIsClearedAndItsProxyOwnsTheObject()
    {
        // Each case puts a fresh block into a one-word handle. Reading takes the object out and
        // zeroes the handle, and the proxy then owns the object, so disposing the proxy frees the
        // block.
        long handle = (long)Native.Block(8);
        var watch = Native.Watch((void*)handle);
        CurveProxy curve = null;
        Module1.ReadCurve((CurveHandle*)&handle, ref curve);
        Assert.Equal(0L, handle);
        curve.Dispose();
        Assert.False(watch.isValid());

        handle = (long)Native.Block(40);
        watch = Native.Watch((void*)handle);
        CurveLoopProxy loop = null;
        Module1.ReadCurveLoopOwner((CurveLoopHandle*)&handle, ref loop, default);
        Assert.Equal(0L, handle);
        loop.Dispose();
        Assert.False(watch.isValid());

        handle = (long)Native.Block(8);
        watch = Native.Watch((void*)handle);
        TransformProxy transform = null;
        Module1.ReadTransform((TransformHandle*)&handle, ref transform);
        Assert.Equal(0L, handle);
        transform.Dispose();
        Assert.False(watch.isValid());

        handle = (long)Native.Block(56);
        watch = Native.Watch((void*)handle);
        MemberForcesProxy forces = null;
        Module1.MemberForcesToManagedOwner((MemberForcesHandle*)&handle, ref forces, default);
        Assert.Equal(0L, handle);
        forces.Dispose();
        Assert.False(watch.isValid());

        // The handle gets the object that gea(true) returns. After the move, the proxy's native
        // object reads true at its first byte, so it is that very object.
        handle = (long)Module1.gea(true);
        ReleaseConditionsProxy conditions = null;
        Module1.ReleaseConditionsToManagedOwner((ReleaseConditionsHandle*)&handle, ref conditions, default);
        Assert.Equal(0L, handle);
        Assert.True(*(bool*)conditions.getNativeObjectAsReleaseConditions());

        // The component made with id 5 holds the id in its first eight bytes, which is where the
        // assertion reads it.
        handle = (long)Module1.CreateLoadComponent(Native.Id(5), 1.0);
        LoadComponentProxy component = null;
        Module1.LoadComponentToManagedOwner((LoadComponentHandle*)&handle, ref component, default);
        Assert.Equal(0L, handle);
        Assert.Equal(5L, *(long*)component.getNativeObjectAsLoadComponent());

        // handle is 0 after the last move, so each of these readers meets an empty handle. Each
        // sets its proxy to null, replacing the proxies left by the cases above.
        Module1.ReadCurve((CurveHandle*)&handle, ref curve);
        Module1.ReadTransformOwner((TransformHandle*)&handle, ref transform, default);
        Module1.ConvertMemberForcesToManaged((MemberForcesHandle*)&handle, ref forces);
        Module1.ConvertCurveLoopFromNative((CurveLoopHandle*)&handle, ref loop);
        Assert.Null(curve);
        Assert.Null(transform);
        Assert.Null(forces);
        Assert.Null(loop);
    }

    [Fact]
    public void ValuesCrossByNumberAndByByte()
    {
        // The enum readers copy the 32-bit value as it stands. 77 comes back as 77 whether or not
        // it names a member.
        int native = 77;
        ReleaseTypeProxy releaseType = default;
        Module1.ReadReleaseType((ReleaseType.Enum*)&native, ref releaseType, default);
        Assert.Equal(77, (int)releaseType);
        AnalyticalFixityStateProxy fixity = default;
        Module1.ConvertFixityStateFromNative((AnalyticalFixityState.Enum*)&native, ref fixity);
        Assert.Equal(77, (int)fixity);
        LoadTypeProxy loadType = (LoadTypeProxy)78;
        // Writing goes the same way: 78 overwrites the int in place.
        Module1.WriteLoadType(ref loadType, (LoadType.Enum*)&native, null);
        Assert.Equal(78, native);

        // The stored byte is 2, not 1, and still reads as true.
        byte two = 2;
        bool flag = false;
        Module1.ReadBool((bool*)&two, ref flag, default);
        Assert.True(flag);

        double factor = 0;
        double stored = 2.5;
        // The double is copied bit for bit: 2.5 comes back as 2.5.
        Module1.ReadDouble(&stored, ref factor, default);
        Assert.Equal(2.5, factor);
    }

    [Fact]
    public void StringsGuidsAndIdsRoundTrip()
    {
        string text = "Load case 7";
        string back = null;
        AString native;
        // The text goes into a native AString and back unchanged.
        Module1.WriteString(ref text, &native, null);
        Module1.ReadString(&native, ref back);
        Assert.Equal(text, back);

        // The format holds two %s places and is given two arguments, so the expected text is "1 of
        // 2". The last two arguments are null.
        char* format = stackalloc char[] { '%', 's', ' ', 'o', 'f', ' ', '%', 's', '\0' };
        char* one = stackalloc char[] { '1', '\0' };
        char* two = stackalloc char[] { '2', '\0' };
        Module1.WriteFormattedString(&native, format, one, two, null, null);
        Module1.ReadStringAstring(&native, ref back, default);
        Assert.Equal("1 of 2", back);

        // A fresh Guid makes any lost or reordered byte show up. written is reset before the
        // second write so that the second write alone is checked.
        Guid guid = Guid.NewGuid();
        Guid written;
        Module1.WriteGuid(ref guid, (GUIDvalue*)&written, null);
        Assert.Equal(guid, written);
        var service = new ExternalServiceIdProxy(guid);
        written = Guid.Empty;
        Module1.WriteExternalServiceIdGuid(ref service, (ExternalServiceId*)&written, null, default);
        Assert.Equal(guid, written);

        // id is the 64-bit slot of the ElementId. 99 goes out and comes back as an equal proxy.
        long id = 0;
        ElementIdProxy proxy = null;
        Module1.WriteElementId(Native.Id(99), (ElementId*)&id, null, default);
        Module1.ReadElementId((ElementId*)&id, ref proxy, default);
        Assert.Equal(Native.Id(99), proxy);
    }

    [Fact]
    public void ElementIdsGoToANativeArrayAndBack()
    {
        // The ids are unsorted, so the round trip must keep list order: 3, 1, 2.
        IList<ElementIdProxy> ids = new List<ElementIdProxy> { Native.Id(3), Native.Id(1), Native.Id(2) };
        // A zeroed 24-byte header (first, last, end of storage), as Native.Vector lays it out, so
        // the vector starts empty.
        long* vector = (long*)Native.Block(24);
        Module1.WriteElementIds(ref ids, (ElementIdArrayHandle*)vector, null);
        // Three 8-byte ids put first and last 24 bytes apart.
        Assert.Equal(24L, vector[1] - vector[0]);
        IList<ElementIdProxy> back = null;
        Module1.ReadElementIds((ElementIdArrayHandle*)vector, ref back);
        Assert.Equal(ids, back);
    }

    [Fact]
    public void AWrittenLoadComponentListHoldsTheProxiesObjectsAndTheyKeepThem()
    {
        var first = new LoadComponentProxy(Native.Id(1), 0.5);
        var second = new LoadComponentProxy(Native.Id(2), 1.5);
        IList<LoadComponentProxy> components = new List<LoadComponentProxy> { first, second };
        long* vector = (long*)Native.Block(24);
        // Writing puts each proxy's own native object into the vector, not a copy: slot i holds
        // component i's address.
        Module1.WriteLoadComponents(ref components, (LoadComponentOwnerHandle*)vector, null);
        long* slots = (long*)vector[0];
        // Two components of eight bytes each give a 16-byte span.
        Assert.Equal(16L, vector[1] - vector[0]);
        Assert.Equal((long)first.getNativeObjectAsLoadComponent(), slots[0]);
        Assert.Equal((long)second.getNativeObjectAsLoadComponent(), slots[1]);
        using var watch = Native.Watch((void*)slots[1]);
        // The proxies keep ownership: disposing the second frees the very object the vector's
        // second slot points at.
        second.Dispose();
        Assert.False(watch.isValid());
        first.Dispose();
    }

    [Fact]
    public void ReadingANativeOwnerArrayGivesOwningProxiesAndClearsItsSlots()
    {
        LoadComponent* a = Module1.CreateLoadComponent(Native.Id(1), 1.0);
        LoadComponent* b = Module1.CreateLoadComponent(Native.Id(2), 2.0);
        using var watch = Native.Watch(b);
        // A two-slot vector that owns a and b.
        long* vector = Native.Vector((long)a, (long)b);
        IList<LoadComponentProxy> components = null;
        // Reading moves each object into an owning proxy, in slot order, and zeroes each slot so
        // the vector no longer owns it.
        Module1.ReadLoadComponents((LoadComponentArrayHandle*)vector, ref components);
        Assert.Equal(new[] { (long)a, (long)b }, components.Select(c => (long)c.getNativeObjectAsLoadComponent()));
        Assert.Equal(0L, ((long*)vector[0])[0]);
        Assert.Equal(0L, ((long*)vector[0])[1]);
        // Disposing the second proxy frees b, the proof of ownership.
        components[1].Dispose();
        Assert.False(watch.isValid());

        // A zero slot reads as a null list entry, next to an owning proxy for the non-zero slot.
        long* conditions = Native.Vector((long)Module1.gea(true), 0L);
        IList<ReleaseConditionsProxy> releases = null;
        Module1.ConvertReleaseConditionsListFromNative((ReleaseConditionsArrayHandle*)conditions, ref releases);
        Assert.True(*(bool*)releases[0].getNativeObjectAsReleaseConditions());
        Assert.Null(releases[1]);
        Assert.Equal(0L, ((long*)conditions[0])[0]);

        // Member forces and curve loops follow the same rule: the proxy gets the object, and its
        // slot reads 0 afterwards.
        void* forces = Native.Block(56);
        long* forcesVector = Native.Vector((long)forces);
        IList<MemberForcesProxy> forcesList = null;
        Module1.ConvertMemberForcesListFromNative((MemberForcesArrayHandle*)forcesVector, ref forcesList);
        Assert.Equal((IntPtr)forces, (IntPtr)forcesList.Single().getNativeObjectAsMemberForces());
        Assert.Equal(0L, ((long*)forcesVector[0])[0]);

        void* loop = Native.Block(40);
        long* loops = Native.Vector((long)loop);
        IList<CurveLoopProxy> loopList = null;
        Module1.ConvertCurveLoopListFromNative((HandleBase*)loops, ref loopList);
        Assert.Equal((IntPtr)loop, (IntPtr)loopList.Single().getNativeObjectAsCurveLoop());
        Assert.Equal(0L, ((long*)loops[0])[0]);
    }

    [Fact]
    public void CurveLoopXyzAndIntListsGoToNativeVectors()
    {
        CurveLoopProxy loop = null;
        long handle = (long)Native.Block(40);
        // The loop proxy owns the 40-byte block taken out of the handle.
        Module1.ReadCurveLoopOwner((CurveLoopHandle*)&handle, ref loop, default);
        IList<CurveLoopProxy> loops = new List<CurveLoopProxy> { loop };
        long* vector = (long*)Native.Block(24);
        // The vector's first slot receives the loop proxy's own native object.
        Module1.ConvertCurveLoopListToNative(ref loops, (CurveLoopArrayHandle*)vector, null);
        Assert.Equal((long)loop.getNativeObjectAsCurveLoop(), *(long*)vector[0]);

        double* point = stackalloc double[] { 1.0, 2.0, 3.0 };
        // A null XYZ is written as three zero doubles. Two points therefore take 2 × 24 = 48
        // bytes: 0, 0, 0 and then 1, 2, 3.
        IList<XYZProxy> points = new List<XYZProxy> { null, new XYZProxy(*(XYZUtils.XYZ*)point) };
        // The same header is reused for each list, and each write replaces its first and last.
        Module1.ConvertXYZListToNative(ref points, (NativeValueCarrier*)vector, null);
        Assert.Equal(48L, vector[1] - vector[0]);
        Assert.Equal(new[] { 0.0, 0.0, 0.0, 1.0, 2.0, 3.0 }, new ReadOnlySpan<double>((void*)vector[0], 6).ToArray());

        IList<int> numbers = new List<int> { 4, 5, 6 };
        Module1.ConvertIntListToNative(ref numbers, (IntArrayHandle*)vector, null);
        // Ints are four bytes, so three numbers span 12 bytes and the element count is the span
        // divided by 4.
        Assert.Equal(new[] { 4, 5, 6 }, new ReadOnlySpan<int>((void*)vector[0], (int)(vector[1] - vector[0]) / 4).ToArray());
    }

    [Fact]
    public void AnElementIdSetOfSeveralIdsComesBackWhole()
    {
        // Four zeroed 40-byte nodes: a head and three nodes linked by hand into a set.
        long* head = (long*)Native.Block(40);
        long* low = (long*)Native.Block(40);
        long* root = (long*)Native.Block(40);
        long* high = (long*)Native.Block(40);
        ((byte*)head)[25] = 1;
        // The head's first three slots point at low, root and high.
        head[0] = (long)low;
        head[1] = (long)root;
        head[2] = (long)high;
        // root's first and third slots point at low and high, and its second slot points back to
        // head.
        root[0] = (long)low;
        root[1] = (long)head;
        root[2] = (long)high;
        // Each leaf has head in its first and third slots and root in its second.
        low[0] = low[2] = (long)head;
        low[1] = (long)root;
        high[0] = high[2] = (long)head;
        high[1] = (long)root;
        // Slot 4 of each node holds the id's value.
        low[4] = 10;
        root[4] = 20;
        high[4] = 30;
        ISet<ElementIdProxy> ids = null;
        // The handle is the address of the local holding head.
        Module1.ConvertElementIdSetFromNative((crs_impl.ElementIdSetHandle*)&head, ref ids);
        // The expected order 10, 20, 30 follows low, then root, then high, and all three ids come
        // back.
        Assert.Equal(new long[] { 10, 20, 30 }, ids.Select(Native.Value));
    }
}
