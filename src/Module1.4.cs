/*
 * Converts Revit structural-load values between managed proxies and native memory, and manages the
 * native handles, vectors and tree nodes those conversions use. Enum values are copied as raw
 * 4-byte integers in both directions, while reference types go through Convert* helpers defined
 * with the rest of Module1. Most handles here hold one pointer in their first word. The helpers
 * read, clear, swap or reassign that word, and the Delete* routines destroy the pointee before
 * clearing the handle. Vector iterators are bare element addresses that step 8 bytes per element,
 * so begin, advance, dereference and equality all act on that one word.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Structure;

internal partial class Module1
{
    /// <summary>
    /// Reads the native enum as a 4-byte integer and casts it straight to the proxy enum. There is
    /// no range check, so any stored integer becomes a proxy value, named or not.
    /// </summary>
    internal unsafe static void LoadOrientToFromNative(LoadOrientTo.Enum* nativeObj, ref LoadOrientToProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (LoadOrientToProxy)(*(Int32*)(nativeObj));
    }
    /// <summary>
    /// The managed enum is written as its Int32 value into the native slot, so both sides must
    /// share numbering; a proxy value 2 becomes native 2.
    /// </summary>
    internal unsafe static void LoadOrientToToNative(ref LoadOrientToProxy managedObj, LoadOrientTo.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(Int32*)(nativeObj) = ((Int32)managedObj);
    }
    /// <summary>
    /// Same raw Int32 write as the other enum ToNative helpers; the convParam and tag arguments are
    /// not read.
    /// </summary>
    internal unsafe static void LoadTypeToNative(ref LoadTypeProxy managedObj, LoadType.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(Int32*)(nativeObj) = ((Int32)managedObj);
    }
    /// <summary>
    /// Casts the native 4-byte value directly to the proxy enum; no lookup table maps between the
    /// two types.
    /// </summary>
    internal unsafe static void LoadCombinationTypeFromNative(LoadCombinationType.Enum* nativeObj, ref LoadCombinationTypeProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (LoadCombinationTypeProxy)(*(Int32*)(nativeObj));
    }
    /// <summary>
    /// Copies the proxy value into the native slot as an Int32; nothing checks that the target enum
    /// defines it.
    /// </summary>
    internal unsafe static void LoadCombinationTypeToNative(ref LoadCombinationTypeProxy managedObj, LoadCombinationType.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(Int32*)(nativeObj) = ((Int32)managedObj);
    }
    /// <summary>
    /// Reinterprets the first 4 bytes at nativeObj as the proxy state value.
    /// </summary>
    internal unsafe static void LoadCombinationStateFromNative(LoadCombinationState.Enum* nativeObj, ref LoadCombinationStateProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (LoadCombinationStateProxy)(*(Int32*)(nativeObj));
    }
    /// <summary>
    /// Writes the proxy state's integer value through an Int32 view of the native slot.
    /// </summary>
    internal unsafe static void LoadCombinationStateToNative(ref LoadCombinationStateProxy managedObj, LoadCombinationState.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(Int32*)(nativeObj) = ((Int32)managedObj);
    }
    /// <summary>
    /// The tag only selects this overload; the work is done by ConvertLoadCombinationFromNative.
    /// </summary>
    internal unsafe static void LoadCombinationFromNative(LoadCombination* nativeObj, ref LoadCombinationProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        ConvertLoadCombinationFromNative(nativeObj, ref managedObj);
    }
    /// <summary>
    /// Writes the category as a raw Int32, matching the other enum-to-native helpers.
    /// </summary>
    internal unsafe static void LoadCaseCategoryToNative(ref LoadCaseCategoryProxy managedObj, LoadCaseCategory.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(Int32*)(nativeObj) = ((Int32)managedObj);
    }
    /// <summary>
    /// Thin overload entry point: the element pointer is handed unchanged to
    /// ConvertLoadUsageFromNative.
    /// </summary>
    internal unsafe static void LoadUsageFromNative(LoadUsageElem* nativeObj, ref LoadUsageProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        ConvertLoadUsageFromNative(nativeObj, ref managedObj);
    }
    internal unsafe static void LoadNatureFromNative(LoadNatureElem* nativeObj, ref LoadNatureProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        ConvertLoadNatureFromNative(nativeObj, ref managedObj);
    }
    /// <summary>
    /// Delegates to ConvertDocumentFromNative with the same native pointer and the caller's ref
    /// slot.
    /// </summary>
    internal unsafe static void DocumentFromNative(ADocument* nativeObj, ref DocumentProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        ConvertDocumentFromNative(nativeObj, ref managedObj);
    }
    /// <summary>
    /// Stores the selector as a plain Int32 into the native enum storage.
    /// </summary>
    internal unsafe static void AnalyticalElementSelectorToNative(ref AnalyticalElementSelectorProxy managedObj, AnalyticalElementSelector.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(Int32*)(nativeObj) = ((Int32)managedObj);
    }
    /// <summary>
    /// The target is a pointer-to-pointer, so the converter can store the address of the native
    /// object it produces.
    /// </summary>
    internal unsafe static void PointLoadTypeToNativePointer(ref PointLoadTypeProxy managedObj, PointLoadType** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        ConvertPointLoadTypeToNative(managedObj, nativeObj, convParam);
    }
    internal unsafe static void PointLoadFromNative(PointLoad* nativeObj, ref PointLoadProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        ConvertPointLoadFromNative(nativeObj, ref managedObj);
    }
    /// <summary>
    /// Identity function: returns its argument unchanged so the pointer can be passed on without
    /// conversion.
    /// </summary>
    internal unsafe static LargeValue* PassThroughAniPointer(LargeValue* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Treats the first word of h as the vector's data start and returns the address of element n,
    /// each element being 8 bytes. With data at 0x1000 and n = 3, the result is 0x1000 + 24 =
    /// 0x1018. n is not bounds-checked.
    /// </summary>
    internal unsafe static LoadComponentHandle* ComponentVectorElementAt(NativeHandleSeal* h, Int32 n)
    {
        return (LoadComponentHandle*)(*(Int64*)h + ((Int64)n * 8));
    }
    /// <summary>
    /// Loads the pointer stored in the handle's first word; compare AtcPointerFromHandle, which
    /// returns the handle address itself without reading.
    /// </summary>
    internal unsafe static LoadComponent* ComponentHandleGetTarget(LoadComponentHandle* h)
    {
        return (LoadComponent*)*(IntPtr*)h;
    }
    internal unsafe static void ReleaseAuaHandle(AuaHandle* h)
    {
    }
    /// <summary>
    /// Returns h reinterpreted as a pointer to the stored pointer, so callers can overwrite the
    /// handle's content in place.
    /// </summary>
    internal unsafe static AtcNode** AtcPointerFromHandle(AouHandle* h)
    {
        return (AtcNode**)(h);
    }
    /// <summary>
    /// Dereferences the handle once and returns the stored node pointer, which may be null.
    /// </summary>
    internal unsafe static AtcNode* AtcValueFromHandle(AouHandle* h)
    {
        return (AtcNode*)*(IntPtr*)h;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static Boolean AouHandleHasValue(AouHandle* h)
    {
        return (*(IntPtr*)h == default(IntPtr)) ? false : true;
    }
    /// <summary>
    /// Clears the stored pointer without destroying what it pointed to; any release of the pointee
    /// must happen first.
    /// </summary>
    internal unsafe static AouHandle* AouHandleReset(AouHandle* h)
    {
        *(IntPtr*)h = default(IntPtr);
        return h;
    }
    internal unsafe static void ReleaseAubHandle(AubHandle* h)
    {
    }
    /// <summary>
    /// Same in-place view as AtcPointerFromHandle, for the Atf/Aos pairing.
    /// </summary>
    internal unsafe static AtfNode** AtfPointerFromHandle(AosHandle* h)
    {
        return (AtfNode**)(h);
    }
    /// <summary>
    /// Reads the AtfNode pointer held in the handle's first word.
    /// </summary>
    internal unsafe static AtfNode* AtfValueFromHandle(AosHandle* h)
    {
        return (AtfNode*)*(IntPtr*)h;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static Boolean AosHandleHasValue(AosHandle* h)
    {
        return (*(IntPtr*)h == default(IntPtr)) ? false : true;
    }
    /// <summary>
    /// Zeroes the handle's pointer and returns the same handle so calls can be chained.
    /// </summary>
    internal unsafe static AosHandle* AosHandleReset(AosHandle* h)
    {
        *(IntPtr*)h = default(IntPtr);
        return h;
    }
    /// <summary>
    /// The handle is a ProxyLink; its current target is fetched and cast to the service data type.
    /// </summary>
    internal unsafe static MemberForcesServiceData* MemberForcesServiceDataFromHandle(MemberForcesServiceHandle* h)
    {
        return (MemberForcesServiceData*)GetProxyLinkTarget((ProxyLink*)h);
    }
    /// <summary>
    /// A non-null ptr gets a reference added before the link is set, so the link holds its own
    /// reference. A null ptr leaves referenceableClass at null, so the link target is cleared.
    /// </summary>
    internal unsafe static MemberForcesServiceHandle* MemberForcesServiceDataToHandle(MemberForcesServiceHandle* h, MemberForcesServiceData* ptr)
    {
        ReferenceableClass* referenceableClass = default(ReferenceableClass*);
        if (ptr != null) { referenceableClass = AddReference((ReferenceableClass*)ptr); }
        SetProxyLinkTarget((ProxyLink*)h, referenceableClass);
        return h;
    }
    /// <summary>
    /// Same 8-byte element stride as ComponentVectorElementAt; element n lies 8*n bytes past the
    /// data start read from h.
    /// </summary>
    internal unsafe static CurveLoopHandle* CurveLoopVectorElementAt(HandleReleaseBase* h, Int32 n)
    {
        return (CurveLoopHandle*)(*(Int64*)h + ((Int64)n * 8));
    }
    /// <summary>
    /// The destination's first word is zeroed before copying, so CopyCurveLoopVector starts from an
    /// empty pointer rather than whatever h previously held.
    /// </summary>
    internal unsafe static HandleReleaseBase* CurveLoopVectorCopyAssign(HandleReleaseBase* h, HandleReleaseBase* other)
    {
        *(IntPtr*)h = default(IntPtr);
        CopyCurveLoopVector(h, other);
        return h;
    }
    /// <summary>
    /// Copies count*8 bytes from fromObj to toObj; count = 5 moves 40 bytes. The destination size
    /// passed equals the copy size, and flag is not read.
    /// </summary>
    internal unsafe static void CopyEightByteElements(void* toObj, void* fromObj, UInt64 count, [MarshalAs(UnmanagedType.U1)] Boolean flag)
    {
        System.Buffer.MemoryCopy(fromObj, toObj, (Int64)count * 8, (Int64)count * 8);
    }
    /// <summary>
    /// Returns the ReleaseConditions pointer stored in the handle without changing ownership.
    /// </summary>
    internal unsafe static ReleaseConditions* ReleaseConditionsFromHandle(ReleaseConditionsHandle* h)
    {
        return (ReleaseConditions*)*(IntPtr*)h;
    }
    /// <summary>
    /// Reads the owned MemberForces pointer out of the handle; the handle keeps it.
    /// </summary>
    internal unsafe static MemberForces* MemberForcesFromHandle(MemberForcesHandle* h)
    {
        return (MemberForces*)*(IntPtr*)h;
    }
    /// <summary>
    /// Moves ownership out: the stored pointer is returned and the handle is zeroed, so a second
    /// call on the same handle returns null.
    /// </summary>
    internal unsafe static SpecialParameterValue* TakeSpecialParameterValue(SpecialParameterValueHandle* h)
    {
        var t = *(IntPtr*)h;
        *(IntPtr*)h = default(IntPtr);
        return (SpecialParameterValue*)t;
    }
    /// <summary>
    /// Stores p into the handle as is; the previously held pointer is neither read nor destroyed
    /// here.
    /// </summary>
    internal unsafe static SpecialParameterValueHandle* SetSpecialParameterValue(SpecialParameterValueHandle* h, SpecialParameterValue* p)
    {
        *(IntPtr*)h = (IntPtr)p;
        return h;
    }
    /// <summary>
    /// Take semantics as for SpecialParameterValue: read, clear, then return the old pointer.
    /// </summary>
    internal unsafe static DoubleParameterValue* TakeDoubleParameterValue(DoubleParameterValueHandle* h)
    {
        var t = *(IntPtr*)h;
        *(IntPtr*)h = default(IntPtr);
        return (DoubleParameterValue*)t;
    }
    /// <summary>
    /// Overwrites the handle's first word with p and returns the handle.
    /// </summary>
    internal unsafe static DoubleParameterValueHandle* SetDoubleParameterValue(DoubleParameterValueHandle* h, DoubleParameterValue* p)
    {
        *(IntPtr*)h = (IntPtr)p;
        return h;
    }
    /// <summary>
    /// GCHandle.Alloc makes a normal handle that keeps the Type reachable until GCHandle.Free is
    /// called on it. ToIntPtr gives a value that GCHandle.FromIntPtr can turn back, and that value
    /// is written into h's first word.
    /// </summary>
    internal unsafe static GcHandleRefBox* AllocateTypeHandle(GcHandleRefBox* h, System.Type t)
    {
        var hnd = GCHandle.Alloc(t);
        var ip = GCHandle.ToIntPtr(hnd);
        *(IntPtr*)h = ip;
        return h;
    }
    /// <summary>
    /// Detaches the FailureMessage pointer from its handle; the caller becomes responsible for it
    /// and the handle is left empty.
    /// </summary>
    internal unsafe static FailureMessage* TakeFailureMessage(FailureMessageHandle* h)
    {
        var t = *(IntPtr*)h;
        *(IntPtr*)h = default(IntPtr);
        return (FailureMessage*)t;
    }
    /// <summary>
    /// Copies count*4 bytes, suited to 4-byte elements; count = 3 copies 12 bytes.
    /// </summary>
    internal unsafe static void CopyFourByteElements(void* toObj, void* fromObj, UInt64 count, [MarshalAs(UnmanagedType.U1)] Boolean flag)
    {
        System.Buffer.MemoryCopy(fromObj, toObj, (Int64)count * 4, (Int64)count * 4);
    }
    /// <summary>
    /// Same 8-byte-per-element block copy as CopyEightByteElements.
    /// </summary>
    internal unsafe static void CopyEightByteElementsAlt(void* toObj, void* fromObj, UInt64 count, [MarshalAs(UnmanagedType.U1)] Boolean flag)
    {
        System.Buffer.MemoryCopy(fromObj, toObj, (Int64)count * 8, (Int64)count * 8);
    }
    /// <summary>
    /// Unlike AtmPointerFromAtl, this reads through the handle and returns the stored node pointer.
    /// </summary>
    internal unsafe static AtmNode* AtmPointerFromHandle(AtlHandle* h)
    {
        return (AtmNode*)*(IntPtr*)h;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static Boolean AtlHandleHasValue(AtlHandle* h)
    {
        return (*(IntPtr*)h == default(IntPtr)) ? false : true;
    }
    /// <summary>
    /// Sets the Atl handle's pointer to zero and returns it.
    /// </summary>
    internal unsafe static AtlHandle* AtlHandleReset(AtlHandle* h)
    {
        *(IntPtr*)h = default(IntPtr);
        return h;
    }
    /// <summary>
    /// Destroys the owned LoadComponent and frees it, then always clears the handle. Bit 0 of flags
    /// also frees the 8-byte handle storage itself: flags = 1 frees both, flags = 0 frees only the
    /// component. The returned address is h either way.
    /// </summary>
    internal unsafe static void* DeleteLoadComponentHandle(LoadComponentHandle* h, UInt32 flags)
    {
        // A null stored pointer skips destruction but still leads to clearing the handle and the
        // optional handle free.
        var p = *(LoadComponent**)h;
        if (p != null)
        {
            DestroyLoadComponent(p);
            delete(p, 16);
        }
        *(IntPtr*)h = default(IntPtr);
        if ((flags & 1) != 0)
        {
            delete(h, 8);
        }
        return h;
    }
    /// <summary>
    /// The handle is torn down as a ProxyLink, which releases its target link rather than deleting
    /// a pointee directly.
    /// </summary>
    internal unsafe static void* DeleteMemberForcesServiceHandle(MemberForcesServiceHandle* h, UInt32 flags)
    {
        DestroyProxyLink((ProxyLink*)h);
        // Only when bit 0 of flags is set is the handle's own memory freed; otherwise just its
        // link is destroyed.
        if ((flags & 1) != 0)
        {
            delete(h, 8);
        }
        return h;
    }
    /// <summary>
    /// Destroys the owned CurveLoop and releases it with FreeObject rather than delete, then zeroes
    /// the handle.
    /// </summary>
    internal unsafe static void* DeleteCurveLoopHandle(CurveLoopHandle* h, UInt32 flags)
    {
        var p = *(CurveLoop**)h;
        if (p != null)
        {
            DestroyCurveLoop(p);
            FreeObject(p);
        }
        *(IntPtr*)h = default(IntPtr);
        // flags & 1 decides whether the 8-byte handle block is freed as well; flags = 3 also frees
        // it because bit 0 is set.
        if ((flags & 1) != 0)
        {
            delete(h, 8);
        }
        return h;
    }
    /// <summary>
    /// Releases the weak handle by destroying its ProxyLink, then optionally frees the handle's 8
    /// bytes.
    /// </summary>
    internal unsafe static void* DeleteProxyLinkHandle(NativeWeakHandle* h, UInt32 flags)
    {
        DestroyProxyLink((ProxyLink*)h);
        if ((flags & 1) != 0)
        {
            delete(h, 8);
        }
        return h;
    }
    /// <summary>
    /// Same pattern as DeleteLoadComponentHandle: destroy and delete the MemberForces if present,
    /// clear the handle, and free the handle when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DeleteMemberForcesHandle(MemberForcesHandle* h, UInt32 flags)
    {
        var p = *(MemberForces**)h;
        if (p != null)
        {
            DestroyMemberForces(p);
            delete(p, 56);
        }
        *(IntPtr*)h = default(IntPtr);
        if ((flags & 1) != 0)
        {
            delete(h, 8);
        }
        return h;
    }
    /// <summary>
    /// Destroys and deletes the held ReleaseConditions when non-null, then zeroes the pointer so
    /// the handle reads as empty.
    /// </summary>
    internal unsafe static void* DeleteReleaseConditionsHandle(ReleaseConditionsHandle* h, UInt32 flags)
    {
        var p = *(ReleaseConditions**)h;
        if (p != null)
        {
            DestroyReleaseConditions(p);
            delete(p, 7);
        }
        *(IntPtr*)h = default(IntPtr);
        if ((flags & 1) != 0)
        {
            delete(h, 8);
        }
        return h;
    }
    /// <summary>
    /// Destroys the handle's ProxyLink without freeing the handle's storage.
    /// </summary>
    internal unsafe static void ReleaseMemberForcesServiceHandle(MemberForcesServiceHandle* h)
    {
        DestroyProxyLink((ProxyLink*)h);
    }
    /// <summary>
    /// Weak-handle counterpart of ReleaseMemberForcesServiceHandle; only the link is destroyed.
    /// </summary>
    internal unsafe static void ReleaseProxyLinkHandle(NativeWeakHandle* h)
    {
        DestroyProxyLink((ProxyLink*)h);
    }
    /// <summary>
    /// An empty handle maps to a null proxy, so ConvertReleaseConditionsToManaged is only reached
    /// with a non-null pointer.
    /// </summary>
    internal unsafe static void ReleaseConditionsToManagedOwner(ReleaseConditionsHandle* nativeObj, ref ReleaseConditionsProxy managedObj, _api_proxytype_tag_owner tag)
    {
        if (*(IntPtr*)nativeObj == default(IntPtr))
        {
            managedObj = null;
        }
        else
        {
            ConvertReleaseConditionsToManaged(nativeObj, ref managedObj);
        }
    }
    /// <summary>
    /// An empty handle maps to a null proxy, so ConvertMemberForcesToManaged only sees non-null
    /// pointers.
    /// </summary>
    internal unsafe static void MemberForcesToManagedOwner(MemberForcesHandle* nativeObj, ref MemberForcesProxy managedObj, _api_proxytype_tag_owner tag)
    {
        if (*(IntPtr*)nativeObj == default(IntPtr))
        {
            managedObj = null;
        }
        else
        {
            ConvertMemberForcesToManaged(nativeObj, ref managedObj);
        }
    }
    internal unsafe static void CurveLoopToNativePointer(ref CurveLoopProxy managedObj, CurveLoop** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        ConvertCurveLoopToNative(managedObj, nativeObj, convParam);
    }
    internal unsafe static void CurveLoopFromNative(CurveLoopHandle* nativeObj, ref CurveLoopProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        ConvertCurveLoopFromNative(nativeObj, ref managedObj);
    }
    internal unsafe static XYZUtils.XYZ* PassThroughXyzPointer(XYZUtils.XYZ* t)
    {
        return t;
    }
    internal unsafe static Int32* PassThroughIntPointer(Int32* t)
    {
        return t;
    }
    internal unsafe static void TransformFromNative(TransformHandle* nativeObj, ref TransformProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        ConvertTransformFromNative(nativeObj, ref managedObj);
    }
    internal unsafe static void CurveFromNative(CurveHandle* nativeObj, ref CurveProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        ConvertCurveFromNative(nativeObj, ref managedObj);
    }
    internal unsafe static ElementId* PassThroughElementIdPointer(ElementId* t)
    {
        return t;
    }
    /// <summary>
    /// An empty handle yields a null proxy; otherwise ConvertLoadComponentFromNative builds the
    /// proxy from the owning handle.
    /// </summary>
    internal unsafe static void LoadComponentToManagedOwner(LoadComponentHandle* nativeObj, ref LoadComponentProxy managedObj, _api_proxytype_tag_owner tag)
    {
        if (*(IntPtr*)nativeObj == default(IntPtr))
        {
            managedObj = null;
        }
        else
        {
            ConvertLoadComponentFromNative(nativeObj, ref managedObj);
        }
    }
    /// <summary>
    /// Passes the proxy and the output slot to ConvertLoadComponentToNative, which stores the
    /// native address there.
    /// </summary>
    internal unsafe static void LoadComponentToNativePointer(ref LoadComponentProxy managedObj, LoadComponent** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        ConvertLoadComponentToNative(managedObj, nativeObj, convParam);
    }
    internal unsafe static AtcNode* PassThroughAtcPointer(AtcNode* _Arg)
    {
        return _Arg;
    }
    internal unsafe static AtfNode* PassThroughAtfPointer(AtfNode* _Arg)
    {
        return _Arg;
    }
    internal unsafe static AtmNode* PassThroughAtmPointer(AtmNode* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Swaps the two stored pointer values through a temporary; the pointees themselves are not
    /// touched.
    /// </summary>
    internal unsafe static void SwapDoublePointers(Double** _Left, Double** _Right)
    {
        var t = *(IntPtr*)_Left;
        *(IntPtr*)_Left = *(IntPtr*)_Right;
        *(IntPtr*)_Right = t;
    }
    /// <summary>
    /// The allocator and _Count are not read; the block is freed with DeallocateMemory.
    /// </summary>
    internal unsafe static void DeallocateAtmBlock(AxgAllocator* _Al, AtmNode* _Ptr, UInt64 _Count)
    {
        DeallocateMemory(_Ptr);
    }
    /// <summary>
    /// Passes _Count and 16 unchanged to AllocateMemory and casts the result; the allocator
    /// argument is not read.
    /// </summary>
    internal unsafe static AtmNode* AllocateAtmBlock(AxgAllocator* _Al, UInt64 _Count)
    {
        return (AtmNode*)(AllocateMemory(_Count, 16));
    }
    internal unsafe static void DeallocateAtfBlock(AxbAllocator* _Al, AtfNode* _Ptr, UInt64 _Count)
    {
        DeallocateMemory(_Ptr);
    }
    internal unsafe static AtfNode* AllocateAtfBlock(AxbAllocator* _Al, UInt64 _Count)
    {
        return (AtfNode*)(AllocateMemory(_Count, 16));
    }
    internal unsafe static void DeallocateAtcBlock(AwyAllocator* _Al, AtcNode* _Ptr, UInt64 _Count)
    {
        DeallocateMemory(_Ptr);
    }
    internal unsafe static AtcNode* AllocateAtcBlock(AwyAllocator* _Al, UInt64 _Count)
    {
        return (AtcNode*)(AllocateMemory(_Count, 16));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static Boolean AxoNotEqual(AxoHandle* h, AxpHandle* x)
    {
        return !AxoEquals(h, x);
    }
    /// <summary>
    /// Reads the AxqNode pointer stored in the handle's first word.
    /// </summary>
    internal unsafe static AxqNode* AxhValueFromHandle(AxhHandle* h)
    {
        return (AxqNode*)*(IntPtr*)h;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static Boolean AwiIteratorEquals(AwiIterator* h, AwiIterator* _Right)
    {
        return *(IntPtr*)h == *(IntPtr*)_Right;
    }
    /// <summary>
    /// Advances by 8 bytes, one element of the LoadComponent handle vector; an iterator at 0x2000
    /// moves to 0x2008.
    /// </summary>
    internal unsafe static AwiIterator* AwiIteratorAdvance(AwiIterator* h)
    {
        *(IntPtr*)h = *(IntPtr*)h + 8;
        return h;
    }
    /// <summary>
    /// The iterator already is the element address, so dereferencing just casts it to the element
    /// handle type.
    /// </summary>
    internal unsafe static LoadComponentHandle* AwiIteratorDereference(AwiIterator* h)
    {
        return (LoadComponentHandle*)*(IntPtr*)h;
    }
    internal unsafe static LoadComponentHandle* ComponentVectorFirstElement(NativeHandleSeal* h)
    {
        return (LoadComponentHandle*)*(IntPtr*)h;
    }
    /// <summary>
    /// The begin iterator is the vector's first word passed through UnwrapPointer, while
    /// ComponentVectorIteratorCopy copies that word without unwrapping.
    /// </summary>
    internal unsafe static AwiIterator* ComponentVectorIteratorBegin(NativeHandleSeal* h, AwiIterator* n)
    {
        *(Int64*)n = UnwrapPointer(*(Int64*)h);
        return n;
    }
    internal unsafe static AwiIterator* ComponentVectorIteratorCopy(NativeHandleSeal* h, AwiIterator* n)
    {
        *(IntPtr*)n = *(IntPtr*)h;
        return n;
    }
    /// <summary>
    /// The Axs handle has nothing to release here; AxsHandleReset is what clears it.
    /// </summary>
    internal unsafe static void ReleaseAxsHandle(AxsHandle* h)
    {
    }
    internal unsafe static AxsHandle* AxsHandleReset(AxsHandle* h)
    {
        *(IntPtr*)h = default(IntPtr);
        return h;
    }
    internal unsafe static void DestroyAwkNode(AwkNode* h, AwjNode* _Ptr)
    {
    }
    /// <summary>
    /// Reinterpret-only cast: the same address is returned under another node type.
    /// </summary>
    internal unsafe static AwkNode* AwkFromAta(AtaNode* h)
    {
        return (AwkNode*)(h);
    }
    internal unsafe static AwkNode* AwkFromAtaAlt(AtaNode* h)
    {
        return (AwkNode*)(h);
    }
    internal unsafe static ElementIdPlusIndexNode* AxiFromAta(AtaNode* h)
    {
        return (ElementIdPlusIndexNode*)(h);
    }
    internal unsafe static AwyAllocator* AwyFromAou(AouHandle* h)
    {
        return (AwyAllocator*)(h);
    }
    internal unsafe static AtcNode** AtcPointerFromAouAlt(AouHandle* h)
    {
        return (AtcNode**)(h);
    }
    /// <summary>
    /// If the handle holds a node, the node is destroyed and its memory freed through the same
    /// stored pointer, and the handle is zeroed. A zero first word does nothing, so a repeated call
    /// after a release is harmless.
    /// </summary>
    internal unsafe static void ReleaseAouStorage(AouHandle* h)
    {
        var node = (UInt64)(*(Int64*)h);
        if (node != 0)
        {
            DestroyAtaNode((AtaNode*)node);
            DeallocateMemory((void*)*(IntPtr*)h);
            *(IntPtr*)h = default(IntPtr);
        }
    }
    internal unsafe static void ReleaseAxtHandle(AxtHandle* h)
    {
    }
    internal unsafe static AxtHandle* AxtHandleReset(AxtHandle* h)
    {
        *(IntPtr*)h = default(IntPtr);
        return h;
    }
    internal unsafe static void DestroyAwnNode(AwnNode* h, AwmNode* _Ptr)
    {
    }
    internal unsafe static AwnNode* AwnFromAtd(AtdNode* h)
    {
        return (AwnNode*)(h);
    }
    internal unsafe static AwnNode* AwnFromAtdAlt(AtdNode* h)
    {
        return (AwnNode*)(h);
    }
    internal unsafe static IndexPlusElementIdNode* AxjFromAtd(AtdNode* h)
    {
        return (IndexPlusElementIdNode*)(h);
    }
    internal unsafe static AxbAllocator* AxbFromAos(AosHandle* h)
    {
        return (AxbAllocator*)(h);
    }
    internal unsafe static AtfNode** AtfPointerFromAosAlt(AosHandle* h)
    {
        return (AtfNode**)(h);
    }
    /// <summary>
    /// Same release sequence as ReleaseAouStorage, using DestroyAtdNode for the stored node.
    /// </summary>
    internal unsafe static void ReleaseAosStorage(AosHandle* h)
    {
        var node = (UInt64)(*(Int64*)h);
        if (node != 0)
        {
            DestroyAtdNode((AtdNode*)node);
            DeallocateMemory((void*)*(IntPtr*)h);
            *(IntPtr*)h = default(IntPtr);
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static Boolean AwgIteratorEquals(AwgIterator* h, AwgIterator* _Right)
    {
        return *(IntPtr*)h == *(IntPtr*)_Right;
    }
    /// <summary>
    /// One step is 8 bytes, the size of each CurveLoop handle element.
    /// </summary>
    internal unsafe static AwgIterator* AwgIteratorAdvance(AwgIterator* h)
    {
        *(IntPtr*)h = *(IntPtr*)h + 8;
        return h;
    }
    /// <summary>
    /// Returns the current element address as a CurveLoopHandle pointer.
    /// </summary>
    internal unsafe static CurveLoopHandle* AwgIteratorDereference(AwgIterator* h)
    {
        return (CurveLoopHandle*)*(IntPtr*)h;
    }
    internal unsafe static CurveLoopHandle* CurveLoopVectorFirstElement(HandleReleaseBase* h)
    {
        return (CurveLoopHandle*)*(IntPtr*)h;
    }
    /// <summary>
    /// Begin reads the vector's data start and normalizes it with UnwrapPointer before storing it
    /// in the iterator.
    /// </summary>
    internal unsafe static AwgIterator* CurveLoopVectorIteratorBegin(HandleReleaseBase* h, AwgIterator* n)
    {
        *(Int64*)n = UnwrapPointer(*(Int64*)h);
        return n;
    }
    internal unsafe static AwgIterator* CurveLoopVectorIteratorCopy(HandleReleaseBase* h, AwgIterator* n)
    {
        *(IntPtr*)n = *(IntPtr*)h;
        return n;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static Boolean AweIteratorEquals(AweIterator* h, AweIterator* _Right)
    {
        return *(IntPtr*)h == *(IntPtr*)_Right;
    }
    /// <summary>
    /// Moves the MemberForces iterator to the next 8-byte element.
    /// </summary>
    internal unsafe static AweIterator* AweIteratorAdvance(AweIterator* h)
    {
        *(IntPtr*)h = *(IntPtr*)h + 8;
        return h;
    }
    internal unsafe static MemberForcesHandle* AweIteratorDereference(AweIterator* h)
    {
        return (MemberForcesHandle*)*(IntPtr*)h;
    }
    /// <summary>
    /// Initializes the iterator from the vector's first word via UnwrapPointer.
    /// </summary>
    internal unsafe static AweIterator* MemberForcesIteratorBegin(MemberForcesVector* h, AweIterator* n)
    {
        *(Int64*)n = UnwrapPointer(*(Int64*)h);
        return n;
    }
    internal unsafe static AweIterator* MemberForcesIteratorCopy(MemberForcesVector* h, AweIterator* n)
    {
        *(IntPtr*)n = *(IntPtr*)h;
        return n;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static Boolean AwdIteratorEquals(AwdIterator* h, AwdIterator* _Right)
    {
        return *(IntPtr*)h == *(IntPtr*)_Right;
    }
    /// <summary>
    /// Steps the ReleaseConditions iterator forward by one 8-byte element.
    /// </summary>
    internal unsafe static AwdIterator* AwdIteratorAdvance(AwdIterator* h)
    {
        *(IntPtr*)h = *(IntPtr*)h + 8;
        return h;
    }
    internal unsafe static ReleaseConditionsHandle* AwdIteratorDereference(AwdIterator* h)
    {
        return (ReleaseConditionsHandle*)*(IntPtr*)h;
    }
    /// <summary>
    /// Begin position taken from the ticket's first word after UnwrapPointer.
    /// </summary>
    internal unsafe static AwdIterator* ReleaseConditionsIteratorBegin(NativeHandleTicket* h, AwdIterator* n)
    {
        *(Int64*)n = UnwrapPointer(*(Int64*)h);
        return n;
    }
    internal unsafe static AwdIterator* ReleaseConditionsIteratorCopy(NativeHandleTicket* h, AwdIterator* n)
    {
        *(IntPtr*)n = *(IntPtr*)h;
        return n;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static Boolean AwhIteratorEquals(AwhIterator* h, AwhIterator* _Right)
    {
        return *(IntPtr*)h == *(IntPtr*)_Right;
    }
    /// <summary>
    /// Adds 8 bytes per step, so each ElementId element is treated as occupying 8 bytes.
    /// </summary>
    internal unsafe static AwhIterator* AwhIteratorAdvance(AwhIterator* h)
    {
        *(IntPtr*)h = *(IntPtr*)h + 8;
        return h;
    }
    internal unsafe static ElementId* AwhIteratorDereference(AwhIterator* h)
    {
        return (ElementId*)*(IntPtr*)h;
    }
    internal unsafe static void ReleaseAyiHandle(AyiHandle* h)
    {
    }
    internal unsafe static AyiHandle* AyiHandleReset(AyiHandle* h)
    {
        *(IntPtr*)h = default(IntPtr);
        return h;
    }
    internal unsafe static void ReleaseAxpHandle(AxpHandle* h)
    {
    }
    internal unsafe static void ReleaseAwfHandle(AwfHandle* h)
    {
    }
    internal unsafe static AxgAllocator* AxgFromAtl(AtlHandle* h)
    {
        return (AxgAllocator*)(h);
    }
    internal unsafe static AtmNode** AtmPointerFromAtl(AtlHandle* h)
    {
        return (AtmNode**)(h);
    }
    internal unsafe static AtmNode** AtmPointerFromAtlAlt(AtlHandle* h)
    {
        return (AtmNode**)(h);
    }
    /// <summary>
    /// Destroys the stored node as a BavNode, frees its memory and clears the handle; an empty
    /// handle is left as is.
    /// </summary>
    internal unsafe static void ReleaseAtlStorage(AtlHandle* h)
    {
        var node = (UInt64)(*(Int64*)h);
        if (node != 0)
        {
            DestroyBavNode((BavNode*)node);
            DeallocateMemory((void*)*(IntPtr*)h);
            *(IntPtr*)h = default(IntPtr);
        }
    }
    /// <summary>
    /// ElementId iteration starts at the unwrapped first word of the array handle.
    /// </summary>
    internal unsafe static AwhIterator* ElementIdIteratorBegin(ElementIdArrayHandle* h, AwhIterator* n)
    {
        *(Int64*)n = UnwrapPointer(*(Int64*)h);
        return n;
    }
    internal unsafe static AwhIterator* ElementIdIteratorCopy(ElementIdArrayHandle* h, AwhIterator* n)
    {
        *(IntPtr*)n = *(IntPtr*)h;
        return n;
    }
    /// <summary>
    /// Zeroes the Alb handle's stored pointer and returns it.
    /// </summary>
    internal unsafe static AlbHandle* ResetAlbHandle(AlbHandle* h)
    {
        *(IntPtr*)h = default(IntPtr);
        return h;
    }
    /// <summary>
    /// Unlike ReleaseConditionsToManagedOwner, there is no empty-handle check; the handle goes
    /// straight to the converter.
    /// </summary>
    internal unsafe static void ReleaseConditionsFromNative(ReleaseConditionsHandle* nativeObj, ref ReleaseConditionsProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        ConvertReleaseConditionsToManaged(nativeObj, ref managedObj);
    }
    /// <summary>
    /// Converts without the null shortcut used by MemberForcesToManagedOwner.
    /// </summary>
    internal unsafe static void MemberForcesFromNative(MemberForcesHandle* nativeObj, ref MemberForcesProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        ConvertMemberForcesToManaged(nativeObj, ref managedObj);
    }
    internal unsafe static void LoadComponentFromNative(LoadComponentHandle* nativeObj, ref LoadComponentProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        ConvertLoadComponentFromNative(nativeObj, ref managedObj);
    }
    /// <summary>
    /// The allocator is not read; only the node's value is destroyed, and memory is not freed here.
    /// </summary>
    internal unsafe static void DestroyAxqNode(AzcAllocator* _Al, AxqNode* _Ptr)
    {
        DestroyAxqValue(_Ptr);
    }
    /// <summary>
    /// Stores the pointer from _New_val into _Val and returns what _Val held before; _New_val keeps
    /// its value.
    /// </summary>
    internal unsafe static AwjNode* ExchangeAwjPointer(AwjNode** _Val, AwjNode** _New_val)
    {
        var t = *(IntPtr*)_Val;
        *(IntPtr*)_Val = *(IntPtr*)_New_val;
        return (AwjNode*)t;
    }
    /// <summary>
    /// Exchange for AwmNode pointers: old value returned, new value copied in.
    /// </summary>
    internal unsafe static AwmNode* ExchangeAwmPointer(AwmNode** _Val, AwmNode** _New_val)
    {
        var t = *(IntPtr*)_Val;
        *(IntPtr*)_Val = *(IntPtr*)_New_val;
        return (AwmNode*)t;
    }
    internal unsafe static NativeValueOps* PassThroughLmHandle(NativeValueOps* h)
    {
        return h;
    }
    internal unsafe static Double** PassThroughDoublePointer(Double** _Arg)
    {
        return _Arg;
    }
    internal unsafe static AwkNode* PassThroughAwkValue(AwkNode* _Val)
    {
        return _Val;
    }
    internal unsafe static AwkNode* PassThroughAwkConstValue(AwkNode* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Destroys the node by viewing it as an AtaNode; its memory is freed separately by
    /// DeallocateAtcBlock.
    /// </summary>
    internal unsafe static void DestroyAtcNode(AwyAllocator* _Al, AtcNode* _Ptr)
    {
        DestroyAtaNode((AtaNode*)(_Ptr));
    }
    internal unsafe static AwnNode* PassThroughAwnValue(AwnNode* _Val)
    {
        return _Val;
    }
    internal unsafe static AwnNode* PassThroughAwnConstValue(AwnNode* _Val)
    {
        return _Val;
    }
    internal unsafe static void DestroyAtfNode(AxbAllocator* _Al, AtfNode* _Ptr)
    {
        DestroyAtdNode((AtdNode*)(_Ptr));
    }
    /// <summary>
    /// Swaps the two CurveLoopHandle pointers with a temporary word.
    /// </summary>
    internal unsafe static void SwapCurveLoopPointers(CurveLoopHandle** _Left, CurveLoopHandle** _Right)
    {
        var t = *(IntPtr*)_Left;
        *(IntPtr*)_Left = *(IntPtr*)_Right;
        *(IntPtr*)_Right = t;
    }
    /// <summary>
    /// Treats the AtmNode as a BavNode for destruction, leaving deallocation to the caller.
    /// </summary>
    internal unsafe static void DestroyAtmNode(AxgAllocator* _Al, AtmNode* _Ptr)
    {
        DestroyBavNode((BavNode*)(_Ptr));
    }
    internal unsafe static void DeallocateAxqBlock(AzcAllocator* _Al, AxqNode* _Ptr, UInt64 _Count)
    {
        DeallocateMemory(_Ptr);
    }
    /// <summary>
    /// Forwards _Count and 16 to AllocateMemory for an AxqNode block.
    /// </summary>
    internal unsafe static AxqNode* AllocateAxqBlock(AzcAllocator* _Al, UInt64 _Count)
    {
        return (AxqNode*)(AllocateMemory(_Count, 16));
    }
    internal unsafe static void ReleaseBacHandle(BacHandle* h)
    {
    }
    internal unsafe static void ReleaseAxoHandle(AxoHandle* h)
    {
    }
    internal unsafe static AzcAllocator* AzcFromAxh(AxhHandle* h)
    {
        return (AzcAllocator*)(h);
    }
    /// <summary>
    /// Returns the handle address as the slot holding the AxqNode pointer, without dereferencing.
    /// </summary>
    internal unsafe static AxqNode** AxqPointerFromAxh(AxhHandle* h)
    {
        return (AxqNode**)(h);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static Boolean AxhHandleHasValue(AxhHandle* h)
    {
        return (*(IntPtr*)h == default(IntPtr)) ? false : true;
    }
    /// <summary>
    /// Points the iterator at an explicit element address.
    /// </summary>
    internal unsafe static AwiIterator* AwiIteratorAssign(AwiIterator* h, LoadComponentHandle* _Ptr)
    {
        *(IntPtr*)h = (IntPtr)_Ptr;
        return h;
    }
    /// <summary>
    /// Another count*8-byte block copy; flag is not read.
    /// </summary>
    internal unsafe static void CopyEightByteElementsBlock(void* toObj, void* fromObj, UInt64 count, [MarshalAs(UnmanagedType.U1)] Boolean flag)
    {
        System.Buffer.MemoryCopy(fromObj, toObj, (Int64)count * 8, (Int64)count * 8);
    }
    internal unsafe static ElementIdPlusIndexNode* AxiFromBah(BahNode* h)
    {
        return (ElementIdPlusIndexNode*)(h);
    }
    internal unsafe static BaiNode* BaiFromAta(AtaNode* h)
    {
        return (BaiNode*)(h);
    }
    internal unsafe static void DeallocateAtcRaw(AwyAllocator* h, void* p, UInt64 count)
    {
        DeallocateMemory(p);
    }
    /// <summary>
    /// Forwards nObjects and 16 to AllocateMemory and casts the result to AtcNode.
    /// </summary>
    internal unsafe static AtcNode* AllocateAtcRaw(AwyAllocator* h, UInt64 nObjects)
    {
        return (AtcNode*)AllocateMemory(nObjects, 16);
    }
    internal unsafe static IndexPlusElementIdNode* AxjFromBak(BakNode* h)
    {
        return (IndexPlusElementIdNode*)(h);
    }
    internal unsafe static BalNode* BalFromAtd(AtdNode* h)
    {
        return (BalNode*)(h);
    }
    internal unsafe static void DeallocateAtfRaw(AxbAllocator* h, void* p, UInt64 count)
    {
        DeallocateMemory(p);
    }
    internal unsafe static AtfNode* AllocateAtfRaw(AxbAllocator* h, UInt64 nObjects)
    {
        return (AtfNode*)AllocateMemory(nObjects, 16);
    }
    /// <summary>
    /// Repositions the CurveLoop iterator to the given element address.
    /// </summary>
    internal unsafe static AwgIterator* CurveLoopIteratorAssign(AwgIterator* h, CurveLoopHandle* _Ptr)
    {
        *(IntPtr*)h = (IntPtr)_Ptr;
        return h;
    }
    internal unsafe static void CopyEightByteElementsExtra(void* toObj, void* fromObj, UInt64 count, [MarshalAs(UnmanagedType.U1)] Boolean flag)
    {
        System.Buffer.MemoryCopy(fromObj, toObj, (Int64)count * 8, (Int64)count * 8);
    }
    internal unsafe static AweIterator* MemberForcesIteratorAssign(AweIterator* h, MemberForcesHandle* _Ptr)
    {
        *(IntPtr*)h = (IntPtr)_Ptr;
        return h;
    }
    internal unsafe static AwdIterator* ReleaseConditionsIteratorAssign(AwdIterator* h, ReleaseConditionsHandle* _Ptr)
    {
        *(IntPtr*)h = (IntPtr)_Ptr;
        return h;
    }
    /// <summary>
    /// Stores p into the handle; the previous CurveLoop is not destroyed here.
    /// </summary>
    internal unsafe static CurveLoopHandle* CurveLoopHandleAssign(CurveLoopHandle* h, CurveLoop* p)
    {
        *(IntPtr*)h = (IntPtr)p;
        return h;
    }
    internal unsafe static AwhIterator* ElementIdIteratorAssign(AwhIterator* h, ElementId* _Ptr)
    {
        *(IntPtr*)h = (IntPtr)_Ptr;
        return h;
    }
    internal unsafe static BauHandle* ResetBauHandle(BauHandle* h)
    {
        *(IntPtr*)h = default(IntPtr);
        return h;
    }
    /// <summary>
    /// Destruction is delegated by reinterpreting the Alb handle as a Bau handle.
    /// </summary>
    internal unsafe static AlbHandle* DestroyAlbHandle(AlbHandle* h)
    {
        DestroyBauHandle((BauHandle*)(h));
        return h;
    }
    /// <summary>
    /// The ElementId is read at a fixed 32-byte offset from the pointer stored in the handle; for a
    /// node at 0x3000 the result is 0x3020.
    /// </summary>
    internal unsafe static ElementId* AlbValueOffset(AlbHandle* h)
    {
        return (ElementId*)(*(Int64*)h + 32);
    }
    /// <summary>
    /// Copies the BavNode's first word into the Alb handle and returns the handle.
    /// </summary>
    internal unsafe static AlbHandle* AlbCopyFromBav(BavNode* h, AlbHandle* n)
    {
        *(IntPtr*)n = *(IntPtr*)h;
        return n;
    }
    internal unsafe static AtmNode* AtmValueFromAtl(AtlHandle* h)
    {
        return (AtmNode*)*(IntPtr*)h;
    }
    internal unsafe static void DeallocateAxgRaw(AxgAllocator* h, void* p, UInt64 count)
    {
        DeallocateMemory(p);
    }
    internal unsafe static AtmNode* AllocateAxgRaw(AxgAllocator* h, UInt64 nObjects)
    {
        return (AtmNode*)AllocateMemory(nObjects, 16);
    }
    /// <summary>
    /// Follows the ProxyLink to its target and casts it to ServiceDataHandle.
    /// </summary>
    internal unsafe static ServiceDataHandle* AssFromAlg(ServiceLinkHandleAlt* h)
    {
        return (ServiceDataHandle*)GetProxyLinkTarget((ProxyLink*)h);
    }
    internal unsafe static ServiceDataHandleAlt* AsuFromAlf(ServiceLinkHandle* h)
    {
        return (ServiceDataHandleAlt*)GetProxyLinkTarget((ProxyLink*)h);
    }
    /// <summary>
    /// Copies count*24 bytes, one 24-byte record per element; count = 2 moves 48 bytes.
    /// </summary>
    internal unsafe static void CopyTwentyFourByteElements(void* toObj, void* fromObj, UInt64 count, [MarshalAs(UnmanagedType.U1)] Boolean flag)
    {
        System.Buffer.MemoryCopy(fromObj, toObj, (Int64)count * 24, (Int64)count * 24);
    }
    /// <summary>
    /// Writes first into the handle's first word; second is not read.
    /// </summary>
    internal unsafe static AlbHandle* ConstructAlbHandle(AlbHandle* h, BbcNode* first, BbdNode* second)
    {
        *(IntPtr*)h = (IntPtr)first;
        return h;
    }
    internal unsafe static AwjNode** PassThroughAwjPointerArg(AwjNode** _Arg)
    {
        return _Arg;
    }
    internal unsafe static AwmNode** PassThroughAwmPointerArg(AwmNode** _Arg)
    {
        return _Arg;
    }
    internal unsafe static ElementIdPlusIndex* PassThroughElementIdPlusIndex(ElementIdPlusIndex* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Copies the pointer value from h into _Obj; unlike the Exchange helpers, the old value is not
    /// returned.
    /// </summary>
    internal unsafe static void AssignAwjPointer(AwjNode** _Obj, AwjNode** h)
    {
        *(IntPtr*)_Obj = *(IntPtr*)h;
    }
    internal unsafe static IndexPlusElementId* PassThroughIndexPlusElementId(IndexPlusElementId* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Plain pointer assignment from h into _Obj for AwmNode pointers.
    /// </summary>
    internal unsafe static void AssignAwmPointer(AwmNode** _Obj, AwmNode** h)
    {
        *(IntPtr*)_Obj = *(IntPtr*)h;
    }
    /// <summary>
    /// Same value destruction as DestroyAxqNode; the allocator argument is not read.
    /// </summary>
    internal unsafe static void DestroyAxqNodeAlt(AzcAllocator* h, AxqNode* p)
    {
        DestroyAxqValue(p);
    }
    internal unsafe static void DestroyElementIdPlusIndexNode(ElementIdPlusIndexNode* _Al, ElementIdPlusIndex* _Ptr)
    {
    }
    internal unsafe static void DestroyIndexPlusElementIdNode(IndexPlusElementIdNode* _Al, IndexPlusElementId* _Ptr)
    {
    }
    internal unsafe static std.piecewise_construct_t* PassThroughPiecewiseTag(std.piecewise_construct_t* _Arg)
    {
        return _Arg;
    }
    internal unsafe static NativeValueOps* PassThroughLmArg(NativeValueOps* _Arg)
    {
        return _Arg;
    }
    internal unsafe static ARuntimeClass** PassThroughRuntimeClassPointer(ARuntimeClass** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Stores the address n itself, not the ARuntimeClass pointer it points to, in the handle's
    /// first word.
    /// </summary>
    internal unsafe static BbpHandle* BbpAssignRuntimeClass(BbpHandle* h, ARuntimeClass** n)
    {
        *(IntPtr*)h = (IntPtr)n;
        return h;
    }
}
