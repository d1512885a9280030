// Does the host's part: makes a few native objects through the stand-in, and runs them through the
// module as its own callers would.
using System;
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.Exceptions;

internal static unsafe class Example
{
    private static void Main()
    {
        // Eight bytes match the size of PointLoad; the result is cast to PointLoadProxy so
        // IsValidObject and Dispose can be called on it.
        void* pointLoad = Module1.@new(8UL);
        var load = (PointLoadProxy)Module1.PointLoadProxy_PointLoad_Creator((PointLoad*)pointLoad, true);
        Console.WriteLine($"point load valid: {load.IsValidObject}");
        load.Dispose();
        Console.WriteLine($"point load valid after Dispose: {load.IsValidObject}");

        using var conditions = new ReleaseConditionsProxy(true, true, false, true, false, true, false);
        ReleaseConditions* native;
        Module1.ConvertReleaseConditionsToNative(conditions, &native, null);
        // ReleaseConditions is seven one-byte flags, so the native block is read back as seven
        // bools at offsets 0 to 6.
        bool* flags = (bool*)native;
        Console.WriteLine($"release flags: {string.Join(" ", new ReadOnlySpan<bool>(flags, 7).ToArray())}");

        long id = 42L;
        using var component = new LoadComponentProxy(new ElementIdProxy(*(ElementId*)&id), 1.35);
        IList<LoadComponentProxy> components = new List<LoadComponentProxy> { component };
        // Three longs are the 24 bytes of LoadComponentOwnerHandle; words 0 and 1 are then read as
        // the start and end of an array of component pointers.
        long* array = stackalloc long[3];
        Module1.WriteLoadComponents(ref components, (LoadComponentOwnerHandle*)array, null);
        byte* first = *(byte**)array[0];
        // The count divides by 8, one pointer's width, so one component gives 8 / 8 = 1; its id is
        // read at offset 0 and its factor at offset 8.
        Console.WriteLine($"load components: {(array[1] - array[0]) / 8}, id {*(long*)first}, factor {*(double*)(first + 8)}");

        string text = "Load case 1";
        AString aString;
        Module1.WriteString(ref text, &aString, null);
        string back = null;
        Module1.ReadString(&aString, ref back);
        Console.WriteLine($"string back: {back}");

        Element* slot = (Element*)1;
        Module1.ConvertElementToNative(null, &slot, new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.AllowNull, "element"));
        Console.WriteLine($"null element with AllowNull writes: {(long)slot}");
        try
        {
            Module1.ConvertElementToNative(null, &slot, new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.ThrowOnNull, "element"));
        }
        catch (ArgumentNullExceptionProxy e)
        {
            Console.WriteLine($"null element without it throws: {e.Message}");
        }

        // The Win32 macro of this name keeps the low 16 bits and adds facility 7 and the failure
        // bit, so 5 prints 80070005.
        Console.WriteLine($"HRESULT_FROM_WIN32(5): 0x{Module1.HRESULT_FROM_WIN32(5U):X8}");
    }
}
