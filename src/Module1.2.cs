/*
 * Converts values between managed proxy objects and native structural-analysis objects in both
 * directions. The ToNative converters write a native pointer or value into a slot the caller
 * supplies, and use the ManagedProxyToNativeParameter to decide what a null proxy means. The
 * FromNative converters and the creator functions wrap native pointers in proxies; some first take
 * the pointer out of its handle, leaving the handle zero. The list and set readers walk native
 * containers and call the single-item converters for each element, and the list writers allocate a
 * native vector and fill it through those same converters. Small helpers zero handle words, move
 * pointers between handles, test handles for null, run deleting destructors, and pair entering and
 * leaving a critical section.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Writes the native pointer behind the proxy into *nativeObj. A null proxy is handled in one
    /// of three ways: with no convParam the slot is left exactly as it was, with AllowNull it is
    /// set to zero, and otherwise an ArgumentNullExceptionProxy is thrown naming convParam.ArgName.
    /// The other ToNative pointer converters below follow the same three-way null handling.
    /// </summary>
    internal static unsafe void ConvertReleaseConditionsToNative(
      Autodesk.Revit.Proxy.DB.Structure.ReleaseConditionsProxy managedObj,
      ReleaseConditions** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      if (managedObj == null)
      {
        // With no parameter object there is no null policy to apply, so the method returns without
        // writing; the caller must not assume the slot was initialised.
        if ((object) convParam == null)
          return;
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
          *((long*) nativeObj) = 0L;
          return;
        }
        string h = "APIReleaseConditionsProxyTypeConverter::ManagedToNative";
        // The FunctionIdProxy records the converter's name and source position, so the error names
        // both the failing converter and the argument.
        throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\StructuralAnalysis\\StructuralAnalysisDBAPI\\inc\\APIReleaseConditionsProxyTypeConverter.h", 82, h), convParam.ArgName, convParam.ToString());
      }
      *((long*) nativeObj) = (long) managedObj.getNativeObjectAsReleaseConditions();
    }

    /// <summary>
    /// Wraps the native member in a new proxy and passes owned through unchanged. The result is
    /// returned as object, so every creator in this file has the same shape apart from the native
    /// pointer type.
    /// </summary>
    internal static unsafe object AnalyticalMemberProxy_AnalyticalMember_Creator(
      AnalyticalMember* pNativeObj,
      [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return (object) new Autodesk.Revit.Proxy.DB.Structure.AnalyticalMemberProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same null handling as ConvertReleaseConditionsToNative. The only differences are the element
    /// type and the accessor used to read the native pointer.
    /// </summary>
    internal static unsafe void ConvertElementToNative(
      Autodesk.Revit.Proxy.DB.ElementProxy managedObj,
      Element** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      if ((object) managedObj == null)
      {
        if ((object) convParam == null)
          return;
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
          *((long*) nativeObj) = 0L;
          return;
        }
        string h = "APIElementProxyTypeConverter::ManagedToNative";
        throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIElementProxyTypeConverter.h", 79, h), convParam.ArgName, convParam.ToString());
      }
      *((long*) nativeObj) = (long) managedObj.getNativeObjectAsElement();
    }

    /// <summary>
    /// Stores the critical-section pointer in the first word of the block before entering it.
    /// LeaveCriticalBlock reads that word back, so each block must be passed to Enter before Leave,
    /// and the word must not be overwritten in between.
    /// </summary>
    internal static unsafe DiscardedObjectsHospice.CriticalBlock* EnterCriticalBlock(
      DiscardedObjectsHospice.CriticalBlock* h,
      _RTL_CRITICAL_SECTION* cs)
    {
      *((long*) h) = (long) cs;
      Module1.EnterCriticalSection(cs);
      return h;
    }

    /// <summary>
    /// Leaves whichever section EnterCriticalBlock stored in h. Calling this on a block that was
    /// never entered would pass whatever happens to be in its first word.
    /// </summary>
    internal static unsafe void LeaveCriticalBlock(DiscardedObjectsHospice.CriticalBlock* h) => Module1.LeaveCriticalSection(*((long*) h));

    internal static unsafe void DoNothing(void* A_0)
    {
    }

    /// <summary>
    /// Reads the wrapper's first 8 bytes as a signed 64-bit value.
    /// </summary>
    internal static unsafe long GetInt64Value(Int64Wrapper* h) => *((long*) h);

    /// <summary>
    /// The proxy type name (NodeData) differs from the native type name (NodeCell), so this creator
    /// maps one native type onto a differently named proxy.
    /// </summary>
    internal static unsafe object AnalyticalNodeDataProxy_AnalyticalNodeCell_Creator(
      AnalyticalNodeCell* pNativeObj,
      [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return (object) new Autodesk.Revit.Proxy.DB.Structure.AnalyticalNodeDataProxy(pNativeObj, owned);
    }

    [SpecialName]
    internal static unsafe CurveLoopOpenFlagSettingAccessor* AssignCurveLoopOpenFlagSetting(
      CurveLoopOpenFlagSettingAccessor* h,
      CurveLoopOpenFlagSettingAccessor* A_0)
    {
      return h;
    }

    /// <summary>
    /// Same three-way null handling as the other pointer converters, applied to curve loops.
    /// WriteCurveLoopList calls it once for each vector slot.
    /// </summary>
    internal static unsafe void ConvertCurveLoopToNative(
      Autodesk.Revit.Proxy.DB.CurveLoopProxy managedObj,
      CurveLoop** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      if ((object) managedObj == null)
      {
        if ((object) convParam == null)
          return;
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
          *((long*) nativeObj) = 0L;
          return;
        }
        string h = "APICurveLoopProxyTypeConverter::ManagedToNative";
        throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APICurveLoopProxyTypeConverter.h", 79, h), convParam.ArgName, convParam.ToString());
      }
      *((long*) nativeObj) = (long) managedObj.getNativeObjectAsCurveLoop();
    }

    /// <summary>
    /// Clears the handle's first word to zero and returns the same pointer, so the call can be used
    /// where an initialised handle pointer is expected. Each Zero*Handle method below does the same
    /// for its own handle type.
    /// </summary>
    internal static unsafe OwnedObjectHandle* ZeroAneHandle(OwnedObjectHandle* h)
    {
      *((long*) h) = 0L;
      return h;
    }

    internal static unsafe CurveLoopHandle* ZeroAncHandle(CurveLoopHandle* h)
    {
      *((long*) h) = 0L;
      return h;
    }

    internal static unsafe object AnalyticalOpeningProxy_AnalyticalOpening_Creator(
      AnalyticalOpening* pNativeObj,
      [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return (object) new Autodesk.Revit.Proxy.DB.Structure.AnalyticalOpeningProxy(pNativeObj, owned);
    }

    internal static unsafe object AnalyticalPanelProxy_AnalyticalPanel_Creator(
      AnalyticalPanel* pNativeObj,
      [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return (object) new Autodesk.Revit.Proxy.DB.Structure.AnalyticalPanelProxy(pNativeObj, owned);
    }

    internal static unsafe object AnalyticalSurfaceBaseProxy_AnalyticalSurfaceBase_Creator(
      AnalyticalSurfaceBase* pNativeObj,
      [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return (object) new Autodesk.Revit.Proxy.DB.Structure.AnalyticalSurfaceBaseProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Area-load-type version of the pointer converter, with the same null rules.
    /// ConvertAreaLoadTypeToNativeRef forwards here.
    /// </summary>
    internal static unsafe void ConvertAreaLoadTypeToNative(
      Autodesk.Revit.Proxy.DB.Structure.AreaLoadTypeProxy managedObj,
      AreaLoadType** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      if ((object) managedObj == null)
      {
        if ((object) convParam == null)
          return;
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
          *((long*) nativeObj) = 0L;
          return;
        }
        string h = "APIAreaLoadTypeProxyTypeConverter::ManagedToNative";
        throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\StructuralAnalysis\\StructuralAnalysisDBAPI\\inc\\APIAreaLoadTypeProxyTypeConverter.h", 79, h), convParam.ArgName, convParam.ToString());
      }
      *((long*) nativeObj) = (long) managedObj.getNativeObjectAsAreaLoadType();
    }

    /// <summary>
    /// Zeroing the first word marks the array handle empty. For the other handle types, IsAncNull
    /// and its siblings test exactly this word.
    /// </summary>
    internal static unsafe CurveLoopArrayHandle* ZeroAngHandle(CurveLoopArrayHandle* h)
    {
      *((long*) h) = 0L;
      return h;
    }

    internal static unsafe HandleBase* ZeroAnbHandle(HandleBase* h)
    {
      *((long*) h) = 0L;
      return h;
    }

    internal static unsafe HandleReleaseBase* ZeroAnhHandle(HandleReleaseBase* h)
    {
      *((long*) h) = 0L;
      return h;
    }

    internal static unsafe NativeValueCarrier* ZeroQbHandle(NativeValueCarrier* h)
    {
      *((long*) h) = 0L;
      return h;
    }

    internal static unsafe object AreaLoadProxy_AreaLoad_Creator(
      AreaLoad* pNativeObj,
      [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return (object) new Autodesk.Revit.Proxy.DB.Structure.AreaLoadProxy(pNativeObj, owned);
    }

    internal static unsafe object AreaLoadTypeProxy_AreaLoadType_Creator(
      AreaLoadType* pNativeObj,
      [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return (object) new Autodesk.Revit.Proxy.DB.Structure.AreaLoadTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Turns a reference proxy into a native Pick pointer through getNativeObjectAsConstPick. The
    /// null rules match the other converters.
    /// </summary>
    internal static unsafe void ConvertReferenceToNativePick(
      Autodesk.Revit.Proxy.DB.ReferenceProxy managedObj,
      Pick** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      if ((object) managedObj == null)
      {
        if ((object) convParam == null)
          return;
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
          *((long*) nativeObj) = 0L;
          return;
        }
        string h = "APIPickProxyTypeConverter::ManagedToNative";
        throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIPickProxyTypeConverter.h", 75, h), convParam.ArgName, convParam.ToString());
      }
      *((long*) nativeObj) = (long) managedObj.getNativeObjectAsConstPick();
    }

    internal static unsafe object BoundaryConditionsProxy_BoundaryConditions_Creator(
      BoundaryConditions* pNativeObj,
      [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return (object) new Autodesk.Revit.Proxy.DB.Structure.BoundaryConditionsProxy(pNativeObj, owned);
    }

    /// <summary>
    /// new string copies the characters, so the managed result does not depend on the native buffer
    /// after this call returns.
    /// </summary>
    internal static unsafe void ReadAStringToManaged(AString* nativeObj, ref string managedObj) => managedObj = new string(Module1.GetAStringChars(nativeObj));

    /// <summary>
    /// A zero pointer gives a null proxy. Otherwise the proxy is built with owned set to false, and
    /// the caller's pointer is not cleared, unlike ConvertLoadComponentFromNative.
    /// </summary>
    internal static unsafe void ConvertMemberForcesServiceDataFromNative(
      MemberForcesServiceData* nativeObj,
      ref Autodesk.Revit.Proxy.DB.Structure.MemberForcesServiceDataProxy managedObj)
    {
      if ((IntPtr) nativeObj == IntPtr.Zero)
        managedObj = (Autodesk.Revit.Proxy.DB.Structure.MemberForcesServiceDataProxy) null;
      else
        managedObj = new Autodesk.Revit.Proxy.DB.Structure.MemberForcesServiceDataProxy(nativeObj, false);
    }

    /// <summary>
    /// Same null handling as the other pointer converters. This one compares managedObj == null
    /// without the object cast, so an overloaded == on the proxy type would take part in the check.
    /// </summary>
    internal static unsafe void ConvertMemberForcesServiceDataToNative(
      Autodesk.Revit.Proxy.DB.Structure.MemberForcesServiceDataProxy managedObj,
      MemberForcesServiceData** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      if (managedObj == null)
      {
        if ((object) convParam == null)
          return;
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
          *((long*) nativeObj) = 0L;
          return;
        }
        string h = "APIMemberForcesServiceDataProxyTypeConverter::ManagedToNative";
        throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\StructuralAnalysis\\StructuralAnalysisDBAPI\\inc\\APIMemberForcesServiceDataProxyTypeConverter.h", 75, h), convParam.ArgName, convParam.ToString());
      }
      *((long*) nativeObj) = (long) managedObj.getNativeObjectAsMemberForcesServiceData();
    }

    /// <summary>
    /// Reinterprets the value pointer as a buffer handle and hands it to DisposeStdBuffer.
    /// </summary>
    internal static unsafe void DisposeStdAni(std.LargeValue* h) => Module1.DisposeStdBuffer((std.StdBufferHandle*) h);

    /// <summary>
    /// Releases the exception through its ApplicationException view, by casting the pointer before
    /// the call.
    /// </summary>
    internal static unsafe void ReleaseInvalidExternalObject(InvalidExternalObjectException* h) => Module1.ReleaseApplicationException((ApplicationException*) h);

    internal static void CreateMemberForcesServerBridge() => Autodesk.Revit.Proxy.DB.Structure.IMemberForcesServerBridgeCreator.create();

    /// <summary>
    /// Runs the same creation step as CreateMemberForcesServerBridge and returns h unchanged.
    /// </summary>
    internal static unsafe d.IMemberForcesServerBridgeCreatorConstructor* InitMemberForcesServerBridge(
      d.IMemberForcesServerBridgeCreatorConstructor* h)
    {
      Autodesk.Revit.Proxy.DB.Structure.IMemberForcesServerBridgeCreator.create();
      return h;
    }

    /// <summary>
    /// Line-load-type version of the pointer converter. The null rules are the same as the others.
    /// </summary>
    internal static unsafe void ConvertLineLoadTypeToNative(
      Autodesk.Revit.Proxy.DB.Structure.LineLoadTypeProxy managedObj,
      LineLoadType** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      if ((object) managedObj == null)
      {
        if ((object) convParam == null)
          return;
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
          *((long*) nativeObj) = 0L;
          return;
        }
        string h = "APILineLoadTypeProxyTypeConverter::ManagedToNative";
        throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\StructuralAnalysis\\StructuralAnalysisDBAPI\\inc\\APILineLoadTypeProxyTypeConverter.h", 79, h), convParam.ArgName, convParam.ToString());
      }
      *((long*) nativeObj) = (long) managedObj.getNativeObjectAsLineLoadType();
    }

    internal static unsafe object LineLoadProxy_LineLoad_Creator(
      LineLoad* pNativeObj,
      [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return (object) new Autodesk.Revit.Proxy.DB.Structure.LineLoadProxy(pNativeObj, owned);
    }

    internal static unsafe object LineLoadTypeProxy_LineLoadType_Creator(
      LineLoadType* pNativeObj,
      [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return (object) new Autodesk.Revit.Proxy.DB.Structure.LineLoadTypeProxy(pNativeObj, owned);
    }

    internal static unsafe object LoadBaseProxy_LoadBase_Creator(
      LoadBase* pNativeObj,
      [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return (object) new Autodesk.Revit.Proxy.DB.Structure.LoadBaseProxy(pNativeObj, owned);
    }

    internal static unsafe object LoadCaseProxy_LoadCase_Creator(
      LoadCase* pNativeObj,
      [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return (object) new Autodesk.Revit.Proxy.DB.Structure.LoadCaseProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Takes ownership out of the handle. The pointer is read first and the handle is zeroed before
    /// the proxy is built, so afterwards only the proxy refers to the component. For example, a
    /// handle holding a non-zero pointer ends at zero with managedObj wrapping that pointer, while
    /// a handle that is already zero gives null and is left as it is.
    /// </summary>
    internal static unsafe void ConvertLoadComponentFromNative(
      LoadComponentHandle* nativeObj,
      ref Autodesk.Revit.Proxy.DB.Structure.LoadComponentProxy managedObj)
    {
      ulong h = (ulong) *((long*) nativeObj);
      if (h == 0UL)
      {
        managedObj = (Autodesk.Revit.Proxy.DB.Structure.LoadComponentProxy) null;
      }
      else
      {
        LoadComponent* pNativeObj = (LoadComponent*) h;
        *((long*) nativeObj) = 0L;
        managedObj = new Autodesk.Revit.Proxy.DB.Structure.LoadComponentProxy(pNativeObj);
      }
    }

    /// <summary>
    /// Writes the proxy's native pointer. Unlike the FromNative direction it does not clear
    /// anything, and the same three-way null handling applies.
    /// </summary>
    internal static unsafe void ConvertLoadComponentToNative(
      Autodesk.Revit.Proxy.DB.Structure.LoadComponentProxy managedObj,
      LoadComponent** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      if (managedObj == null)
      {
        if ((object) convParam == null)
          return;
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
          *((long*) nativeObj) = 0L;
          return;
        }
        string h = "APILoadComponentProxyTypeConverter::ManagedToNative";
        throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\StructuralAnalysis\\StructuralAnalysisDBAPI\\inc\\APILoadComponentProxyTypeConverter.h", 82, h), convParam.ArgName, convParam.ToString());
      }
      *((long*) nativeObj) = (long) managedObj.getNativeObjectAsLoadComponent();
    }

    internal static unsafe ElementIdArrayHandle* ZeroAmbHandle(ElementIdArrayHandle* h)
    {
      *((long*) h) = 0L;
      return h;
    }

    internal static unsafe LoadComponentOwnerHandle* ZeroAnqHandle(LoadComponentOwnerHandle* h)
    {
      *((long*) h) = 0L;
      return h;
    }

    internal static unsafe LoadComponentArrayHandle* ZeroAnpHandle(LoadComponentArrayHandle* h)
    {
      *((long*) h) = 0L;
      return h;
    }

    internal static unsafe NativeHandleSeal* ZeroAnrHandle(NativeHandleSeal* h)
    {
      *((long*) h) = 0L;
      return h;
    }

    /// <summary>
    /// Runs the component's destructor and then frees its memory only when bit 0 of A_0 is set.
    /// With A_0 = 0 only the destructor runs; with A_0 = 1 both steps happen. The pointer is
    /// returned either way.
    /// </summary>
    internal static unsafe void* DeleteLoadComponent(LoadComponent* h, uint A_0)
    {
      Module1.DestroyLoadComponent(h);
      if (((int) A_0 & 1) != 0)
        Module1.delete((void*) h, 16UL);
      return (void*) h;
    }

    internal static unsafe object LoadCombinationProxy_LoadCombination_Creator(
      LoadCombination* pNativeObj,
      [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return (object) new Autodesk.Revit.Proxy.DB.Structure.LoadCombinationProxy(pNativeObj, owned);
    }

    internal static unsafe object LoadNatureProxy_LoadNatureElem_Creator(
      LoadNatureElem* pNativeObj,
      [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return (object) new Autodesk.Revit.Proxy.DB.Structure.LoadNatureProxy(pNativeObj, owned);
    }

    internal static unsafe object LoadTypeBaseProxy_LoadTypeBase_Creator(
      LoadTypeBase* pNativeObj,
      [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return (object) new Autodesk.Revit.Proxy.DB.Structure.LoadTypeBaseProxy(pNativeObj, owned);
    }

    internal static unsafe object LoadUsageProxy_LoadUsageElem_Creator(
      LoadUsageElem* pNativeObj,
      [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return (object) new Autodesk.Revit.Proxy.DB.Structure.LoadUsageProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same pattern as DeleteLoadComponent: always destroy, then free only when A_0 has bit 0 set.
    /// </summary>
    internal static unsafe void* DeleteMemberForces(MemberForces* h, uint A_0)
    {
      Module1.DestroyMemberForces(h);
      if (((int) A_0 & 1) != 0)
        Module1.delete((void*) h, 56UL);
      return (void*) h;
    }

    /// <summary>
    /// Destroys the service data and frees it only when A_0 &amp; 1 is non-zero.
    /// </summary>
    internal static unsafe void* DeleteMemberForcesServiceData(MemberForcesServiceData* h, uint A_0)
    {
      Module1.DestructMemberForcesServiceData(h);
      if (((int) A_0 & 1) != 0)
        Module1.delete((void*) h, 40UL);
      return (void*) h;
    }

    /// <summary>
    /// Point-load-type version of the pointer converter. A null proxy under AllowNull writes zero.
    /// </summary>
    internal static unsafe void ConvertPointLoadTypeToNative(
      Autodesk.Revit.Proxy.DB.Structure.PointLoadTypeProxy managedObj,
      PointLoadType** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      if ((object) managedObj == null)
      {
        if ((object) convParam == null)
          return;
        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
          *((long*) nativeObj) = 0L;
          return;
        }
        string h = "APIPointLoadTypeProxyTypeConverter::ManagedToNative";
        throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\StructuralAnalysis\\StructuralAnalysisDBAPI\\inc\\APIPointLoadTypeProxyTypeConverter.h", 79, h), convParam.ArgName, convParam.ToString());
      }
      *((long*) nativeObj) = (long) managedObj.getNativeObjectAsPointLoadType();
    }

    internal static unsafe object PointLoadProxy_PointLoad_Creator(
      PointLoad* pNativeObj,
      [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return (object) new Autodesk.Revit.Proxy.DB.Structure.PointLoadProxy(pNativeObj, owned);
    }

    internal static unsafe object PointLoadTypeProxy_PointLoadType_Creator(
      PointLoadType* pNativeObj,
      [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return (object) new Autodesk.Revit.Proxy.DB.Structure.PointLoadTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Destroys the release conditions and frees their memory only when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* DeleteReleaseConditions(ReleaseConditions* h, uint A_0)
    {
      Module1.DestroyReleaseConditions(h);
      if (((int) A_0 & 1) != 0)
        Module1.delete((void*) h, 7UL);
      return (void*) h;
    }

    /// <summary>
    /// Dereferences nativeObj and builds the proxy from that ElementId value, so the pointer must
    /// be valid and non-null.
    /// </summary>
    internal static unsafe void ConvertElementIdFromNative(ElementId* nativeObj, ref Autodesk.Revit.Proxy.DB.ElementIdProxy managedObj) => managedObj = new Autodesk.Revit.Proxy.DB.ElementIdProxy(*nativeObj);

    /// <summary>
    /// Passes the caller's variable by value to the Document converter. managedObj is only read and
    /// never reassigned.
    /// </summary>
    internal static unsafe void ConvertDocumentToNative(
      ref Autodesk.Revit.Proxy.DB.DocumentProxy managedObj,
      ADocument** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      Module1.ConvertDocumentToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Forwards to the value-based ElementId writer. The ref variable is left unchanged.
    /// </summary>
    internal static unsafe void ConvertElementIdToNative(
      ref Autodesk.Revit.Proxy.DB.ElementIdProxy managedObj,
      ElementId* nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      Module1.ConvertElementIdValueToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ConvertAnalyticalLinkFromNative(
      AnalyticalLink* nativeObj,
      ref Autodesk.Revit.Proxy.DB.Structure.AnalyticalLinkProxy managedObj)
    {
      Module1.CreateAnalyticalLinkProxy(nativeObj, ref managedObj);
    }

    internal static unsafe void ConvertBoolFromNative(bool* nativeObj, ref bool managedObj) => managedObj = *nativeObj;

    /// <summary>
    /// A plain numeric cast with no range check. A native value with no matching proxy member
    /// passes through with its number unchanged, for example 7 stays 7.
    /// </summary>
    internal static unsafe void ConvertFixityStateFromNative(
      AnalyticalFixityState.Enum* nativeObj,
      ref Autodesk.Revit.Proxy.DB.Structure.AnalyticalFixityStateProxy managedObj)
    {
      managedObj = (Autodesk.Revit.Proxy.DB.Structure.AnalyticalFixityStateProxy)(*nativeObj);
    }

    /// <summary>
    /// The reverse cast also carries the number across as it is. convParam is not used because a
    /// value cannot be null.
    /// </summary>
    internal static unsafe void ConvertFixityStateToNative(
      ref Autodesk.Revit.Proxy.DB.Structure.AnalyticalFixityStateProxy managedObj,
      AnalyticalFixityState.Enum* nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      *nativeObj = (AnalyticalFixityState.Enum) managedObj;
    }

    /// <summary>
    /// Moves the pointer from o into h. o is read, then cleared, then h is written, so afterwards
    /// only h holds the value. Any pointer h held before is overwritten without being released.
    /// </summary>
    internal static unsafe ParameterValueHandle* MoveDoubleParameterValue(ParameterValueHandle* h, DoubleParameterValueHandle* o, void* __unnamed001)
    {
      DoubleParameterValue* value = (DoubleParameterValue*) *((long*) o);
      *((long*) o) = 0L;
      *((long*) h) = (long) value;
      return h;
    }

    /// <summary>
    /// Same move as MoveDoubleParameterValue, for the special-value handle type.
    /// </summary>
    internal static unsafe ParameterValueHandle* MoveSpecialParameterValue(ParameterValueHandle* h, SpecialParameterValueHandle* o, void* __unnamed001)
    {
      SpecialParameterValue* value = (SpecialParameterValue*) *((long*) o);
      *((long*) o) = 0L;
      *((long*) h) = (long) value;
      return h;
    }

    /// <summary>
    /// A handle counts as null when its first 8-byte word is zero. The second parameter is not
    /// read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAmuNull(CurveHandle* x, void* __unnamed001) => *((long*) x) == 0L;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAmvNull(MemberForcesHandle* x, void* __unnamed001) => *((long*) x) == 0L;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAmwNull(ReleaseConditionsHandle* x, void* __unnamed001) => *((long*) x) == 0L;

    /// <summary>
    /// Copies the double directly, because both sides share the same representation.
    /// </summary>
    internal static unsafe void ConvertDoubleFromNative(double* nativeObj, ref double managedObj) => managedObj = *nativeObj;

    internal static unsafe void ConvertDoubleToNative(
      ref double managedObj,
      double* nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      *nativeObj = managedObj;
    }

    /// <summary>
    /// Numeric cast from the native section-shape enum. Unknown values pass through unchanged.
    /// </summary>
    internal static unsafe void ConvertSectionShapeFromNative(
      StructuralSectionShape.Enum* nativeObj,
      ref Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionShapeProxy managedObj)
    {
      managedObj = (Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionShapeProxy)(*nativeObj);
    }

    /// <summary>
    /// Forwards to the by-value curve converter. The ref variable is only read.
    /// </summary>
    internal static unsafe void ConvertCurveToNative(
      ref Autodesk.Revit.Proxy.DB.CurveProxy managedObj,
      GCurve** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      Module1.ConvertCurveToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Delegates to CreateAnalyticalMemberProxy, which fills managedObj.
    /// </summary>
    internal static unsafe void ConvertAnalyticalMemberFromNative(
      AnalyticalMember* nativeObj,
      ref Autodesk.Revit.Proxy.DB.Structure.AnalyticalMemberProxy managedObj)
    {
      Module1.CreateAnalyticalMemberProxy(nativeObj, ref managedObj);
    }

    internal static unsafe void ConvertBoolToNative(
      ref bool managedObj,
      bool* nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      *nativeObj = managedObj;
    }

    /// <summary>
    /// Casts the native release type to the proxy enum by number, without validation.
    /// </summary>
    internal static unsafe void ConvertReleaseTypeFromNative(
      ReleaseType.Enum* nativeObj,
      ref Autodesk.Revit.Proxy.DB.Structure.ReleaseTypeProxy managedObj)
    {
      managedObj = (Autodesk.Revit.Proxy.DB.Structure.ReleaseTypeProxy)(*nativeObj);
    }

    internal static unsafe void ConvertReleaseTypeToNative(
      ref Autodesk.Revit.Proxy.DB.Structure.ReleaseTypeProxy managedObj,
      ReleaseType.Enum* nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      *nativeObj = (ReleaseType.Enum) managedObj;
    }

    /// <summary>
    /// arrayType is passed only so the call selects the owner-array overload of the reader.
    /// </summary>
    internal static unsafe void ConvertReleaseConditionsListFromNative(
      ReleaseConditionsArrayHandle* nativeObj,
      ref IList<Autodesk.Revit.Proxy.DB.Structure.ReleaseConditionsProxy> managedObj)
    {
      _api_proxytype_tag_ownerarr arrayType;
      Module1.ReadReleaseConditionsList(nativeObj, ref managedObj, arrayType);
    }

    /// <summary>
    /// Reads the ref variable and forwards to the pointer converter above, so the null rules are
    /// the same.
    /// </summary>
    internal static unsafe void ConvertReleaseConditionsToNativeRef(
      ref Autodesk.Revit.Proxy.DB.Structure.ReleaseConditionsProxy managedObj,
      ReleaseConditions** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      Module1.ConvertReleaseConditionsToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Builds the managed list through ReadMemberForcesList, which turns each native slot into a
    /// proxy.
    /// </summary>
    internal static unsafe void ConvertMemberForcesListFromNative(
      MemberForcesArrayHandle* nativeObj,
      ref IList<Autodesk.Revit.Proxy.DB.Structure.MemberForcesProxy> managedObj)
    {
      _api_proxytype_tag_ownerarr arrayType;
      Module1.ReadMemberForcesList(nativeObj, ref managedObj, arrayType);
    }

    /// <summary>
    /// Forwards to the XYZ value writer. WriteXYZList calls that same writer once for each element.
    /// </summary>
    internal static unsafe void ConvertXYZToNative(
      ref Autodesk.Revit.Proxy.DB.XYZProxy managedObj,
      XYZUtils.XYZ* nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      Module1.ConvertXyzToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ConvertMemberForcesToNative(
      ref Autodesk.Revit.Proxy.DB.Structure.MemberForcesProxy managedObj,
      MemberForces** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      Module1.ConvertMemberForcesToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Numeric cast of the connection status into its proxy enum.
    /// </summary>
    internal static unsafe void ConvertNodeConnectionStatusFromNative(
      AnalyticalNodeConnectionStatus.Enum* nativeObj,
      ref Autodesk.Revit.Proxy.DB.Structure.AnalyticalNodeConnectionStatusProxy managedObj)
    {
      managedObj = (Autodesk.Revit.Proxy.DB.Structure.AnalyticalNodeConnectionStatusProxy)(*nativeObj);
    }

    internal static unsafe void ConvertElementToNativeRef(
      ref Autodesk.Revit.Proxy.DB.ElementProxy managedObj,
      Element** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      Module1.ConvertElementToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Delegates to CreateAnalyticalNodeDataProxy for a single node cell.
    /// </summary>
    internal static unsafe void ConvertAnalyticalNodeCellFromNative(
      AnalyticalNodeCell* nativeObj,
      ref Autodesk.Revit.Proxy.DB.Structure.AnalyticalNodeDataProxy managedObj)
    {
      Module1.CreateAnalyticalNodeDataProxy(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Returns the argument unchanged.
    /// </summary>
    internal static unsafe HandleBase* PassThroughAnb(HandleBase* _Arg) => _Arg;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAncNull(CurveLoopHandle* x, void* __unnamed001) => *((long*) x) == 0L;

    internal static unsafe void ConvertAnalyticalOpeningFromNative(
      AnalyticalOpening* nativeObj,
      ref Autodesk.Revit.Proxy.DB.Structure.AnalyticalOpeningProxy managedObj)
    {
      Module1.CreateAnalyticalOpeningProxy(nativeObj, ref managedObj);
    }

    internal static unsafe void ConvertAnalyticalPanelFromNative(
      AnalyticalPanel* nativeObj,
      ref Autodesk.Revit.Proxy.DB.Structure.AnalyticalPanelProxy managedObj)
    {
      Module1.CreateAnalyticalPanelProxy(nativeObj, ref managedObj);
    }

    /// <summary>
    /// collectionType is passed only so the call selects the set reader.
    /// </summary>
    internal static unsafe void ConvertElementIdSetFromNative(
      crs_impl.ElementIdSetHandle* nativeObj,
      ref ISet<Autodesk.Revit.Proxy.DB.ElementIdProxy> managedObj)
    {
      _api_proxytype_tag_set collectionType;
      Module1.ReadElementIdSet(nativeObj, ref managedObj, collectionType);
    }

    /// <summary>
    /// A zero first word gives a null proxy without calling CreateCurveLoopProxy. Otherwise
    /// CreateCurveLoopProxy takes the loop out of the handle.
    /// </summary>
    internal static unsafe void ConvertCurveLoopFromNative(
      CurveLoopHandle* nativeObj,
      ref Autodesk.Revit.Proxy.DB.CurveLoopProxy managedObj)
    {
      if (*((long*) nativeObj) == 0L)
        managedObj = (Autodesk.Revit.Proxy.DB.CurveLoopProxy) null;
      else
        Module1.CreateCurveLoopProxy(nativeObj, ref managedObj);
    }

    internal static unsafe void ConvertIntFromNative(int* nativeObj, ref int managedObj) => managedObj = *nativeObj;

    internal static unsafe void ConvertAreaLoadTypeToNativeRef(
      ref Autodesk.Revit.Proxy.DB.Structure.AreaLoadTypeProxy managedObj,
      AreaLoadType** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      Module1.ConvertAreaLoadTypeToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void ConvertAreaLoadFromNative(
      AreaLoad* nativeObj,
      ref Autodesk.Revit.Proxy.DB.Structure.AreaLoadProxy managedObj)
    {
      Module1.CreateAreaLoadProxy(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Hands the list to WriteCurveLoopList, which allocates the native vector and converts each
    /// element.
    /// </summary>
    internal static unsafe void ConvertCurveLoopListToNative(
      ref IList<Autodesk.Revit.Proxy.DB.CurveLoopProxy> managedObj,
      CurveLoopArrayHandle* nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      _api_proxytype_tag_ownerarrref colType;
      Module1.WriteCurveLoopList(ref managedObj, nativeObj, convParam, colType);
    }

    internal static unsafe void ConvertXYZListToNative(
      ref IList<Autodesk.Revit.Proxy.DB.XYZProxy> managedObj,
      NativeValueCarrier* nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      _api_proxytype_tag_arr arrayType;
      Module1.WriteXYZList(ref managedObj, nativeObj, convParam, arrayType);
    }

    /// <summary>
    /// WriteIntList copies the list into a contiguous array first, so any IList implementation can
    /// be used here.
    /// </summary>
    internal static unsafe void ConvertIntListToNative(
      ref IList<int> managedObj,
      IntArrayHandle* nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      _api_proxytype_tag_arr arrayType;
      Module1.WriteIntList(ref managedObj, nativeObj, convParam, arrayType);
    }

    internal static unsafe void ConvertIntToNative(
      ref int managedObj,
      int* nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      *nativeObj = managedObj;
    }

    /// <summary>
    /// The reader treats the handle as an owner array, so each slot is emptied as its curve loop
    /// moves into a proxy.
    /// </summary>
    internal static unsafe void ConvertCurveLoopListFromNative(
      HandleBase* nativeObj,
      ref IList<Autodesk.Revit.Proxy.DB.CurveLoopProxy> managedObj)
    {
      _api_proxytype_tag_ownerarr arrayType;
      Module1.ReadCurveLoopList(nativeObj, ref managedObj, arrayType);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAmmNull(TransformHandle* x, void* __unnamed001) => *((long*) x) == 0L;

    /// <summary>
    /// The preset enum is cast by number in both directions, here and in
    /// ConvertBoundaryPresetToNative.
    /// </summary>
    internal static unsafe void ConvertBoundaryPresetFromNative(
      BoundaryConditionsPreset.Enum* nativeObj,
      ref Autodesk.Revit.Proxy.DB.Structure.BoundaryConditionsPresetProxy managedObj)
    {
      managedObj = (Autodesk.Revit.Proxy.DB.Structure.BoundaryConditionsPresetProxy)(*nativeObj);
    }

    internal static unsafe void ConvertBoundaryPresetToNative(
      ref Autodesk.Revit.Proxy.DB.Structure.BoundaryConditionsPresetProxy managedObj,
      BoundaryConditionsPreset.Enum* nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      *nativeObj = (BoundaryConditionsPreset.Enum) managedObj;
    }

    /// <summary>
    /// Forwards to ConvertReferenceToNativePick with the same convParam, so null references follow
    /// its rules.
    /// </summary>
    internal static unsafe void ConvertReferenceToNativeRef(
      ref Autodesk.Revit.Proxy.DB.ReferenceProxy managedObj,
      Pick** nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      Module1.ConvertReferenceToNativePick(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Only the ToNative direction exists for this enum in this file. It is a plain numeric cast.
    /// </summary>
    internal static unsafe void ConvertTranslationRotationToNative(
      ref Autodesk.Revit.Proxy.DB.Structure.TranslationRotationValueProxy managedObj,
      TranslationRotationValue.Enum* nativeObj,
      ManagedProxyToNativeParameter convParam)
    {
      *nativeObj = (TranslationRotationValue.Enum) managedObj;
    }

    /// <summary>
    /// As ConvertMemberForcesToManaged does, the handle is cleared and the new proxy owns the loop.
    /// </summary>
    internal static unsafe void CreateCurveLoopProxy(
      CurveLoopHandle* nativeObj,
      ref Autodesk.Revit.Proxy.DB.CurveLoopProxy managedObj)
    {
      // After this call the handle no longer holds the loop.
      CurveLoop* native = Module1.TakeCurveLoop(nativeObj);
      // A handle that yields null gives a null proxy, so a caller's list can contain null entries.
      managedObj = native == null ? (Autodesk.Revit.Proxy.DB.CurveLoopProxy) null : new Autodesk.Revit.Proxy.DB.CurveLoopProxy(native);
    }

    /// <summary>
    /// Reads an owner array: each proxy takes its curve loop and the slot is cleared.
    /// </summary>
    internal static unsafe void ReadCurveLoopList(
      HandleBase* nativeObj,
      ref IList<Autodesk.Revit.Proxy.DB.CurveLoopProxy> managedObj,
      _api_proxytype_tag_ownerarr arrayType)
    {
      // A new list is always created, so an empty native vector gives an empty list rather than
      // null.
      List<Autodesk.Revit.Proxy.DB.CurveLoopProxy> list = new List<Autodesk.Revit.Proxy.DB.CurveLoopProxy>();
      AwgIterator it;
      AwgIterator end;
      Module1.CurveLoopVectorIteratorBegin((HandleReleaseBase*) nativeObj, &it);
      // The end iterator is built from the handle's second 8-byte word. The first word is where
      // the begin iterator starts.
      Module1.CurveLoopIteratorAssign(&end, *(CurveLoopHandle**) ((long*) nativeObj + 1));
      for (; !Module1.AwgIteratorEquals(&it, &end); Module1.AwgIteratorAdvance(&it))
      {
        Autodesk.Revit.Proxy.DB.CurveLoopProxy proxy = null;
        // The per-slot converter returns null for a zero slot, and that null is added to the list,
        // so slot positions are kept. For example, slots [p, 0, q] give [proxy(p), null,
        // proxy(q)].
        Module1.ConvertCurveLoopFromNative(Module1.AwgIteratorDereference(&it), ref proxy);
        list.Add(proxy);
      }
      managedObj = list;
    }

    /// <summary>
    /// Stores the proxies' curve loops; the proxies keep ownership.
    /// </summary>
    internal static unsafe void WriteCurveLoopList(
      ref IList<Autodesk.Revit.Proxy.DB.CurveLoopProxy> managedObj,
      CurveLoopArrayHandle* nativeObj,
      ManagedProxyToNativeParameter convParam,
      _api_proxytype_tag_ownerarrref colType)
    {
      // A null list defers to ApplyNullPolicy, which receives the handle size so it can handle the
      // whole handle according to convParam.
      if (managedObj == null)
      {
        Module1.ApplyNullPolicy(nativeObj, sizeof(CurveLoopArrayHandle), convParam);
        return;
      }
      // Each slot is 8 bytes because ConvertCurveLoopToNative writes one 64-bit pointer into it. A
      // list of 3 loops needs 24 bytes.
      Module1.AllocateVector(nativeObj, managedObj.Count, 8);
      for (int i = 0; i < managedObj.Count; i++)
        Module1.ConvertCurveLoopToNative(managedObj[i], (CurveLoop**) Module1.CurveLoopVectorElementAt((HandleReleaseBase*) nativeObj, i), convParam);
    }

    internal static unsafe void WriteXYZList(
      ref IList<Autodesk.Revit.Proxy.DB.XYZProxy> managedObj,
      NativeValueCarrier* nativeObj,
      ManagedProxyToNativeParameter convParam,
      _api_proxytype_tag_arr arrayType)
    {
      if (managedObj == null)
      {
        Module1.ApplyNullPolicy(nativeObj, sizeof(NativeValueCarrier), convParam);
        return;
      }
      // The vector holds XYZ values inline, not pointers, so each element is written at first + i
      // with a stride of sizeof(XYZ).
      XYZUtils.XYZ* first = (XYZUtils.XYZ*) Module1.AllocateVector(nativeObj, managedObj.Count, sizeof(XYZUtils.XYZ));
      for (int i = 0; i < managedObj.Count; i++)
        Module1.ConvertXyzToNative(managedObj[i], first + i, convParam);
    }

    internal static unsafe void WriteIntList(
      ref IList<int> managedObj,
      IntArrayHandle* nativeObj,
      ManagedProxyToNativeParameter convParam,
      _api_proxytype_tag_arr arrayType)
    {
      if (managedObj == null)
      {
        Module1.ApplyNullPolicy(nativeObj, sizeof(IntArrayHandle), convParam);
        return;
      }
      // CopyTo puts the values into one contiguous managed array, so they can be bulk-copied once
      // the array is pinned.
      int[] values = new int[managedObj.Count];
      managedObj.CopyTo(values, 0);
      // Elements are 4 bytes wide. For example, [3, 1, 4] allocates 3 × 4 = 12 bytes.
      void* first = Module1.AllocateVector(nativeObj, values.Length, 4);
      // Pinning keeps the GC from moving values while the native copy reads from it.
      fixed (int* source = values)
        Module1.CopyFourByteElements(first, source, (ulong) values.Length, false);
    }

    /// <summary>
    /// Reads an owner array: each proxy takes its release conditions and the slot is cleared.
    /// </summary>
    internal static unsafe void ReadReleaseConditionsList(
      ReleaseConditionsArrayHandle* nativeObj,
      ref IList<Autodesk.Revit.Proxy.DB.Structure.ReleaseConditionsProxy> managedObj,
      _api_proxytype_tag_ownerarr arrayType)
    {
      // Always returns a list, which is empty when the begin and end iterators match.
      List<Autodesk.Revit.Proxy.DB.Structure.ReleaseConditionsProxy> list = new List<Autodesk.Revit.Proxy.DB.Structure.ReleaseConditionsProxy>();
      AwdIterator it;
      AwdIterator end;
      Module1.ReleaseConditionsIteratorBegin((NativeHandleTicket*) nativeObj, &it);
      // As in ReadCurveLoopList, the end position comes from the handle's second word.
      Module1.ReleaseConditionsIteratorAssign(&end, *(ReleaseConditionsHandle**) ((long*) nativeObj + 1));
      for (; !Module1.AwdIteratorEquals(&it, &end); Module1.AwdIteratorAdvance(&it))
      {
        Autodesk.Revit.Proxy.DB.Structure.ReleaseConditionsProxy proxy = null;
        // ConvertReleaseConditionsToManaged receives the slot from the iterator and wraps it into
        // proxy.
        Module1.ConvertReleaseConditionsToManaged(Module1.AwdIteratorDereference(&it), ref proxy);
        list.Add(proxy);
      }
      managedObj = list;
    }

    /// <summary>
    /// Reads an owner array: each proxy takes its member forces and the slot is cleared.
    /// </summary>
    internal static unsafe void ReadMemberForcesList(
      MemberForcesArrayHandle* nativeObj,
      ref IList<Autodesk.Revit.Proxy.DB.Structure.MemberForcesProxy> managedObj,
      _api_proxytype_tag_ownerarr arrayType)
    {
      // Same walk as ReadReleaseConditionsList, but over member forces.
      List<Autodesk.Revit.Proxy.DB.Structure.MemberForcesProxy> list = new List<Autodesk.Revit.Proxy.DB.Structure.MemberForcesProxy>();
      AweIterator it;
      AweIterator end;
      Module1.MemberForcesIteratorBegin((MemberForcesVector*) nativeObj, &it);
      Module1.MemberForcesIteratorAssign(&end, *(MemberForcesHandle**) ((long*) nativeObj + 1));
      for (; !Module1.AweIteratorEquals(&it, &end); Module1.AweIteratorAdvance(&it))
      {
        Autodesk.Revit.Proxy.DB.Structure.MemberForcesProxy proxy = null;
        // Each dereferenced slot is handed to ConvertMemberForcesToManaged, and the resulting
        // proxy, or null, is appended.
        Module1.ConvertMemberForcesToManaged(Module1.AweIteratorDereference(&it), ref proxy);
        list.Add(proxy);
      }
      managedObj = list;
    }

    /// <summary>
    /// Reads a native ordered set in order. Its first word is the tree's head node, whose parent is
    /// the root; every node holds left, parent and right at 0, 8 and 16, an is-head byte at 25, and
    /// its ElementId at 32, where AlbValueOffset reads it.
    /// </summary>
    internal static unsafe void ReadElementIdSet(
      crs_impl.ElementIdSetHandle* nativeObj,
      ref ISet<Autodesk.Revit.Proxy.DB.ElementIdProxy> managedObj,
      _api_proxytype_tag_set collectionType)
    {
      // A HashSet does not keep the in-order sequence of the walk. Entries whose ElementIdProxy
      // values compare equal are stored once.
      HashSet<Autodesk.Revit.Proxy.DB.ElementIdProxy> set = new HashSet<Autodesk.Revit.Proxy.DB.ElementIdProxy>();
      long head = *(long*) nativeObj;
      // A zero head word means there is no tree at all, so an empty set is returned.
      if (head != 0L)
        Module1.ReadElementIdSubtree(*(long*) (head + 8L), set);
      managedObj = set;
    }

    /// <summary>
    /// Recursive in-order walk: left subtree, then this node's id, then the right subtree. The
    /// recursion depth grows with the tree's height.
    /// </summary>
    private static unsafe void ReadElementIdSubtree(long node, HashSet<Autodesk.Revit.Proxy.DB.ElementIdProxy> set)
    {
      // A node with the is-head byte set ends the branch. If the root word points at a
      // head-flagged node, nothing is added.
      if (*(byte*) (node + 25L) != (byte) 0)
        return;
      Module1.ReadElementIdSubtree(*(long*) node, set);
      // AlbValueOffset receives the address of the local node variable and returns a pointer to
      // the ElementId stored in that node, which is copied into a new proxy.
      set.Add(new Autodesk.Revit.Proxy.DB.ElementIdProxy(*Module1.AlbValueOffset((AlbHandle*) &node)));
      // The right child pointer is read from offset 16 of the node.
      Module1.ReadElementIdSubtree(*(long*) (node + 16L), set);
    }
}
