// Stand-in for the Win32, COM, ATL and MFC functions that the module calls: critical sections as
// real locks keyed by the section's address, BSTRs with their 4-byte length prefix, VARIANT copy,
// the exit handler, and the ATL string manager with string data held in NativeMemory.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

internal partial class Module1
{
    private static readonly ConcurrentDictionary<IntPtr, object> s_criticalSections = new ConcurrentDictionary<IntPtr, object>();

    /// <summary>
    /// The functions that _atexit_m registered, run in reverse order at process exit.
    /// </summary>
    internal static readonly List<IntPtr> ExitHandlers = new List<IntPtr>();

    private static unsafe ATL.IAtlStringMgr* s_stringManager;

    internal static unsafe int InitializeCriticalSectionEx(_RTL_CRITICAL_SECTION* section, uint spinCount, uint flags)
    {
        s_criticalSections[(IntPtr)section] = new object();
        return 1;
    }

    internal static unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* section)
    {
        Monitor.Enter(s_criticalSections.GetOrAdd((IntPtr)section, _ => new object()));
    }

    internal static void LeaveCriticalSection(long section)
    {
        Monitor.Exit(s_criticalSections[(IntPtr)section]);
    }

    internal static unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* section)
    {
        s_criticalSections.TryRemove((IntPtr)section, out _);
    }

    internal static uint GetLastError()
    {
        return (uint)Marshal.GetLastSystemError();
    }

    internal static unsafe char* SysAllocStringByteLen(sbyte* psz, uint len)
    {
        byte* block = (byte*)@new(len + 6UL);
        *(uint*)block = len;
        if (psz != null)
        {
            Buffer.MemoryCopy(psz, block + 4, len, len);
        }
        block[4 + len] = 0;
        block[5 + len] = 0;
        return (char*)(block + 4);
    }

    internal static unsafe uint SysStringByteLen(char* bstr)
    {
        return bstr == null ? 0U : *(uint*)((byte*)bstr - 4);
    }

    /// <summary>
    /// Copies the 24-byte VARIANT; a BSTR value (VT_BSTR, 8) gets its own copy.
    /// </summary>
    internal static unsafe int VariantCopy(tagVARIANT* dest, tagVARIANT* src)
    {
        *dest = *src;
        if (*(ushort*)src == 8)
        {
            char* bstr = *(char**)((byte*)src + 8);
            *(char**)((byte*)dest + 8) = bstr == null ? null : SysAllocStringByteLen((sbyte*)bstr, SysStringByteLen(bstr));
        }
        return 0;
    }

    internal static unsafe int _atexit_m(delegate*<void> func)
    {
        lock (ExitHandlers)
        {
            if (ExitHandlers.Count == 0)
            {
                AppDomain.CurrentDomain.ProcessExit += (sender, e) => RunExitHandlers();
            }
            ExitHandlers.Add((IntPtr)func);
        }
        return 0;
    }

    private static unsafe void RunExitHandlers()
    {
        for (int i = ExitHandlers.Count - 1; i >= 0; i--)
        {
            ((delegate*<void>)ExitHandlers[i])();
        }
    }

    /// <summary>
    /// The stand-in registers no class factories, so there are none to release.
    /// </summary>
    internal static void ReleaseClassFactories()
    {
    }

    /// <summary>
    /// An exception_ptr holds one pointer; destroying it lets go of the exception.
    /// </summary>
    internal static unsafe void __ExceptionPtrDestroy(void* p)
    {
        *(long*)p = 0L;
    }

    internal static unsafe ATL.IAtlStringMgr* AfxGetStringManager()
    {
        EnsureStringManager();
        return s_stringManager;
    }

    /// <summary>
    /// Makes the one string manager on first need.
    /// </summary>
    internal static unsafe void EnsureStringManager()
    {
        lock (s_criticalSections)
        {
            if (s_stringManager == null)
            {
                s_stringManager = (ATL.IAtlStringMgr*)@new(8UL);
                *(long*)s_stringManager = 0L;
            }
        }
    }

    /// <summary>
    /// Stores a NUL-terminated UTF-16 copy of the text and points the string's first word at it.
    /// </summary>
    internal static unsafe void ConstructStringData(ATL.StringData* self, string text)
    {
        char* chars = (char*)@new((ulong)(text.Length + 1) * 2UL);
        text.AsSpan().CopyTo(new Span<char>(chars, text.Length));
        chars[text.Length] = '\0';
        *(char**)self = chars;
    }

    internal static unsafe char* GetAStringChars(AString* self)
    {
        return *(char**)self;
    }

    /// <summary>
    /// Fills the format's %s places in order with the arguments; %% gives one percent sign.
    /// </summary>
    internal static unsafe void FormatAString(AString* self, char* format, ushort* arg1, ushort* arg2, ushort* arg3, ushort* arg4)
    {
        ushort*[] args = { arg1, arg2, arg3, arg4 };
        string text = new string(format);
        StringBuilder result = new StringBuilder();
        int next = 0;
        for (int i = 0; i < text.Length; i++)
        {
            if (text[i] == '%' && i + 1 < text.Length && (text[i + 1] == 's' || text[i + 1] == '%'))
            {
                i++;
                result.Append(text[i] == '%' ? "%" : new string((char*)args[next++]));
            }
            else
            {
                result.Append(text[i]);
            }
        }
        ConstructStringData((ATL.StringData*)self, result.ToString());
    }

    internal static void AfxThrowMemoryException()
    {
        throw new OutOfMemoryException();
    }

    internal static void AfxThrowOleException(int hr)
    {
        throw new COMException(null, hr);
    }

    /// <summary>
    /// Frees the block that the holder holds, and empties it.
    /// </summary>
    internal static unsafe void DestroyResourceHolder(ATL.ResourceHolder* holder)
    {
        void* resource = *(void**)holder;
        if (resource != null)
        {
            delete(resource);
        }
        *(long*)holder = 0L;
    }
}
