/*
 * Marshals values between managed proxy objects and native structural-analysis objects for
 * Module1. Read helpers fill a ref managed value from a native pointer, and Write helpers fill a
 * native slot from a managed value; when the managed value is null, the write goes through
 * ApplyNullPolicy, which leaves, zeroes or rejects the slot depending on the
 * ManagedProxyToNativeParameter. Each native handle is treated as one 64-bit word holding a
 * pointer. Take returns the pointer and zeroes the word, Peek returns it and leaves it in place,
 * Free destroys the object and zeroes the word, and Move hands the pointer from one handle to
 * another and empties the source. GcHandleBox and GcHandleRefBox keep a GCHandle in that word so
 * native code can reach a managed object. Array reads walk a native vector from its first element
 * up to the address in its second word, and array writes build a new zeroed vector with
 * AllocateVector before converting each element into it.
 */
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.ExternalService;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.DB.Structure.StructuralSections;
using std;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using XYZUtils;

internal partial class Module1
{
    /// <summary>
    /// Forwards to ConvertBoundaryConditionsFromNative, so a null pointer yields null and any other
    /// pointer yields a proxy built with the false flag; the overload that takes a
    /// _api_proxytype_tag_refclass tag has the same body.
    /// </summary>
    internal static unsafe void ReadBoundaryConditions(BoundaryConditions* nativeObj, ref BoundaryConditionsProxy managedObj)
    {
        Module1.ConvertBoundaryConditionsFromNative(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Stores the proxy enum's integer value as a 32-bit int in the native slot, with no range
    /// check; convParam is not read, so no null policy applies to enums. For example, a proxy value
    /// whose underlying int is 2 writes 2.
    /// </summary>
    internal static unsafe void WriteBoundaryConditionsType(ref BoundaryConditionsTypeProxy managedObj, BoundaryConditionsType.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// Reinterprets the native 32-bit value as the proxy enum. A C# enum cast does not check the
    /// value against the declared members, so the proxy holds whatever integer the native side
    /// stored.
    /// </summary>
    internal static unsafe void ReadBoundaryConditionsType(BoundaryConditionsType.Enum* nativeObj, ref BoundaryConditionsTypeProxy managedObj)
    {
        managedObj = (BoundaryConditionsTypeProxy)(*(int*)nativeObj);
    }

    /// <summary>
    /// Same 32-bit reinterpretation as the other enum reads, applied to the orient-to value.
    /// </summary>
    internal static unsafe void ReadBoundaryConditionsOrientTo(BoundaryConditionsOrientTo.Enum* nativeObj, ref BoundaryConditionsOrientToProxy managedObj)
    {
        managedObj = (BoundaryConditionsOrientToProxy)(*(int*)nativeObj);
    }

    internal static unsafe void WriteBoundaryConditionsOrientTo(ref BoundaryConditionsOrientToProxy managedObj, BoundaryConditionsOrientTo.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// Tests the handle word for zero first, so an empty handle yields null without calling the
    /// converter. Otherwise ConvertTransformFromNative takes the Trf out of the handle, which
    /// zeroes the word. After a non-null read the handle is empty and the pointer now lives in the
    /// new TransformProxy.
    /// </summary>
    internal static unsafe void ReadTransform(TransformHandle* nativeObj, ref TransformProxy managedObj)
    {
        if (*(long*)nativeObj == 0L)
        {
            managedObj = null;
        }
        else
        {
            Module1.ConvertTransformFromNative(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Same shape as ReadTransform. A zero word gives null; any other value goes through
    /// ConvertCurveFromNative, which empties the handle through TakeGCurve.
    /// </summary>
    internal static unsafe void ReadCurve(CurveHandle* nativeObj, ref CurveProxy managedObj)
    {
        if (*(long*)nativeObj == 0L)
        {
            managedObj = null;
        }
        else
        {
            Module1.ConvertCurveFromNative(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Unlike the handle reads, this one tests the pointer itself, not a word behind it. A non-null
    /// pointer is wrapped directly and passes false as the second constructor argument, as the
    /// element creators further down do.
    /// </summary>
    internal static unsafe void ReadMemberForcesServiceData(MemberForcesServiceData* nativeObj, ref MemberForcesServiceDataProxy managedObj)
    {
        if (nativeObj == null)
        {
            managedObj = null;
        }
        else
        {
            // The proxy receives the native pointer itself, not a copy of the data, so it reads
            // the live native object.
            managedObj = new MemberForcesServiceDataProxy(nativeObj, false);
        }
    }

    /// <summary>
    /// The ref parameter is only read; managedObj is left unchanged and the work is done by
    /// ConvertStringToNative.
    /// </summary>
    internal static unsafe void WriteString(ref string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        Module1.ConvertStringToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Guid is a value type, so there is no null case here. convParam is passed on but
    /// ConvertGuidToNative never reads it.
    /// </summary>
    internal static unsafe void WriteGuid(ref Guid managedObj, GUIDvalue* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        Module1.ConvertGuidToNative(ref managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// A null proxy is handed to ApplyNullPolicy through ConvertExternalServiceIdToNative;
    /// otherwise only the proxy's Guid is written.
    /// </summary>
    internal static unsafe void WriteExternalServiceId(ref ExternalServiceIdProxy managedObj, ExternalServiceId* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        Module1.ConvertExternalServiceIdToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// The native side is a pointer-to-pointer slot, so the converter stores a
    /// MemberForcesServiceData pointer rather than filling a struct in place.
    /// </summary>
    internal static unsafe void WriteMemberForcesServiceData(ref MemberForcesServiceDataProxy managedObj, MemberForcesServiceData** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        Module1.ConvertMemberForcesServiceDataToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// The same pointer-slot pattern as WriteMemberForcesServiceData, but for line load types.
    /// </summary>
    internal static unsafe void WriteLineLoadType(ref LineLoadTypeProxy managedObj, LineLoadType** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        Module1.ConvertLineLoadTypeToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ReadLineLoad(LineLoad* nativeObj, ref LineLoadProxy managedObj)
    {
        Module1.ConvertLineLoadFromNative(nativeObj, ref managedObj);
    }

    internal static unsafe void ReadLoadCase(LoadCase* nativeObj, ref LoadCaseProxy managedObj)
    {
        Module1.ConvertLoadCaseFromNative(nativeObj, ref managedObj);
    }

    /// <summary>
    /// new string(char*) copies UTF-16 characters up to the first NUL. The native AString is only
    /// read, and the managed string is an independent copy.
    /// </summary>
    internal static unsafe void ReadString(AString* nativeObj, ref string managedObj)
    {
        managedObj = new string((char*)Module1.GetAStringChars(nativeObj));
    }

    internal static unsafe void ReadLoadOrientTo(LoadOrientTo.Enum* nativeObj, ref LoadOrientToProxy managedObj)
    {
        managedObj = (LoadOrientToProxy)(*(int*)nativeObj);
    }

    internal static unsafe void WriteLoadOrientTo(ref LoadOrientToProxy managedObj, LoadOrientTo.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void WriteLoadType(ref LoadTypeProxy managedObj, LoadType.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// A LoadComponentHandle is empty exactly when its single 64-bit word is zero. The second
    /// parameter is ignored, and the result is marshaled as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullHandle(LoadComponentHandle* x, void* unused)
    {
        return *(long*)x == 0L;
    }

    internal static unsafe void ReadLoadCombinationType(LoadCombinationType.Enum* nativeObj, ref LoadCombinationTypeProxy managedObj)
    {
        managedObj = (LoadCombinationTypeProxy)(*(int*)nativeObj);
    }

    internal static unsafe void WriteLoadCombinationType(ref LoadCombinationTypeProxy managedObj, LoadCombinationType.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void ReadLoadCombinationState(LoadCombinationState.Enum* nativeObj, ref LoadCombinationStateProxy managedObj)
    {
        managedObj = (LoadCombinationStateProxy)(*(int*)nativeObj);
    }

    internal static unsafe void WriteLoadCombinationState(ref LoadCombinationStateProxy managedObj, LoadCombinationState.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void ReadLoadCombination(LoadCombination* nativeObj, ref LoadCombinationProxy managedObj)
    {
        Module1.ConvertLoadCombinationFromNative(nativeObj, ref managedObj);
    }

    /// <summary>
    /// The tag is an empty struct; its only role is to select the plain-array overload of
    /// ReadElementIdArray.
    /// </summary>
    internal static unsafe void ReadElementIds(ElementIdArrayHandle* nativeObj, ref IList<ElementIdProxy> managedObj)
    {
        _api_proxytype_tag_arr tag = default(_api_proxytype_tag_arr);
        Module1.ReadElementIdArray(nativeObj, ref managedObj, tag);
    }

    internal static unsafe void WriteElementIds(ref IList<ElementIdProxy> managedObj, ElementIdArrayHandle* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        _api_proxytype_tag_arr tag = default(_api_proxytype_tag_arr);
        Module1.WriteElementIdArray(ref managedObj, nativeObj, convParam, tag);
    }

    /// <summary>
    /// The owner-array tag selects ReadLoadComponentArray, which takes ownership of each component
    /// out of the native array.
    /// </summary>
    internal static unsafe void ReadLoadComponents(LoadComponentArrayHandle* nativeObj, ref IList<LoadComponentProxy> managedObj)
    {
        _api_proxytype_tag_ownerarr tag = default(_api_proxytype_tag_ownerarr);
        Module1.ReadLoadComponentArray(nativeObj, ref managedObj, tag);
    }

    /// <summary>
    /// The ownerarrref tag selects WriteLoadComponentArray, which fills a LoadComponentOwnerHandle
    /// vector with pointers.
    /// </summary>
    internal static unsafe void WriteLoadComponents(ref IList<LoadComponentProxy> managedObj, LoadComponentOwnerHandle* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        _api_proxytype_tag_ownerarrref tag = default(_api_proxytype_tag_ownerarrref);
        Module1.WriteLoadComponentArray(ref managedObj, nativeObj, convParam, tag);
    }

    internal static unsafe void WriteLoadCaseCategory(ref LoadCaseCategoryProxy managedObj, LoadCaseCategory.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void ReadLoadUsage(LoadUsageElem* nativeObj, ref LoadUsageProxy managedObj)
    {
        Module1.ConvertLoadUsageFromNative(nativeObj, ref managedObj);
    }

    internal static unsafe void ReadLoadNature(LoadNatureElem* nativeObj, ref LoadNatureProxy managedObj)
    {
        Module1.ConvertLoadNatureFromNative(nativeObj, ref managedObj);
    }

    internal static unsafe void ReadDocument(ADocument* nativeObj, ref DocumentProxy managedObj)
    {
        Module1.ConvertDocumentFromNative(nativeObj, ref managedObj);
    }

    internal static unsafe void WriteAnalyticalElementSelector(ref AnalyticalElementSelectorProxy managedObj, AnalyticalElementSelector.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void WritePointLoadType(ref PointLoadTypeProxy managedObj, PointLoadType** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        Module1.ConvertPointLoadTypeToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ReadPointLoad(PointLoad* nativeObj, ref PointLoadProxy managedObj)
    {
        Module1.ConvertPointLoadFromNative(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Hands the stored pointer to the caller and zeroes the handle. A later FreeLoadComponent on
    /// the same handle therefore finds null and destroys nothing.
    /// </summary>
    internal static unsafe LoadComponent* TakeLoadComponent(LoadComponentHandle* h)
    {
        LoadComponent* loadComponent = *(LoadComponent**)h;
        *(long*)h = 0L;
        return loadComponent;
    }

    /// <summary>
    /// The destructor runs before the memory is released, and only for a non-null pointer. The word
    /// is zeroed in both cases, so freeing an already-empty handle, or freeing twice, only
    /// re-zeroes it.
    /// </summary>
    internal static unsafe void FreeLoadComponent(LoadComponentHandle* h)
    {
        LoadComponent* loadComponent = *(LoadComponent**)h;
        if (loadComponent != null)
        {
            Module1.DestroyLoadComponent(loadComponent);
            delete(loadComponent, 16UL);
        }
        *(long*)h = 0L;
    }

    /// <summary>
    /// Overwrites the word without freeing what it held, so a caller replacing a live component
    /// must Free or Take it first.
    /// </summary>
    internal static unsafe LoadComponentHandle* SetLoadComponent(LoadComponentHandle* h, LoadComponent* p)
    {
        *(long*)h = (long)p;
        return h;
    }

    internal static unsafe void ReleaseStdBuffer(StdBufferHandle* h)
    {
        Module1.DestroyStdBuffer(h);
    }

    /// <summary>
    /// The box's word is the IntPtr form of a GCHandle; casting it back recovers the handle, and
    /// Target returns the managed object it keeps alive. The box must hold a handle from
    /// AllocGcHandle or CopyGcHandle that has not yet been freed.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe object GetGcHandleTarget(GcHandleBox* h)
    {
        IntPtr intPtr = new IntPtr(*(long*)h);
        GCHandle gchandle = (GCHandle)intPtr;
        return gchandle.Target;
    }

    /// <summary>
    /// Frees the GCHandle so the target can be collected once nothing else refers to it, then
    /// zeroes the box to mark it empty.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(GcHandleBox* h)
    {
        IntPtr intPtr = new IntPtr(*(long*)h);
        GCHandle gchandle = (GCHandle)intPtr;
        gchandle.Free();
        *(long*)h = 0L;
    }

    /// <summary>
    /// Allocates a second, independent GCHandle to the same target instead of copying the word, so
    /// h and r can each be freed on their own. For example, if r refers to object A, afterwards h
    /// holds a new handle to A and stays valid after r is freed. Whatever handle h held before is
    /// overwritten without being freed.
    /// </summary>
    [SpecialName]
    internal static unsafe GcHandleBox* CopyGcHandle(GcHandleBox* h, GcHandleBox* r)
    {
        IntPtr intPtr = new IntPtr(*(long*)r);
        GCHandle gchandle = (GCHandle)intPtr;
        intPtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
        *(long*)h = (long)intPtr.ToPointer();
        return h;
    }

    /// <summary>
    /// GCHandle.Alloc with no type argument makes a normal handle, which keeps t reachable until
    /// FreeGcHandle runs on this box.
    /// </summary>
    internal static unsafe GcHandleBox* AllocGcHandle(GcHandleBox* h, object t)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)h = (long)intPtr.ToPointer();
        return h;
    }

    /// <summary>
    /// Zeroes h before calling AssignReleaseHandleCore, so the core sees an empty destination
    /// rather than a stale pointer.
    /// </summary>
    internal static unsafe HandleBase* AssignFromOther(HandleBase* h, HandleBase* other)
    {
        *(long*)h = 0L;
        Module1.AssignReleaseHandleCore((HandleReleaseBase*)h, (HandleReleaseBase*)other);
        return h;
    }

    /// <summary>
    /// Same take pattern as TakeLoadComponent: the caller receives the pointer and the handle is
    /// left empty.
    /// </summary>
    internal static unsafe ReleaseConditions* TakeReleaseConditions(ReleaseConditionsHandle* h)
    {
        ReleaseConditions* releaseConditions = *(ReleaseConditions**)h;
        *(long*)h = 0L;
        return releaseConditions;
    }

    /// <summary>
    /// Destroys and releases a non-null ReleaseConditions with a sized delete, then zeroes the word
    /// whether or not it held anything.
    /// </summary>
    internal static unsafe void FreeReleaseConditions(ReleaseConditionsHandle* h)
    {
        ReleaseConditions* releaseConditions = *(ReleaseConditions**)h;
        if (releaseConditions != null)
        {
            Module1.DestroyReleaseConditions(releaseConditions);
            delete(releaseConditions, 7UL);
        }
        *(long*)h = 0L;
    }

    /// <summary>
    /// Transfers the MemberForces pointer out of the handle and clears it, so FreeMemberForces on
    /// this handle becomes a no-op.
    /// </summary>
    internal static unsafe MemberForces* TakeMemberForces(MemberForcesHandle* h)
    {
        MemberForces* memberForces = *(MemberForces**)h;
        *(long*)h = 0L;
        return memberForces;
    }

    /// <summary>
    /// Same destroy-then-release order as the other Free helpers, and the handle ends empty either
    /// way.
    /// </summary>
    internal static unsafe void FreeMemberForces(MemberForcesHandle* h)
    {
        MemberForces* memberForces = *(MemberForces**)h;
        if (memberForces != null)
        {
            Module1.DestroyMemberForces(memberForces);
            delete(memberForces, 56UL);
        }
        *(long*)h = 0L;
    }

    /// <summary>
    /// Transfers the CurveLoop out of the handle; the caller becomes responsible for destroying it.
    /// </summary>
    internal static unsafe CurveLoop* TakeCurveLoop(CurveLoopHandle* h)
    {
        CurveLoop* curveLoop = *(CurveLoop**)h;
        *(long*)h = 0L;
        return curveLoop;
    }

    /// <summary>
    /// Returns the pointer but leaves it in the handle, so the handle still owns it and the caller
    /// must not free it.
    /// </summary>
    internal static unsafe CurveLoop* PeekCurveLoop(CurveLoopHandle* h)
    {
        return *(CurveLoop**)h;
    }

    /// <summary>
    /// The memory is released by FreeCurveLoopMemory rather than a sized delete, matching the
    /// release path that ReleaseCurveLoop takes when flag 4 is clear.
    /// </summary>
    internal static unsafe void FreeCurveLoop(CurveLoopHandle* h)
    {
        CurveLoop* curveLoop = *(CurveLoop**)h;
        if (curveLoop != null)
        {
            Module1.DestroyCurveLoop(curveLoop);
            Module1.FreeCurveLoopMemory(curveLoop);
        }
        *(long*)h = 0L;
    }

    /// <summary>
    /// Used by ConvertTransformFromNative; zeroing the word is what leaves the source handle empty
    /// after a transform read.
    /// </summary>
    internal static unsafe Trf* TakeTrf(TransformHandle* h)
    {
        Trf* trf = *(Trf**)h;
        *(long*)h = 0L;
        return trf;
    }

    /// <summary>
    /// Gives read access without moving ownership; the handle keeps the Trf.
    /// </summary>
    internal static unsafe Trf* PeekTrf(TransformHandle* h)
    {
        return *(Trf**)h;
    }

    /// <summary>
    /// Passes the stored pointer straight to DeleteTrf with no null test here, then zeroes the
    /// word.
    /// </summary>
    internal static unsafe void FreeTrf(TransformHandle* h)
    {
        Module1.DeleteTrf(*(Trf**)h);
        *(long*)h = 0L;
    }

    /// <summary>
    /// Destroys and then releases through FreeSpecialParameterValueMemory; an empty handle is only
    /// re-zeroed.
    /// </summary>
    internal static unsafe void FreeSpecialParameterValue(SpecialParameterValueHandle* h)
    {
        SpecialParameterValue* specialParameterValue = *(SpecialParameterValue**)h;
        if (specialParameterValue != null)
        {
            Module1.DestroySpecialParameterValue(specialParameterValue);
            Module1.FreeSpecialParameterValueMemory(specialParameterValue);
        }
        *(long*)h = 0L;
    }

    /// <summary>
    /// Same pattern as FreeSpecialParameterValue, for double parameter values.
    /// </summary>
    internal static unsafe void FreeDoubleParameterValue(DoubleParameterValueHandle* h)
    {
        DoubleParameterValue* doubleParameterValue = *(DoubleParameterValue**)h;
        if (doubleParameterValue != null)
        {
            Module1.DestroyDoubleParameterValue(doubleParameterValue);
            Module1.FreeDoubleParameterValueMemory(doubleParameterValue);
        }
        *(long*)h = 0L;
    }

    /// <summary>
    /// Behaves like FreeGcHandle, but for the ref box type: the GCHandle is freed, then the word is
    /// zeroed.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeGcHandleRef(GcHandleRefBox* h)
    {
        IntPtr intPtr = new IntPtr(*(long*)h);
        GCHandle gchandle = (GCHandle)intPtr;
        gchandle.Free();
        *(long*)h = 0L;
    }

    /// <summary>
    /// Like CopyGcHandle, this makes a fresh handle to r's target, so the two boxes never share one
    /// GCHandle.
    /// </summary>
    [SpecialName]
    internal static unsafe GcHandleRefBox* CopyGcHandleRef(GcHandleRefBox* h, GcHandleRefBox* r)
    {
        IntPtr intPtr = new IntPtr(*(long*)r);
        GCHandle gchandle = (GCHandle)intPtr;
        intPtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
        *(long*)h = (long)intPtr.ToPointer();
        return h;
    }

    /// <summary>
    /// Keeps the Type object reachable through a normal GCHandle stored in the box's word until
    /// that handle is freed.
    /// </summary>
    internal static unsafe APIUnmanagedBoxes.UnmanagedBox* AllocTypeHandle(APIUnmanagedBoxes.UnmanagedBox* h, Type pObject)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(pObject);
        *(long*)h = (long)intPtr.ToPointer();
        return h;
    }

    /// <summary>
    /// Used by ConvertCurveFromNative, so reading a curve out of a handle leaves that handle empty.
    /// </summary>
    internal static unsafe GCurve* TakeGCurve(CurveHandle* h)
    {
        GCurve* gcurve = *(GCurve**)h;
        *(long*)h = 0L;
        return gcurve;
    }

    /// <summary>
    /// Returns the curve while the handle keeps ownership.
    /// </summary>
    internal static unsafe GCurve* PeekGCurve(CurveHandle* h)
    {
        return *(GCurve**)h;
    }

    /// <summary>
    /// Reads o, zeroes o and only then writes h, so moving a handle onto itself keeps the pointer:
    /// with h == o holding p, the word is briefly zero and ends as p. Any curve h held before is
    /// overwritten without being freed.
    /// </summary>
    internal static unsafe CurveHandle* MoveGCurve(CurveHandle* h, CurveHandle* o)
    {
        GCurve* gcurve = *(GCurve**)o;
        *(long*)o = 0L;
        *(long*)h = (long)gcurve;
        return h;
    }

    /// <summary>
    /// FailureMessage memory is released only through a sized delete, here and in
    /// ReleaseFailureMessage alike.
    /// </summary>
    internal static unsafe void FreeFailureMessage(FailureMessageHandle* h)
    {
        FailureMessage* failureMessage = *(FailureMessage**)h;
        if (failureMessage != null)
        {
            Module1.DestroyFailureMessage(failureMessage);
            delete(failureMessage, 184UL);
        }
        *(long*)h = 0L;
    }

    /// <summary>
    /// Same move order as MoveGCurve: the source is emptied before the destination is written, so a
    /// self-move keeps the pointer.
    /// </summary>
    internal static unsafe FailureMessageHandle* MoveFailureMessage(FailureMessageHandle* h, FailureMessageHandle* o)
    {
        FailureMessage* failureMessage = *(FailureMessage**)o;
        *(long*)o = 0L;
        *(long*)h = (long)failureMessage;
        return h;
    }

    /// <summary>
    /// Clears h before AssignHandleCore runs, so the core starts from an empty destination.
    /// </summary>
    internal static unsafe HandleAssignBase* MoveAssignHandle(HandleAssignBase* h, HandleAssignBase* other)
    {
        *(long*)h = 0L;
        Module1.AssignHandleCore(h, other);
        return h;
    }

    /// <summary>
    /// The destructor runs whatever the flags are. Bit 1 asks for the memory to be released as
    /// well, and bit 4 then chooses the sized delete over FreeDoubleParameterValueMemory. For
    /// example, flags 1 uses FreeDoubleParameterValueMemory, flags 5 uses delete, and flags 0 or 4
    /// destroy without releasing. The same pointer is returned in every case.
    /// </summary>
    internal static unsafe void* ReleaseDoubleParameterValue(DoubleParameterValue* h, uint flags)
    {
        Module1.DestroyDoubleParameterValue(h);
        if ((flags & 1U) != 0U)
        {
            if ((flags & 4U) == 0U)
            {
                Module1.FreeDoubleParameterValueMemory(h);
            }
            else
            {
                delete(h, 32UL);
            }
        }
        return h;
    }

    /// <summary>
    /// Same flag scheme as ReleaseDoubleParameterValue: destroy always, release only with bit 1,
    /// and choose the sized delete with bit 4.
    /// </summary>
    internal static unsafe void* ReleaseSpecialParameterValue(SpecialParameterValue* h, uint flags)
    {
        Module1.DestroySpecialParameterValue(h);
        if ((flags & 1U) != 0U)
        {
            if ((flags & 4U) == 0U)
            {
                Module1.FreeSpecialParameterValueMemory(h);
            }
            else
            {
                delete(h, 32UL);
            }
        }
        return h;
    }

    /// <summary>
    /// Same flag scheme; with bit 4 clear the memory goes back through FreeCurveLoopMemory, as in
    /// FreeCurveLoop.
    /// </summary>
    internal static unsafe void* ReleaseCurveLoop(CurveLoop* h, uint flags)
    {
        Module1.DestroyCurveLoop(h);
        if ((flags & 1U) != 0U)
        {
            if ((flags & 4U) == 0U)
            {
                Module1.FreeCurveLoopMemory(h);
            }
            else
            {
                delete(h, 40UL);
            }
        }
        return h;
    }

    /// <summary>
    /// Only bit 1 is tested, so with any flags that include 1 the message is released by the sized
    /// delete; bit 4 has no effect here.
    /// </summary>
    internal static unsafe void* ReleaseFailureMessage(FailureMessage* h, uint flags)
    {
        Module1.DestroyFailureMessage(h);
        if ((flags & 1U) != 0U)
        {
            delete(h, 184UL);
        }
        return h;
    }

    /// <summary>
    /// Copies the ElementId value into a new proxy; the native id is only read and the tag carries
    /// no data.
    /// </summary>
    internal static unsafe void ReadElementId(ElementId* nativeObj, ref ElementIdProxy managedObj, _api_proxytype_tag_elementid tag)
    {
        managedObj = new ElementIdProxy(*nativeObj);
    }

    internal static unsafe void WriteDocumentRef(ref DocumentProxy managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        Module1.ConvertDocumentToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Takes the proxy by value rather than by ref, as ConvertElementIdValueToNative expects; a
    /// null proxy follows the null policy.
    /// </summary>
    internal static unsafe void WriteElementId(ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_elementid tag)
    {
        Module1.ConvertElementIdValueToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Delegates to CreateAnalyticalLinkProxy, which maps a null pointer to null and otherwise
    /// creates a proxy with the false flag.
    /// </summary>
    internal static unsafe void ReadAnalyticalLink(AnalyticalLink* nativeObj, ref AnalyticalLinkProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        Module1.CreateAnalyticalLinkProxy(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Reads the native bool as a raw byte, so any nonzero value becomes true; a stored 2, for
    /// example, reads as true.
    /// </summary>
    internal static unsafe void ReadBool(bool* nativeObj, ref bool managedObj, _api_proxytype_tag_implicit tag)
    {
        managedObj = *(byte*)nativeObj != 0;
    }

    /// <summary>
    /// The enum tag selects the same 32-bit reinterpretation used by the untagged enum reads.
    /// </summary>
    internal static unsafe void ReadAnalyticalFixityState(AnalyticalFixityState.Enum* nativeObj, ref AnalyticalFixityStateProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (AnalyticalFixityStateProxy)(*(int*)nativeObj);
    }

    internal static unsafe void WriteAnalyticalFixityState(ref AnalyticalFixityStateProxy managedObj, AnalyticalFixityState.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe double* PassThroughDoublePointer(double* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Err* PassThroughErrPointer(Err* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// A plain 8-byte copy; the tag only selects this overload.
    /// </summary>
    internal static unsafe void ReadDouble(double* nativeObj, ref double managedObj, _api_proxytype_tag_implicit tag)
    {
        managedObj = *(double*)nativeObj;
    }

    internal static unsafe void WriteDouble(ref double managedObj, double* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_implicit tag)
    {
        *(double*)nativeObj = managedObj;
    }

    internal static unsafe void ReadStructuralSectionShape(StructuralSectionShape.Enum* nativeObj, ref StructuralSectionShapeProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (StructuralSectionShapeProxy)(*(int*)nativeObj);
    }

    internal static unsafe void WriteCurveRef(ref CurveProxy managedObj, GCurve** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        Module1.ConvertCurveToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ReadAnalyticalMember(AnalyticalMember* nativeObj, ref AnalyticalMemberProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        Module1.CreateAnalyticalMemberProxy(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Stores the managed bool directly, whereas ReadBool normalizes any nonzero byte it reads.
    /// </summary>
    internal static unsafe void WriteBool(ref bool managedObj, bool* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_implicit tag)
    {
        *nativeObj = managedObj;
    }

    internal static unsafe void ReadReleaseType(ReleaseType.Enum* nativeObj, ref ReleaseTypeProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (ReleaseTypeProxy)(*(int*)nativeObj);
    }

    internal static unsafe void WriteReleaseType(ref ReleaseTypeProxy managedObj, ReleaseType.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// Writes a pointer into the ReleaseConditions slot through the converter; the tag marks this
    /// as a reference-class slot.
    /// </summary>
    internal static unsafe void WriteReleaseConditionsRef(ref ReleaseConditionsProxy managedObj, ReleaseConditions** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        Module1.ConvertReleaseConditionsToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// The proxy is passed by value; ConvertXyzToNative sends a null proxy to ApplyNullPolicy and
    /// otherwise copies its Value.
    /// </summary>
    internal static unsafe void WriteXyz(XYZProxy managedObj, XYZ* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_xyz tag)
    {
        Module1.ConvertXyzToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void WriteMemberForcesRef(ref MemberForcesProxy managedObj, MemberForces** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        Module1.ConvertMemberForcesToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ReadAnalyticalNodeConnectionStatus(AnalyticalNodeConnectionStatus.Enum* nativeObj, ref AnalyticalNodeConnectionStatusProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (AnalyticalNodeConnectionStatusProxy)(*(int*)nativeObj);
    }

    internal static unsafe void WriteElementRef(ref ElementProxy managedObj, Element** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        Module1.ConvertElementToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// The native type is AnalyticalNodeCell even though the proxy is AnalyticalNodeDataProxy;
    /// CreateAnalyticalNodeDataProxy does the mapping.
    /// </summary>
    internal static unsafe void ReadAnalyticalNodeData(AnalyticalNodeCell* nativeObj, ref AnalyticalNodeDataProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        Module1.CreateAnalyticalNodeDataProxy(nativeObj, ref managedObj);
    }

    internal static unsafe void ReadAnalyticalOpening(AnalyticalOpening* nativeObj, ref AnalyticalOpeningProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        Module1.CreateAnalyticalOpeningProxy(nativeObj, ref managedObj);
    }

    internal static unsafe void ReadAnalyticalPanel(AnalyticalPanel* nativeObj, ref AnalyticalPanelProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        Module1.CreateAnalyticalPanelProxy(nativeObj, ref managedObj);
    }

    /// <summary>
    /// An empty owner handle gives null without reaching the converter; otherwise
    /// ConvertCurveLoopFromNative receives the handle itself, not the pointer inside it.
    /// </summary>
    internal static unsafe void ReadCurveLoopOwner(CurveLoopHandle* nativeObj, ref CurveLoopProxy managedObj, _api_proxytype_tag_owner tag)
    {
        if (*(long*)nativeObj == 0L)
        {
            managedObj = null;
        }
        else
        {
            Module1.ConvertCurveLoopFromNative(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// A direct 32-bit copy; the tag is unused.
    /// </summary>
    internal static unsafe void ReadInt(int* nativeObj, ref int managedObj, _api_proxytype_tag_implicit tag)
    {
        managedObj = *nativeObj;
    }

    internal static unsafe void WriteAreaLoadType(ref AreaLoadTypeProxy managedObj, AreaLoadType** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        Module1.ConvertAreaLoadTypeToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ReadAreaLoad(AreaLoad* nativeObj, ref AreaLoadProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        Module1.CreateAreaLoadProxy(nativeObj, ref managedObj);
    }

    internal static unsafe void WriteInt(ref int managedObj, int* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_implicit tag)
    {
        *nativeObj = managedObj;
    }

    internal static unsafe void ReadBoundaryConditionsPreset(BoundaryConditionsPreset.Enum* nativeObj, ref BoundaryConditionsPresetProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (BoundaryConditionsPresetProxy)(*(int*)nativeObj);
    }

    internal static unsafe void WriteBoundaryConditionsPreset(ref BoundaryConditionsPresetProxy managedObj, BoundaryConditionsPreset.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// Converts a reference proxy into a native Pick pointer slot through
    /// ConvertReferenceToNativePick.
    /// </summary>
    internal static unsafe void WriteReferencePick(ref ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        Module1.ConvertReferenceToNativePick(managedObj, nativeObj, convParam);
    }

    internal static unsafe void WriteTranslationRotationValue(ref TranslationRotationValueProxy managedObj, TranslationRotationValue.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// Same body as the untagged ReadBoundaryConditions; the refclass tag only lets callers select
    /// this overload.
    /// </summary>
    internal static unsafe void ReadBoundaryConditions(BoundaryConditions* nativeObj, ref BoundaryConditionsProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        Module1.ConvertBoundaryConditionsFromNative(nativeObj, ref managedObj);
    }

    internal static unsafe void WriteBoundaryConditionsTypeValue(ref BoundaryConditionsTypeProxy managedObj, BoundaryConditionsType.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void ReadBoundaryConditionsTypeValue(BoundaryConditionsType.Enum* nativeObj, ref BoundaryConditionsTypeProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (BoundaryConditionsTypeProxy)(*(int*)nativeObj);
    }

    internal static unsafe void ReadBoundaryConditionsOrientToValue(BoundaryConditionsOrientTo.Enum* nativeObj, ref BoundaryConditionsOrientToProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = (BoundaryConditionsOrientToProxy)(*(int*)nativeObj);
    }

    internal static unsafe void WriteBoundaryConditionsOrientToValue(ref BoundaryConditionsOrientToProxy managedObj, BoundaryConditionsOrientTo.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// Same body as ReadTransform: a zero word gives null, and otherwise the handle is emptied as
    /// the TransformProxy receives the Trf.
    /// </summary>
    internal static unsafe void ReadTransformOwner(TransformHandle* nativeObj, ref TransformProxy managedObj, _api_proxytype_tag_owner tag)
    {
        if (*(long*)nativeObj == 0L)
        {
            managedObj = null;
        }
        else
        {
            Module1.ConvertTransformFromNative(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Same body as ReadCurve, selected by the owner tag.
    /// </summary>
    internal static unsafe void ReadCurveOwner(CurveHandle* nativeObj, ref CurveProxy managedObj, _api_proxytype_tag_owner tag)
    {
        if (*(long*)nativeObj == 0L)
        {
            managedObj = null;
        }
        else
        {
            Module1.ConvertCurveFromNative(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Same as the untagged ReadMemberForcesServiceData: a null pointer gives null, and otherwise
    /// the pointer is wrapped with false.
    /// </summary>
    internal static unsafe void ReadMemberForcesServiceData(MemberForcesServiceData* nativeObj, ref MemberForcesServiceDataProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        if (nativeObj == null)
        {
            managedObj = null;
        }
        else
        {
            managedObj = new MemberForcesServiceDataProxy(nativeObj, false);
        }
    }

    /// <summary>
    /// Takes the string by value rather than by ref; the null policy and copying happen in
    /// ConvertStringToNative.
    /// </summary>
    internal static unsafe void WriteStringAstring(string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_astring tag)
    {
        Module1.ConvertStringToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// C# char and ushort are both 16 bits, so the four argument pointers are only reinterpreted,
    /// not converted; fmt is passed through as a char pointer.
    /// </summary>
    internal static unsafe void WriteFormattedString(AString* h, char* fmt, char* n, char* o, char* p, char* r)
    {
        Module1.FormatAString(h, fmt, (ushort*)n, (ushort*)o, (ushort*)p, (ushort*)r);
    }

    internal static unsafe void WriteGuidValue(ref Guid managedObj, GUIDvalue* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_guidvalue tag)
    {
        Module1.ConvertGuidToNative(ref managedObj, nativeObj, convParam);
    }

    internal static unsafe void WriteExternalServiceIdGuid(ref ExternalServiceIdProxy managedObj, ExternalServiceId* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_guid tag)
    {
        Module1.ConvertExternalServiceIdToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void WriteMemberForcesServiceDataRef(ref MemberForcesServiceDataProxy managedObj, MemberForcesServiceData** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        Module1.ConvertMemberForcesServiceDataToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void WriteLineLoadTypeRef(ref LineLoadTypeProxy managedObj, LineLoadType** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        Module1.ConvertLineLoadTypeToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ReadLineLoad(LineLoad* nativeObj, ref LineLoadProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        Module1.ConvertLineLoadFromNative(nativeObj, ref managedObj);
    }

    internal static unsafe void ReadLoadCase(LoadCase* nativeObj, ref LoadCaseProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        Module1.ConvertLoadCaseFromNative(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Same copy as ReadString: characters up to the first NUL go into an independent managed
    /// string.
    /// </summary>
    internal static unsafe void ReadStringAstring(AString* nativeObj, ref string managedObj, _api_proxytype_tag_astring tag)
    {
        managedObj = new string((char*)Module1.GetAStringChars(nativeObj));
    }

    /// <summary>
    /// The null policy of the to-native converters, for a slot of the given size: with no conversion
    /// parameter the slot is left untouched, with AllowNull it is zeroed, and otherwise an
    /// argument-null exception naming convParam.ArgName is thrown.
    /// </summary>
    internal static unsafe void ApplyNullPolicy(void* nativeObj, int size, ManagedProxyToNativeParameter convParam, [CallerFilePath] string file = "", [CallerLineNumber] int line = 0, [CallerMemberName] string function = "")
    {
        // The compiler fills file, line and function at each call site, so the exception
        // identifies the converter that met the null, such as ConvertXyzToNative, rather than this
        // helper.
        if (convParam is null)
        {
            return;
        }
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
            // Clears exactly size bytes. For a pointer-sized handle slot this leaves the zero word
            // that the Take and Free helpers read as empty.
            new Span<byte>(nativeObj, size).Clear();
            return;
        }
        // Reached when convParam is present but does not allow null; the slot is left as it was.
        throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(file, line, function), convParam.ArgName, convParam.ToString());
    }

    /// <summary>
    /// Points a native vector (three words: first, last, end of storage) at new zeroed storage for
    /// count elements, and returns its first element. The vector's former storage is not freed.
    /// </summary>
    internal static unsafe void* AllocateVector(void* vector, int count, int elementSize)
    {
        // The product is computed in ulong so count times elementSize cannot overflow int
        // arithmetic; for example, 3 elements of 8 bytes give 24.
        ulong bytes = (ulong)count * (ulong)elementSize;
        byte* first = (byte*)Allocate(bytes);
        // Zeroing the storage means every slot starts empty, so an element that a converter leaves
        // untouched still reads as zero rather than leftover memory.
        new Span<byte>(first, (int)bytes).Clear();
        long* words = (long*)vector;
        // The three words are written as first, last and end of storage. With 24 bytes, words[1]
        // and words[2] both point 24 bytes past first, giving a vector whose size equals its
        // capacity.
        words[0] = (long)first;
        words[1] = (long)(first + bytes);
        words[2] = words[1];
        return first;
    }

    // Element references from native belong to the document: a null pointer gives null, else a
    // proxy that does not own the element.
    internal static unsafe void ConvertBoundaryConditionsFromNative(BoundaryConditions* nativeObj, ref BoundaryConditionsProxy managedObj) => managedObj = nativeObj == null ? null : (BoundaryConditionsProxy)BoundaryConditionsProxy_BoundaryConditions_Creator(nativeObj, false);

    /// <summary>
    /// Unlike the element creators, the DocumentProxy constructor takes only the pointer, with no
    /// ownership flag.
    /// </summary>
    internal static unsafe void ConvertDocumentFromNative(ADocument* nativeObj, ref DocumentProxy managedObj) => managedObj = nativeObj == null ? null : new DocumentProxy(nativeObj);

    internal static unsafe void ConvertLineLoadFromNative(LineLoad* nativeObj, ref LineLoadProxy managedObj) => managedObj = nativeObj == null ? null : (LineLoadProxy)LineLoadProxy_LineLoad_Creator(nativeObj, false);

    internal static unsafe void ConvertLoadCaseFromNative(LoadCase* nativeObj, ref LoadCaseProxy managedObj) => managedObj = nativeObj == null ? null : (LoadCaseProxy)LoadCaseProxy_LoadCase_Creator(nativeObj, false);

    internal static unsafe void ConvertLoadCombinationFromNative(LoadCombination* nativeObj, ref LoadCombinationProxy managedObj) => managedObj = nativeObj == null ? null : (LoadCombinationProxy)LoadCombinationProxy_LoadCombination_Creator(nativeObj, false);

    internal static unsafe void ConvertLoadNatureFromNative(LoadNatureElem* nativeObj, ref LoadNatureProxy managedObj) => managedObj = nativeObj == null ? null : (LoadNatureProxy)LoadNatureProxy_LoadNatureElem_Creator(nativeObj, false);

    internal static unsafe void ConvertLoadUsageFromNative(LoadUsageElem* nativeObj, ref LoadUsageProxy managedObj) => managedObj = nativeObj == null ? null : (LoadUsageProxy)LoadUsageProxy_LoadUsageElem_Creator(nativeObj, false);

    internal static unsafe void ConvertPointLoadFromNative(PointLoad* nativeObj, ref PointLoadProxy managedObj) => managedObj = nativeObj == null ? null : (PointLoadProxy)PointLoadProxy_PointLoad_Creator(nativeObj, false);

    internal static unsafe void CreateAnalyticalLinkProxy(AnalyticalLink* nativeObj, ref AnalyticalLinkProxy managedObj) => managedObj = nativeObj == null ? null : (AnalyticalLinkProxy)AnalyticalLinkProxy_AnalyticalLink_Creator(nativeObj, false);

    internal static unsafe void CreateAnalyticalMemberProxy(AnalyticalMember* nativeObj, ref AnalyticalMemberProxy managedObj) => managedObj = nativeObj == null ? null : (AnalyticalMemberProxy)AnalyticalMemberProxy_AnalyticalMember_Creator(nativeObj, false);

    internal static unsafe void CreateAnalyticalNodeDataProxy(AnalyticalNodeCell* nativeObj, ref AnalyticalNodeDataProxy managedObj) => managedObj = nativeObj == null ? null : (AnalyticalNodeDataProxy)AnalyticalNodeDataProxy_AnalyticalNodeCell_Creator(nativeObj, false);

    internal static unsafe void CreateAnalyticalOpeningProxy(AnalyticalOpening* nativeObj, ref AnalyticalOpeningProxy managedObj) => managedObj = nativeObj == null ? null : (AnalyticalOpeningProxy)AnalyticalOpeningProxy_AnalyticalOpening_Creator(nativeObj, false);

    internal static unsafe void CreateAnalyticalPanelProxy(AnalyticalPanel* nativeObj, ref AnalyticalPanelProxy managedObj) => managedObj = nativeObj == null ? null : (AnalyticalPanelProxy)AnalyticalPanelProxy_AnalyticalPanel_Creator(nativeObj, false);

    internal static unsafe void CreateAreaLoadProxy(AreaLoad* nativeObj, ref AreaLoadProxy managedObj) => managedObj = nativeObj == null ? null : (AreaLoadProxy)AreaLoadProxy_AreaLoad_Creator(nativeObj, false);

    /// <summary>
    /// As ConvertMemberForcesToManaged does, the handle is cleared and the new proxy owns the curve.
    /// </summary>
    internal static unsafe void ConvertCurveFromNative(CurveHandle* nativeObj, ref CurveProxy managedObj)
    {
        // ReadCurve has already turned an empty handle into null, so the null branch here matters
        // only to callers that come directly; either way the handle ends up zero.
        GCurve* native = TakeGCurve(nativeObj);
        managedObj = native == null ? null : new CurveProxy(native);
    }

    /// <summary>
    /// Mirrors ConvertCurveFromNative: TakeTrf empties the handle, and a non-null Trf goes into a
    /// new TransformProxy.
    /// </summary>
    internal static unsafe void ConvertTransformFromNative(TransformHandle* nativeObj, ref TransformProxy managedObj)
    {
        Trf* native = TakeTrf(nativeObj);
        managedObj = native == null ? null : new TransformProxy(native);
    }

    /// <summary>
    /// Also used for each element of WriteElementIdArray. A null entry there follows the array's
    /// convParam: with AllowNull it is zeroed, with no convParam it stays at the zero
    /// AllocateVector gave it, and otherwise the exception comes after the earlier elements have
    /// already been written.
    /// </summary>
    internal static unsafe void ConvertElementIdValueToNative(ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is null)
        {
            ApplyNullPolicy(nativeObj, sizeof(ElementId), convParam);
            return;
        }
        *nativeObj = managedObj.Value;
    }

    /// <summary>
    /// A non-null proxy has its XYZ value copied whole into the slot; a null one follows the null
    /// policy over sizeof(XYZ) bytes.
    /// </summary>
    internal static unsafe void ConvertXyzToNative(XYZProxy managedObj, XYZ* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is null)
        {
            ApplyNullPolicy(nativeObj, sizeof(XYZ), convParam);
            return;
        }
        *nativeObj = managedObj.Value;
    }

    /// <summary>
    /// Writes the 16 bytes of the GUID, in the native GUID layout that System.Guid shares.
    /// </summary>
    internal static unsafe void ConvertGuidToNative(ref Guid managedObj, GUIDvalue* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(Guid*)nativeObj = managedObj;
    }

    /// <summary>
    /// A null proxy follows the null policy over the whole ExternalServiceId; otherwise the Guid is
    /// written into its first 16 bytes.
    /// </summary>
    internal static unsafe void ConvertExternalServiceIdToNative(ExternalServiceIdProxy managedObj, ExternalServiceId* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is null)
        {
            ApplyNullPolicy(nativeObj, sizeof(ExternalServiceId), convParam);
            return;
        }
        *(Guid*)nativeObj = managedObj.Guid;
    }

    /// <summary>
    /// A null string follows the null policy over the AString's size; otherwise InitializeAString
    /// fills the native string from the managed characters.
    /// </summary>
    internal static unsafe void ConvertStringToNative(string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is null)
        {
            ApplyNullPolicy(nativeObj, sizeof(AString), convParam);
            return;
        }
        InitializeAString(nativeObj, managedObj);
    }

    /// <summary>
    /// The end iterator is built from the vector's second word, the same "last" word AllocateVector
    /// writes. An empty native vector has begin equal to end and yields an empty list, not null.
    /// </summary>
    internal static unsafe void ReadElementIdArray(ElementIdArrayHandle* nativeObj, ref IList<ElementIdProxy> managedObj, _api_proxytype_tag_arr tag)
    {
        List<ElementIdProxy> list = new List<ElementIdProxy>();
        AwhIterator it;
        AwhIterator end;
        ElementIdIteratorBegin(nativeObj, &it);
        ElementIdIteratorAssign(&end, *(ElementId**)((long*)nativeObj + 1));
        for (; !AwhIteratorEquals(&it, &end); AwhIteratorAdvance(&it))
        {
            // Each ElementId is copied into its own proxy, so the returned list does not depend on
            // the native array afterwards.
            list.Add(new ElementIdProxy(*AwhIteratorDereference(&it)));
        }
        managedObj = list;
    }

    /// <summary>
    /// The list's Count sets the vector size; each element then goes through
    /// ConvertElementIdValueToNative, which writes into the zeroed storage.
    /// </summary>
    internal static unsafe void WriteElementIdArray(ref IList<ElementIdProxy> managedObj, ElementIdArrayHandle* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_arr tag)
    {
        if (managedObj is null)
        {
            ApplyNullPolicy(nativeObj, sizeof(ElementIdArrayHandle), convParam);
            return;
        }
        // Whatever storage the handle referred to before is replaced by the new allocation.
        ElementId* first = (ElementId*)AllocateVector(nativeObj, managedObj.Count, sizeof(ElementId));
        for (int i = 0; i < managedObj.Count; i++)
        {
            ConvertElementIdValueToNative(managedObj[i], first + i, convParam);
        }
    }

    /// <summary>
    /// Reads an owner array: each proxy takes its load component and the slot is cleared.
    /// </summary>
    internal static unsafe void ReadLoadComponentArray(LoadComponentArrayHandle* nativeObj, ref IList<LoadComponentProxy> managedObj, _api_proxytype_tag_ownerarr tag)
    {
        // The list is built from begin to the vector's second word; an empty vector returns an
        // empty list.
        List<LoadComponentProxy> list = new List<LoadComponentProxy>();
        AwiIterator it;
        AwiIterator end;
        ComponentVectorIteratorBegin((NativeHandleSeal*)nativeObj, &it);
        AwiIteratorAssign(&end, *(LoadComponentHandle**)((long*)nativeObj + 1));
        for (; !AwiIteratorEquals(&it, &end); AwiIteratorAdvance(&it))
        {
            LoadComponentProxy proxy = null;
            // Each proxy starts as null and is filled by ConvertLoadComponentFromNative, which
            // receives the address of the component's handle in the vector.
            ConvertLoadComponentFromNative(AwiIteratorDereference(&it), ref proxy);
            list.Add(proxy);
        }
        managedObj = list;
    }

    /// <summary>
    /// Stores the proxies' load components; the proxies keep ownership.
    /// </summary>
    internal static unsafe void WriteLoadComponentArray(ref IList<LoadComponentProxy> managedObj, LoadComponentOwnerHandle* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_ownerarrref tag)
    {
        if (managedObj is null)
        {
            ApplyNullPolicy(nativeObj, sizeof(LoadComponentOwnerHandle), convParam);
            return;
        }
        // Each slot is one 8-byte pointer, so three components get 24 zeroed bytes before any is
        // converted.
        AllocateVector(nativeObj, managedObj.Count, 8);
        for (int i = 0; i < managedObj.Count; i++)
        {
            // ComponentVectorElementAt gives the address of slot i, and the converter writes that
            // component's pointer into it.
            ConvertLoadComponentToNative(managedObj[i], (LoadComponent**)ComponentVectorElementAt((NativeHandleSeal*)nativeObj, i), convParam);
        }
    }
}
