/*
 * Declares the native types that the proxies and Module1 calls pass by pointer, so managed code
 * can hold, cast and step through native addresses without knowing their members. For each struct
 * with a StructLayout Size, that Size fixes sizeof, which pointer arithmetic and indexing use:
 * CurveLoop* + 1 moves 40 bytes on, ReleaseConditions* + 1 seven. Proxies such as ElementProxy and
 * CurveLoopProxy keep pointers to these structs, while ElementIdProxy and XYZProxy keep an
 * ElementId or XYZ by value. Static classes holding an empty nested Enum, and the field-less tag
 * structs, carry a type and no data. Err and memory_order number their members from zero in
 * declaration order.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// C++ layout and size placeholders for the native types that the module passes by pointer. The
// sizes are the native ones where the module knows them (a handle, box or iterator is one word, a
// vector three, release conditions seven one-byte flags); the others hold one word. The field only
// gives the struct its storage, and is no wider than the size.
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ADocument
{
    /// <summary>
    /// The single long gives 8 bytes and 8-byte alignment; DocumentProxy only stores an ADocument*
    /// and hands it back, so the managed side here never reads these bytes.
    /// </summary>
    private long nativeData;
}

/// <summary>
/// APIUnmanagedBoxes.UnmanagedBox and the top-level UnmanagedBox further down are two distinct
/// types of equal size, so a pointer to one converts to the other only through an explicit cast.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct APIUnmanagedBoxes
{
    private long nativeData;

    /// <summary>
    /// Nesting only scopes the name: the outer struct's own 8 bytes do not contain an UnmanagedBox,
    /// since it is declared as a type, not as a field.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct UnmanagedBox
    {
        private long nativeData;
    }
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ARuntimeClass
{
    private long nativeData;
}

/// <summary>
/// The example declares an AString local and passes its address to WriteString and then to
/// ReadString, so these 8 bytes are all the stack room that the native string has; the Size has to
/// cover whatever WriteString stores there.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AString
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AlbHandle
{
    private long nativeData;
}

/// <summary>
/// The static class only scopes the nested Enum, so code names it AnalyticalElementSelector.Enum;
/// the same shape repeats for each enum-like type below.
/// </summary>
internal static class AnalyticalElementSelector
{
    /// <summary>
    /// With no named members and an int base, values reach this Enum only by cast; converting to
    /// AnalyticalElementSelectorProxy and back keeps the number, so 3 stays 3 on either side.
    /// </summary>
    internal enum Enum
    {
    }
}

internal static class AnalyticalFixityState
{
    /// <summary>
    /// C# does not range-check enums, so any int, such as -1, is a legal
    /// AnalyticalFixityState.Enum, and default(AnalyticalFixityState.Enum) is 0.
    /// </summary>
    internal enum Enum
    {
    }
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AnalyticalLink
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AnalyticalLinkType
{
    private long nativeData;
}

/// <summary>
/// AnalyticalElementProxy takes an Element*, not a pointer to AnalyticalMember or any other
/// analytical struct here, so handing one of these to it needs an explicit pointer cast.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AnalyticalMember
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AnalyticalNodeCell
{
    private long nativeData;
}

internal static class AnalyticalNodeConnectionStatus
{
    /// <summary>
    /// Like the other nested Enums, this one gains no meaning from added members unless the Proxy
    /// enum beside it is given the same numbers.
    /// </summary>
    internal enum Enum
    {
    }
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AnalyticalOpening
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AnalyticalPanel
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AnalyticalSurfaceBase
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AosHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AouHandle
{
    private long nativeData;
}

/// <summary>
/// This struct shares its name with System.ApplicationException but is an 8-byte value type with no
/// relation to it; write System.ApplicationException where the .NET class is meant.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ApplicationException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AreaLoad
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AreaLoadType
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AtaNode
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AtcNode
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AtdNode
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AtfNode
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AtlHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AtmNode
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AuaHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AubHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AwdIterator
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AweIterator
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AwfHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AwgIterator
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AwhIterator
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AwiIterator
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AwjNode
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AwkNode
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AwmNode
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AwnNode
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AwyAllocator
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AxbAllocator
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AxgAllocator
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AxhHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AxoHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AxpHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AxqNode
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AxsHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AxtHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AyiHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AzcAllocator
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct BacHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct BahNode
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct BaiNode
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct BakNode
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct BalNode
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct BauHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct BavNode
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct BbcNode
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct BbdNode
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct BbpHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct BoundaryConditions
{
    private long nativeData;
}

/// <summary>
/// BoundaryConditionsOrientTo, BoundaryConditionsPreset and BoundaryConditionsType each pair with a
/// Proxy enum of the same empty shape, so values cross between the two sides by number only.
/// </summary>
internal static class BoundaryConditionsOrientTo
{
    internal enum Enum
    {
    }
}

internal static class BoundaryConditionsPreset
{
    internal enum Enum
    {
    }
}

internal static class BoundaryConditionsType
{
    internal enum Enum
    {
    }
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CDumpContext
{
    private long nativeData;
}

/// <summary>
/// The exception-named structs from here to CheckoutElementsRequestTooLargeException are 8-byte
/// value types like the rest; a struct cannot derive from System.Exception, so none of them can be
/// thrown or caught in C#.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralFileCommunicationException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelAccessDeniedException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelAlreadyExistsException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelContentionException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelHasNewVersionException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIncompatibleException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIncompatibleMergeException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIncompatibleOverwrittenException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIncompatibleRelinquishException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIncompatibleRollbackException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIncompatibleSTCWithoutSaveException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIsOldVersionException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelMissingException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelVersionArchivedException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelVersionArchivedOnCheckoutElementsException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelVersionArchivedOnCheckoutWorksetsException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CheckoutElementsRequestTooLargeException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CurveHandle
{
    private long nativeData;
}

/// <summary>
/// Size 40 with one 8-byte field: the layout pads the other 32 bytes, so sizeof(CurveLoop) is 40
/// and CurveLoop* + 1 points 40 bytes on. CurveLoopProxy stores the pointer and frees it through
/// ReleaseCurveLoop with 1U.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct CurveLoop
{
    /// <summary>
    /// The named field covers offsets 0 to 7 only; offsets 8 to 39 exist through Size alone and are
    /// reached only by native code or raw pointer offsets.
    /// </summary>
    private long nativeData;
}

/// <summary>
/// 24 bytes, three words, the same size as the LoadComponentOwnerHandle that the example backs with
/// a long[3].
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CurveLoopArrayHandle
{
    private long nativeData;
}

/// <summary>
/// A CurveLoopHandle is 8 bytes while CurveLoop is 40, so the two pointer types step by different
/// amounts and cannot stand in for each other.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CurveLoopHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CurveLoopOpenFlagSettingAccessor
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DiscardedObjectsHospice
{
    private long nativeData;

    /// <summary>
    /// CriticalBlock is a separate 8-byte type; the hospice struct around it has only its own long
    /// and holds no CriticalBlock.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CriticalBlock
    {
        private long nativeData;
    }
}

/// <summary>
/// 32 bytes, four words; the larger sizes here (24, 32, 40, 56, 184) are all multiples of 8, so in
/// an array each element's long field stays 8-byte aligned.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct DoubleParameterValue
{
    private long nativeData;
}

/// <summary>
/// The handle is 8 bytes against the 32 of DoubleParameterValue, so a DoubleParameterValueHandle* +
/// 1 moves 8 bytes, not 32.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DoubleParameterValueHandle
{
    private long nativeData;
}

/// <summary>
/// ElementProxy keeps an Element* either as its owned pointer or inside its WeakPointerHolder; the
/// example even stores the address 1 in an Element* slot, since only the address is used and these
/// bytes are not read.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct Element
{
    private long nativeData;
}

/// <summary>
/// ElementIdProxy compares ids through ValueType.Equals, which for this struct compares its one
/// long field, so two ids made from the same 8 bytes, such as 42, are equal and hash alike. The
/// example builds one by reading a long as an ElementId.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ElementId
{
    private long nativeData;
}

/// <summary>
/// 24 bytes against the 8 of ElementId, so an ElementIdArrayHandle* cannot be read as an ElementId*
/// without a cast that changes the step size.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ElementIdArrayHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ElementIdPlusIndex
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ElementIdPlusIndexNode
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct EoaType
{
    private long nativeData;
}

/// <summary>
/// 16 bytes, the size of the System.Guid that ExternalServiceIdProxy keeps; GUIDvalue further down
/// has the same size but is a separate type.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct ExternalServiceId
{
    private long nativeData;
}

/// <summary>
/// The largest size here, 184 bytes or 23 words; sizeof(FailureMessage) is 184 even though only the
/// first 8 bytes have a managed field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 184)]
internal struct FailureMessage
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct FailureMessageHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct FieldLocation
{
    private long nativeData;
}

/// <summary>
/// CurveProxy keeps a GCurve* and frees it with the general FreeObject call rather than a
/// GCurve-specific one.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct GCurve
{
    private long nativeData;
}

/// <summary>
/// Same 16 bytes as ExternalServiceId; converting between the two pointer types still needs an
/// explicit cast.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct GUIDvalue
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct GcHandleBox
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct GcHandleRefBox
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct HandleAssignBase
{
    private long nativeData;
}

/// <summary>
/// HandleBase and HandleReleaseBase are 24 bytes while HandleAssignBase above is 8, so the shared
/// prefix says nothing about size.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct HandleBase
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct HandleReleaseBase
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IndexPlusElementId
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IndexPlusElementIdNode
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct Int64Wrapper
{
    private long nativeData;
}

/// <summary>
/// Another 24-byte array handle; IntArrayHandle* + 1 advances 24 bytes.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct IntArrayHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct InvalidExternalObjectException
{
    private long nativeData;
}

/// <summary>
/// This global LargeValue and std.LargeValue further down are different types despite the same name
/// and size; code inside the std namespace finds its own one first.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LargeValue
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LineLoad
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LineLoadType
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LoadBase
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LoadCase
{
    private long nativeData;
}

/// <summary>
/// LoadCaseCategory, LoadCombinationState and LoadCombinationType follow the same pattern: an empty
/// int Enum matched by number with its Proxy enum.
/// </summary>
internal static class LoadCaseCategory
{
    internal enum Enum
    {
    }
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LoadCombination
{
    private long nativeData;
}

internal static class LoadCombinationState
{
    internal enum Enum
    {
    }
}

internal static class LoadCombinationType
{
    internal enum Enum
    {
    }
}

/// <summary>
/// 16 bytes; the example reads a long id at offset 0 and a double factor at offset 8, both inside
/// this size, and LoadComponent* + 1 steps 16 bytes.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct LoadComponent
{
    private long nativeData;
}

/// <summary>
/// 24 bytes against LoadComponentHandle's 8 below, so the array handle and the single handle are
/// not interchangeable.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct LoadComponentArrayHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LoadComponentHandle
{
    private long nativeData;
}

/// <summary>
/// WriteLoadComponents writes into this 24-byte handle; the example backs it with stackalloc
/// long[3] and reads words 0 and 1 as start and end of an array of 8-byte pointers.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct LoadComponentOwnerHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LoadNatureElem
{
    private long nativeData;
}

internal static class LoadOrientTo
{
    internal enum Enum
    {
    }
}

internal static class LoadType
{
    internal enum Enum
    {
    }
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LoadTypeBase
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LoadUsageElem
{
    private long nativeData;
}

/// <summary>
/// 56 bytes, seven words; MemberForcesProxy always owns one and frees it through DeleteMemberForces
/// with 1U.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct MemberForces
{
    private long nativeData;
}

/// <summary>
/// Three words, like the other array handles, against the 56 bytes of one MemberForces.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct MemberForcesArrayHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct MemberForcesHandle
{
    private long nativeData;
}

/// <summary>
/// 40 bytes; MemberForcesServiceDataProxy may or may not own one, and frees it through
/// DeleteMemberForcesServiceData only when it does.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct MemberForcesServiceData
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct MemberForcesServiceHandle
{
    private long nativeData;
}

/// <summary>
/// 24 bytes, the same size as MemberForcesArrayHandle but a separate type.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct MemberForcesVector
{
    private long nativeData;
}

/// <summary>
/// NativeHandleSeal, NativeHandleTicket and NativeValueCarrier are each 24 bytes, while the
/// neighbouring NativeValueOps and NativeWeakHandle are 8.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct NativeHandleSeal
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct NativeHandleTicket
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct NativeValueCarrier
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeValueOps
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeWeakHandle
{
    private long nativeData;
}

/// <summary>
/// 8 bytes, one pointer's width in a 64-bit process, which is what every 8-byte size in this file
/// assumes.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NullableNativePointer
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct OnDetachedField
{
    private long nativeData;

    /// <summary>
    /// The nested OnDetachedFieldConcept is its own 8-byte type, named
    /// OnDetachedField.OnDetachedFieldConcept from outside.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct OnDetachedFieldConcept
    {
        private long nativeData;
    }
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct OpaqueValue
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct OutdatedDirectlyOpenedCentralException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct OwnedObjectHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ParameterValueHandle
{
    private long nativeData;
}

/// <summary>
/// ReferenceProxy stores a Pick* and only returns it; nothing in it frees the pick.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct Pick
{
    private long nativeData;
}

/// <summary>
/// 8 bytes, the count the example passes to Module1.@new before it casts the result to PointLoad*.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct PointLoad
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct PointLoadType
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct PrivateReferenceCount
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ProxyConstructTag
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ProxyLink
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ProxyObject
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ReferenceCount
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ReferenceableClass
{
    private long nativeData;

    /// <summary>
    /// The nested ProxyHolder is referred to as ReferenceableClass.ProxyHolder; its storage is
    /// separate from the outer struct's long.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ProxyHolder
    {
        private long nativeData;
    }
}

/// <summary>
/// Size 7 with a byte field keeps alignment at 1, so sizeof is 7 and ReleaseConditions* + 1 steps 7
/// bytes.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 7)]
internal struct ReleaseConditions
{
    /// <summary>
    /// Only offset 0 has a name; offsets 1 to 6 exist through Size and are reached by pointer, as
    /// the example's bool* does when it reads all seven flags.
    /// </summary>
    private byte nativeData;
}

/// <summary>
/// 24 bytes, three words, whereas one ReleaseConditions is 7; the array handle does not hold the
/// flags inline.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ReleaseConditionsArrayHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ReleaseConditionsHandle
{
    private long nativeData;
}

/// <summary>
/// Empty like the other nested Enums; ReleaseTypeProxy carries the same numbers.
/// </summary>
internal static class ReleaseType
{
    internal enum Enum
    {
    }
}

/// <summary>
/// The RevitServer exception structs down to RevitServerUnauthorizedNativeException are 8 bytes
/// each and, being structs, cannot be thrown.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerCollaborationNotAvailableNativeException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerCommunicationNativeException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerInternalNativeException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerLowDiskSpaceNativeException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerModelAlreadyExistsNativeException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerModelNameBreaksConventionNativeException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerNativeException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerUnauthenticatedUserNativeException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerUnauthorizedNativeException
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ServerModelCorruptedException
{
    private long nativeData;
}

/// <summary>
/// ServiceDataHandle and ServiceDataHandleAlt have the same size but are distinct types, so a
/// pointer to one passes as the other only by explicit cast.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ServiceDataHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ServiceDataHandleAlt
{
    private long nativeData;
}

/// <summary>
/// ServiceLinkHandle and ServiceLinkHandleAlt pair up the same way: same 8 bytes, separate types.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ServiceLinkHandle
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ServiceLinkHandleAlt
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SizeTraits
{
    private long nativeData;
}

/// <summary>
/// 32 bytes, the same as DoubleParameterValue, while its handle below is 8.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct SpecialParameterValue
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SpecialParameterValueHandle
{
    private long nativeData;
}

/// <summary>
/// StructuralSectionShapeProxy lives in the StructuralSections namespace, yet values still cross
/// between the two by number.
/// </summary>
internal static class StructuralSectionShape
{
    internal enum Enum
    {
    }
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ThreadSafeReferenceCount
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct TransformHandle
{
    private long nativeData;
}

/// <summary>
/// The last of the empty nested Enums; TranslationRotationValueProxy matches it by number.
/// </summary>
internal static class TranslationRotationValue
{
    internal enum Enum
    {
    }
}

/// <summary>
/// TransformProxy always owns a Trf* and frees it through DeleteTrf.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct Trf
{
    private long nativeData;
}

/// <summary>
/// The top-level UnmanagedBox, separate from APIUnmanagedBoxes.UnmanagedBox above.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct UnmanagedBox
{
    private long nativeData;
}

/// <summary>
/// 40 bytes, the size of a Windows critical section in a 64-bit process; ATL.CComCriticalSection
/// below has the same size.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct _RTL_CRITICAL_SECTION
{
    private long nativeData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct __clr_placement_new_t
{
    private long nativeData;
}

/// <summary>
/// 24 bytes, the size of a Windows VARIANT in a 64-bit process, which ATL.CComVariant below
/// matches.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct tagVARIANT
{
    private long nativeData;
}

/// <summary>
/// The field-less tag structs have no layout attribute; C# gives an empty struct a size of 1, and
/// they carry no data, only their type.
/// </summary>
internal struct _api_proxytype_tag_arr
{
}

internal struct _api_proxytype_tag_astring
{
}

internal struct _api_proxytype_tag_elementid
{
}

internal struct _api_proxytype_tag_enum
{
}

internal struct _api_proxytype_tag_guid
{
}

internal struct _api_proxytype_tag_guidvalue
{
}

internal struct _api_proxytype_tag_implicit
{
}

internal struct _api_proxytype_tag_owner
{
}

internal struct _api_proxytype_tag_ownerarr
{
}

internal struct _api_proxytype_tag_ownerarrref
{
}

internal struct _api_proxytype_tag_refclass
{
}

internal struct _api_proxytype_tag_set
{
}

internal struct _api_proxytype_tag_xyz
{
}

/// <summary>
/// No member has an explicit value, so each takes its position in the list, counting from 0.
/// </summary>
internal enum Err
{
    /// <summary>
    /// Value 0.
    /// </summary>
    Err_Revit_Server_GeneralException,
    Err_Revit_Server_CommunicationGeneralException,
    Err_Revit_Server_LowDiskSpaceException,
    Err_Revit_Server_Unauthorized,
    Err_Revit_Server_UnauthenticatedUser,
    Err_Revit_Server_CollaborationNotAvailable,
    Err_Revit_Server_ModelAlreadyExists,
    Err_Revit_Server_ModelNameBreaksConvention,
    /// <summary>
    /// Value 8; the two Transaction members at 8 to 10 sit among the Server ones, so numbers do not
    /// group by prefix.
    /// </summary>
    Err_Revit_Transaction_FileOperationPartiallyCompleted,
    Err_Revit_Transaction_CentralFileAccessDenied,
    Err_Revit_Transaction_CentralFileContention,
    /// <summary>
    /// Value 11.
    /// </summary>
    Err_Revit_Server_CheckoutElementsRequestTooLarge,
    Err_Revit_Server_CentralModelIncompatibleOverwritten,
    Err_Revit_Server_CentralModelIsOldVersion,
    Err_Revit_Server_ModelIsMissing,
    /// <summary>
    /// Value 15, the last; inserting a member anywhere above renumbers every member after the
    /// insertion point.
    /// </summary>
    Err_Revit_Server_ModelHasNewVersion
}

namespace std
{
    /// <summary>
    /// These are C# structs in a namespace named std; outside it each needs the std. prefix, and
    /// AtomicCounter here is 8 bytes like the rest.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct AtomicCounter
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ConceptDeleter
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ConceptDeleterBase
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ConceptDeleterPair
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ConceptPtr
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ConceptPtrHolder
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct EmptyDeleterPair
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct FirstTag
    {
        private long nativeData;
    }

    /// <summary>
    /// std.LargeValue, separate from the global LargeValue though of equal size.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LargeValue
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NarrowAllocator
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NarrowString
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NarrowStringPair
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NarrowStringValue
    {
        private long nativeData;

        /// <summary>
        /// NarrowStringValue._Bxty and WideStringValue._Bxty share a name but are different types,
        /// each scoped by its outer struct.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct _Bxty
        {
            private long nativeData;
        }
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct RefCountedState
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct SecondTag
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct StdBufferHandle
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ThirdTag
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct WideAllocator
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct WideString
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct WideStringPair
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct WideStringValue
    {
        private long nativeData;

        /// <summary>
        /// The wide counterpart of the nested _Bxty above, also 8 bytes.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct _Bxty
        {
            private long nativeData;
        }
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct _Container_base0
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct _Fake_allocator
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct _Fake_proxy_ptr_impl
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct _Iterator_base12
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct _One_then_variadic_args_t
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct _Stop_state
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct _Zero_then_variadic_args_t
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct exception_ptr
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct piecewise_construct_t
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct stop_token
    {
        private long nativeData;
    }

    /// <summary>
    /// Only memory_order_relaxed is declared, at value 0, which is the value C++ gives
    /// std::memory_order_relaxed.
    /// </summary>
    internal enum memory_order
    {
        memory_order_relaxed
    }
}

namespace ATL
{
    /// <summary>
    /// The ATL structs are 8 bytes except CComCriticalSection and CComVariant, whose sizes follow
    /// the Windows types they wrap.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CAtlReleaseManagedClassFactories
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CAtlStringMgr
    {
        private long nativeData;
    }

    /// <summary>
    /// 8 bytes, the one BSTR pointer that an ATL CComBSTR holds.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CComBSTR
    {
        private long nativeData;
    }

    /// <summary>
    /// 40 bytes, the critical section that CComCriticalSection holds, matching
    /// _RTL_CRITICAL_SECTION above.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct CComCriticalSection
    {
        private long nativeData;
    }

    /// <summary>
    /// 24 bytes, the same as tagVARIANT, since CComVariant is a VARIANT.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct CComVariant
    {
        private long nativeData;
    }

    /// <summary>
    /// 8 bytes, the single 64-bit span count of an ATL CFileTimeSpan.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CFileTimeSpan
    {
        private long nativeData;
    }

    /// <summary>
    /// 8 bytes, the one handle value an ATL CHandle keeps.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CHandle
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CNilStringData
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IAtlStringMgr
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ResourceHolder
    {
        private long nativeData;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct StringData
    {
        private long nativeData;
    }
}

namespace ATL.ATLImplementationDetails
{
    /// <summary>
    /// The nested namespace only adds a qualifier; the struct is 8 bytes like its neighbours.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CAtlStringMgrStaticInitializer
    {
        private long nativeData;
    }
}

namespace XYZUtils
{
    /// <summary>
    /// XYZProxy keeps an XYZ as its property value, so constructing a proxy copies all 24 bytes,
    /// and later changes to the source struct do not reach it.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct XYZ
    {
        private long nativeData;
    }
}

namespace crs_impl
{
    /// <summary>
    /// The crs_impl namespace holds only this 8-byte handle.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ElementIdSetHandle
    {
        private long nativeData;
    }
}

namespace d
{
    /// <summary>
    /// The struct is referred to as d.IMemberForcesServerBridgeCreatorConstructor from outside its
    /// namespace; it is 8 bytes.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IMemberForcesServerBridgeCreatorConstructor
    {
        private long nativeData;
    }
}
