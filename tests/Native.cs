using System;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.DB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the tests do in the host's place: make native blocks, and watch them through a proxy link.
/// </summary>
internal static unsafe class Native
{
    internal static void* Block(int bytes)
    {
        void* p = Module1.@new((ulong)bytes);
        new Span<byte>(p, bytes).Clear();
        return p;
    }

    internal static WeakPointerHolder Watch(void* p) => new WeakPointerHolder(p);

    internal static ElementIdProxy Id(long value) => new ElementIdProxy(*(ElementId*)&value);

    internal static long Value(ElementIdProxy id)
    {
        ElementId value = id.Value;
        return *(long*)&value;
    }

    /// <summary>
    /// A native vector of 8-byte slots: first, last and end of storage.
    /// </summary>
    internal static long* Vector(params long[] slots)
    {
        long* vector = (long*)Block(24);
        Module1.AllocateVector(vector, slots.Length, 8);
        for (int i = 0; i < slots.Length; i++)
        {
            ((long*)vector[0])[i] = slots[i];
        }
        return vector;
    }
}
