/*
 * Checks the low-level helpers that the converters rest on: handles that own one native block,
 * deleting destructors, GC handle boxes, the sized allocators and string buffers, element copies
 * and vector iterators, and the Win32 and COM helpers. Blocks come from Native.Block and are
 * watched through Native.Watch, which reads invalid once Module1.delete or a destructor frees
 * them. Most tests build a native value by hand, call one helper, and then read raw words to see
 * what it wrote, moved or freed.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

public unsafe class NativeHelperTests
{
    [Fact]
    public void HandlesTakePeekSetMoveAndFree()
    {
        void* loop = Native.Block(40);
        using var loopWatch = Native.Watch(loop);
        CurveLoopHandle handle;
        // Assigning stores the loop's address in the handle's single word.
        Module1.CurveLoopHandleAssign(&handle, (CurveLoop*)loop);
        Assert.Equal((IntPtr)loop, (IntPtr)Module1.PeekCurveLoop(&handle));
        // Peek leaves the handle alone. Take hands back the pointer and zeroes the handle, so the
        // caller now owns the loop.
        Assert.Equal((IntPtr)loop, (IntPtr)Module1.TakeCurveLoop(&handle));
        Assert.Equal(0L, *(long*)&handle);
        Module1.CurveLoopHandleAssign(&handle, (CurveLoop*)loop);
        // Free deletes the owned loop and zeroes the handle.
        Module1.FreeCurveLoop(&handle);
        Assert.False(loopWatch.isValid());
        Assert.Equal(0L, *(long*)&handle);

        // A made-up address. The move only shifts the word from curve to other and zeroes the
        // source.
        long curve = 0x1000;
        long other = 0;
        Module1.MoveGCurve((CurveHandle*)&other, (CurveHandle*)&curve);
        Assert.Equal((0x1000L, 0L), (other, curve));
        // Moving a handle onto itself keeps its value instead of zeroing it.
        Module1.MoveGCurve((CurveHandle*)&other, (CurveHandle*)&other);
        Assert.Equal(0x1000L, other);

        // Freeing empty handles does nothing and must not fail.
        long empty = 0;
        Module1.FreeTrf((TransformHandle*)&empty);
        Module1.FreeMemberForces((MemberForcesHandle*)&empty);
        Module1.FreeReleaseConditions((ReleaseConditionsHandle*)&empty);

        long value = (long)Native.Block(32);
        long general = 0;
        // The double value's block moves into the general parameter-value handle: the source
        // becomes 0 and the target takes the address.
        Module1.MoveDoubleParameterValue((ParameterValueHandle*)&general, (DoubleParameterValueHandle*)&value, null);
        Assert.Equal(0L, value);
        Assert.NotEqual(0L, general);
        Module1.FreeDoubleParameterValue((DoubleParameterValueHandle*)&general);
        Assert.Equal(0L, general);
    }

    [Fact]
    public void DeletingDestructorsFreeOnBitZeroWhateverBitFour()
    {
        // A 32-byte value whose first word is 9, so a destructor run shows as a zero there.
        var value = (DoubleParameterValue*)Native.Block(32);
        *(long*)value = 9L;
        using var watch = Native.Watch(value);
        // Flag 4 alone runs the destructor but keeps the block. Flag 5 has bit 0 set as well, so
        // it also frees the block.
        Module1.ReleaseDoubleParameterValue(value, 4U);
        Assert.Equal(0L, *(long*)value);
        Assert.True(watch.isValid());
        Module1.ReleaseDoubleParameterValue(value, 5U);
        Assert.False(watch.isValid());

        var loop = (CurveLoop*)Native.Block(40);
        using var loopWatch = Native.Watch(loop);
        // Flag 1 destroys the loop and frees it.
        Module1.ReleaseCurveLoop(loop, 1U);
        Assert.False(loopWatch.isValid());

        // A handle block that owns a 40-byte loop. Flag 0 frees only what the handle owns and
        // zeroes the handle, leaving the handle's own block in place.
        var handle = (long*)Native.Block(8);
        void* owned = Native.Block(40);
        *handle = (long)owned;
        using var handleWatch = Native.Watch(handle);
        using var ownedWatch = Native.Watch(owned);
        Module1.DeleteCurveLoopHandle((CurveLoopHandle*)handle, 0U);
        Assert.False(ownedWatch.isValid());
        Assert.Equal(0L, *handle);
        Assert.True(handleWatch.isValid());
        // The load-component destructor gets the now-empty handle, so flag 1 frees only the handle
        // block.
        Module1.DeleteLoadComponentHandle((LoadComponentHandle*)handle, 1U);
        Assert.False(handleWatch.isValid());
    }

    [Fact]
    public void GcHandleBoxesKeepTheirTargetAndFreeTheirOwnHandle()
    {
        object target = new object();
        long box;
        long copy;
        // The box's word becomes a GCHandle to target.
        Module1.AllocGcHandle((GcHandleBox*)&box, target);
        // Copying allocates a second GCHandle, so the words differ. Freeing the first zeroes it
        // and leaves the copy's target reachable.
        Module1.CopyGcHandle((GcHandleBox*)&copy, (GcHandleBox*)&box);
        Assert.NotEqual(box, copy);
        Module1.FreeGcHandle((GcHandleBox*)&box);
        Assert.Equal(0L, box);
        Assert.Same(target, Module1.GetGcHandleTarget((GcHandleBox*)&copy));
        Module1.FreeGcHandle((GcHandleBox*)&copy);

        long typeBox;
        long typeCopy;
        // The type box also holds a GCHandle, as FromIntPtr on the copy shows after the original
        // is destroyed.
        Module1.AllocTypeHandle((APIUnmanagedBoxes.UnmanagedBox*)&typeBox, typeof(string));
        Module1.CopyAssignUnmanagedBox((UnmanagedBox*)&typeCopy, (UnmanagedBox*)&typeBox);
        Module1.DestroyUnmanagedBox((UnmanagedBox*)&typeBox);
        Assert.Equal(0L, typeBox);
        Assert.Same(typeof(string), GCHandle.FromIntPtr((IntPtr)typeCopy).Target);
        Module1.DestroyUnmanagedBox((UnmanagedBox*)&typeCopy);
    }

    [Fact]
    public void AllocateGivesNullSmallAndAlignedLargeBlocks()
    {
        // A request for zero bytes gives null, not a block.
        Assert.True(Module1.Allocate(0UL) == null);
        void* small = Module1.Allocate(16UL);
        // 4096 bytes is the large case and comes back 32-byte aligned. Deallocate must get the
        // same byte count, because counts of 4096 and up go to the aligned free and smaller ones
        // go to delete.
        void* large = Module1.Allocate(4096UL);
        Assert.True(small != null);
        Assert.Equal(0L, (long)large % 32);
        new Span<byte>(large, 4096).Fill(1);
        Module1.Deallocate(small, 16UL);
        Module1.Deallocate(large, 4096UL);

        // The 48-byte node is 16-byte aligned. Releasing it zeroes the slot, and a second release
        // on the zeroed slot must be harmless.
        void* node = Module1.AllocateAxqBlock(null, 48UL);
        Assert.Equal(0L, (long)node % 16);
        long slot = (long)node;
        Module1.ReleaseAouStorage((AouHandle*)&slot);
        Assert.Equal(0L, slot);
        Module1.ReleaseAouStorage((AouHandle*)&slot);
    }

    [Fact]
    public void StringBuffersKeepCapacityAndRefuseTooLongCounts()
    {
        // A capacity of 15 is kept as asked. The test then writes 16 chars into the wide buffer,
        // one past that capacity.
        ulong capacity = 15UL;
        sbyte* narrow = Module1.AllocateNarrowForCapacity(null, &capacity);
        Assert.Equal(15UL, capacity);
        Module1.DeallocateNarrowBuffer(null, narrow, capacity);
        char* wide = Module1.AllocateWideForCapacity(null, &capacity);
        new Span<char>(wide, 16).Fill('x');
        Assert.Equal(15UL, capacity);
        Module1.DeallocateWideBuffer(null, wide, capacity);
        // Two bytes per wide char: 10 gives 20.
        Assert.Equal(20UL, Module1.GetWideByteCount(10UL));
        // 2^63 chars would need 2^64 bytes, one past ulong's range, so both calls throw instead of
        // wrapping to zero.
        Assert.Throws<ArgumentOutOfRangeException>(() => Module1.GetWideByteCount(9223372036854775808UL));
        Assert.Throws<ArgumentOutOfRangeException>(() => { Module1.AllocateWideCount(null, 9223372036854775808UL); });
    }

    [Fact]
    public void ElementCopiesMoveTheirCountOfElements()
    {
        long* from = stackalloc long[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
        long* to = stackalloc long[9];
        // Counts are elements, not bytes: two 8-byte elements put 1 and 2 into to[0] and to[1],
        // and to[2] stays 0.
        Module1.CopyEightByteElements(to, from, 2UL, false);
        // Two 4-byte elements are 8 bytes, so to[3] gets the whole of from[0], which is 1.
        Module1.CopyFourByteElements(to + 3, from, 2UL, false);
        // One 24-byte element copies 1, 2, 3 into to[4] to to[6], and to[7] and to[8] stay 0.
        Module1.CopyTwentyFourByteElements(to + 4, from, 1UL, false);
        Assert.Equal(new long[] { 1, 2, 0, 1, 1, 2, 3, 0, 0 }, new ReadOnlySpan<long>(to, 9).ToArray());
    }

    [Fact]
    public void VectorIteratorsWalkEightByteSlots()
    {
        long* vector = Native.Vector(11, 22, 33);
        // Element 2 lies at first + 2 × 8 = first + 16.
        Assert.Equal(vector[0] + 16, (long)Module1.ComponentVectorElementAt((NativeHandleSeal*)vector, 2));
        AwiIterator it;
        AwiIterator end;
        Module1.ComponentVectorIteratorBegin((NativeHandleSeal*)vector, &it);
        // The end iterator starts at the vector's last pointer, one past slot 2.
        Module1.AwiIteratorAssign(&end, (LoadComponentHandle*)vector[1]);
        long sum = 0;
        for (; !Module1.AwiIteratorEquals(&it, &end); Module1.AwiIteratorAdvance(&it))
        {
            // Each dereference gives a slot, and its target is the stored value, so the walk sums
            // 11 + 22 + 33 = 66.
            sum += (long)Module1.ComponentHandleGetTarget(Module1.AwiIteratorDereference(&it));
        }
        Assert.Equal(66L, sum);
    }

    [Fact]
    public void Win32CodesAndFailuresMapAsTheWin32RulesSay()
    {
        // Win32 code 5 becomes 0x80070005: the failure bit, facility 7, and the code in the low 16
        // bits.
        Assert.Equal(unchecked((int)0x80070005), Module1.HRESULT_FROM_WIN32(5U));
        // 0 stays 0, and a value that is already a failure HRESULT passes through unchanged.
        Assert.Equal(0, Module1.HRESULT_FROM_WIN32(0U));
        Assert.Equal(unchecked((int)0x80004005), Module1.HRESULT_FROM_WIN32(0x80004005U));
        // ThrowOnFailure turns the out-of-memory HRESULT into OutOfMemoryException and other
        // failures into a COMException carrying the same HResult.
        Assert.Throws<OutOfMemoryException>(() => Module1.ThrowOnFailure(unchecked((int)0x8007000E)));
        Assert.Equal(unchecked((int)0x80004005), Assert.Throws<COMException>(() => Module1.ThrowOnFailure(unchecked((int)0x80004005))).HResult);
    }

    [Fact]
    public void ACriticalSectionExcludesASecondThread()
    {
        ATL.CComCriticalSection section;
        Assert.Equal(0, Module1.InitializeCriticalSectionChecked(&section));
        // &section cannot be used inside the lambda, because a captured local is a moveable
        // variable, so the address travels as an IntPtr.
        IntPtr address = (IntPtr)(&section);
        DiscardedObjectsHospice.CriticalBlock block;
        // The main thread holds the section through a critical block while the second thread
        // starts.
        Module1.EnterCriticalBlock(&block, (_RTL_CRITICAL_SECTION*)&section);
        int entered = 0;
        var second = new Thread(() =>
        {
            DiscardedObjectsHospice.CriticalBlock other;
            Module1.EnterCriticalBlock(&other, (_RTL_CRITICAL_SECTION*)address);
            Volatile.Write(ref entered, 1);
            Module1.LeaveCriticalBlock(&other);
        });
        second.Start();
        // After 200 ms the second thread has neither finished nor set entered, so it is blocked on
        // the section.
        Assert.False(second.Join(200));
        Assert.Equal(0, Volatile.Read(ref entered));
        // Leaving lets the second thread in, and it must then finish within 5 s.
        Module1.LeaveCriticalBlock(&block);
        Assert.True(second.Join(5000));
        Assert.Equal(0, Module1.DestroyCriticalSection(&section));
    }

    [Fact]
    public void BstrsVariantsAndHandlesCopyAndMove()
    {
        // Three bytes with a zero in the middle. The 4-byte length prefix, not a terminator, gives
        // the size, so the copy keeps all three.
        sbyte* bytes = stackalloc sbyte[] { 65, 0, 66 };
        char* bstr = Module1.SysAllocStringByteLen(bytes, 3U);
        // CopyBstr makes a new block with the same length and bytes.
        char* copy = Module1.CopyBstr((ATL.CComBSTR*)&bstr);
        Assert.True(copy != bstr);
        Assert.Equal(3U, Module1.SysStringByteLen(copy));
        Assert.Equal(new sbyte[] { 65, 0, 66 }, new ReadOnlySpan<sbyte>(copy, 3).ToArray());
        Assert.False(Module1.IsBstrEmpty((ATL.CComBSTR*)&copy));
        char* none = null;
        // A null BSTR counts as empty and copies as null.
        Assert.True(Module1.IsBstrEmpty((ATL.CComBSTR*)&none));
        Assert.True(Module1.CopyBstr((ATL.CComBSTR*)&none) == null);

        long* variant = stackalloc long[3];
        long* target = stackalloc long[3];
        // Type 8 (VT_BSTR) in the first word makes the copy give the target its own BSTR of the
        // same byte length.
        variant[0] = 8;
        variant[1] = (long)bstr;
        Module1.CopyVariant((ATL.CComVariant*)target, (tagVARIANT*)variant);
        Assert.Equal(8L, target[0]);
        Assert.NotEqual(variant[1], target[1]);
        Assert.Equal(3U, Module1.SysStringByteLen((char*)target[1]));

        long handle = 0x2000;
        // Moving a handle onto itself keeps it.
        Module1.MoveHandle((ATL.CHandle*)&handle, (ATL.CHandle*)&handle);
        Assert.Equal(0x2000L, handle);
        // Detaching returns the handle and zeroes the holder.
        Assert.Equal((IntPtr)0x2000, (IntPtr)Module1.DetachHandle((ATL.CHandle*)&handle));
        Assert.Equal(0L, handle);
    }

    [Fact]
    public void TheStringManagerIsOneAndTheExitHandlerIsRegistered()
    {
        // Both getters give the same single manager, made on first need.
        Assert.True(Module1.GetStringManager() != null);
        Assert.Equal((IntPtr)Module1.GetStringManager(), (IntPtr)Module1.AfxGetStringManager());
        // Registration adds ReleaseClassFactories to the exit handlers, which run in reverse order
        // at process exit.
        Module1.RegisterExitHandler();
        Assert.Contains((IntPtr)(delegate*<void>)&Module1.ReleaseClassFactories, Module1.ExitHandlers);
    }

    [Fact]
    public void CopyAssignResetsCountsAndTheStopTokenAddsAReference()
    {
        int source = 5;
        int target = 7;
        // Copy-assigning a count, plain or thread-safe, sets the target to 0 instead of the
        // source's 5.
        Module1.CopyAssignReferenceCount((ReferenceCount*)&target, (ReferenceCount*)&source);
        Assert.Equal(0, target);
        target = 7;
        Module1.CopyAssignThreadSafeReferenceCount((ThreadSafeReferenceCount*)&target, (ThreadSafeReferenceCount*)&source);
        Assert.Equal(0, target);

        // The token's word points at a state whose int is 1. Copy-assigning stores the same
        // pointer and raises that int to 2.
        int state = 1;
        int* statePointer = &state;
        long token = 0;
        Module1.CopyAssignStopToken((std.stop_token*)&token, (std.stop_token*)&statePointer);
        Assert.Equal((long)statePointer, token);
        Assert.Equal(2, state);
    }

    [Fact]
    public void TheServiceDataLinkAddsAReferenceAndReadsNullOnceTheHostDeletedItsTarget()
    {
        var data = (MemberForcesServiceData*)Native.Block(40);
        var link = (MemberForcesServiceHandle*)Native.Block(8);
        // Linking adds a reference: the data's first int goes from 0 to 1.
        Module1.MemberForcesServiceDataToHandle(link, data);
        Assert.Equal(1, *(int*)data);
        Assert.Equal((IntPtr)data, (IntPtr)Module1.MemberForcesServiceDataFromHandle(link));
        // Once the data is deleted, the link reads null instead of the freed address.
        Module1.delete(data);
        Assert.True(Module1.MemberForcesServiceDataFromHandle(link) == null);
        // Linking to null also reads null, and flag 1 then frees the link's own block.
        Module1.MemberForcesServiceDataToHandle(link, null);
        Assert.True(Module1.MemberForcesServiceDataFromHandle(link) == null);
        Module1.DeleteMemberForcesServiceHandle(link, 1U);

        var cell = Native.Block(8);
        // The holder gives the block back through getValidPtr while it lives. Once disposed it
        // reads invalid, and the block is still freed separately afterwards.
        var holder = Native.Watch(cell);
        Assert.Equal((IntPtr)cell, (IntPtr)holder.getValidPtr());
        holder.Dispose();
        Assert.False(holder.isValid());
        Module1.delete(cell);
    }
}
