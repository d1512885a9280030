// Stand-in for the native core's memory functions (operator new and delete, the aligned and node
// allocators) on NativeMemory. Freeing a block also clears every proxy link that points at it, as
// the host does when it deletes an object.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal static unsafe void* @new(ulong size)
    {
        return NativeMemory.Alloc((nuint)Math.Max(size, 1UL));
    }

    internal static unsafe void delete(void* p)
    {
        ClearProxyLinks(p);
        NativeMemory.Free(p);
    }

    internal static unsafe void delete(void* p, ulong size)
    {
        delete(p);
    }

    /// <summary>
    /// The large blocks of Allocate, 32-byte aligned; Deallocate frees them by their byte count.
    /// </summary>
    internal static unsafe void* AllocateLargeAligned(ulong bytes)
    {
        return NativeMemory.AlignedAlloc((nuint)bytes, 32);
    }

    internal static unsafe void Deallocate(void* p, ulong bytes)
    {
        if (bytes >= 4096UL)
        {
            DeallocateMemory(p);
        }
        else
        {
            delete(p);
        }
    }

    /// <summary>
    /// The node allocator: size bytes at the given alignment, freed by DeallocateMemory.
    /// </summary>
    internal static unsafe void* AllocateMemory(ulong size, ulong alignment)
    {
        return NativeMemory.AlignedAlloc((nuint)Math.Max(size, 1UL), (nuint)alignment);
    }

    internal static unsafe void DeallocateMemory(void* p)
    {
        ClearProxyLinks(p);
        NativeMemory.AlignedFree(p);
    }

    internal static unsafe void FreeObject(void* p)
    {
        delete(p);
    }

    internal static unsafe void FreeCurveLoopMemory(CurveLoop* p)
    {
        delete(p);
    }

    internal static unsafe void FreeDoubleParameterValueMemory(DoubleParameterValue* p)
    {
        delete(p);
    }

    internal static unsafe void FreeSpecialParameterValueMemory(SpecialParameterValue* p)
    {
        delete(p);
    }

    internal static void ThrowStringTooLong()
    {
        throw new ArgumentOutOfRangeException(null, "string too long");
    }

    /// <summary>
    /// The stand-in's iterators are plain addresses, so unwrapping gives the input.
    /// </summary>
    internal static long UnwrapPointer(long p)
    {
        return p;
    }
}
