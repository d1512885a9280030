/*
 * Static helpers that act for native object operations and work on raw pointers to native memory.
 * They cover string and allocator routines, handle and pointer moves, COM string, variant and
 * critical-section wrappers, error-code conversion, exception error codes and teardown, and
 * conversion between managed proxies and native pointers. The string helpers come in pairs: the
 * capacity allocators add one element for a terminator, and the matching deallocators recompute
 * the same byte count, while every wide allocation path checks its count before doubling it to
 * bytes. Ownership moves follow one pattern: read the pointer, zero the source, then store or
 * return it, so afterwards the source no longer holds it. Many copy-assign, destroy and reset
 * methods touch no memory and only hand back their target, and DiscardOrFree decides whether a
 * native object is freed now or handed to a hospice.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.DB.Structure;

internal partial class Module1
{
    /// <summary>
    /// The first 8 bytes of the target are zeroed before ConstructStringData runs, so construction
    /// starts from a null pointer field rather than whatever the memory held. The same pointer is
    /// returned so the call can be used like a constructor expression.
    /// </summary>
    internal static unsafe AString* InitializeAString(AString* self, string pString)
    {
        *(long*)self = 0;
        ConstructStringData((ATL.StringData*)self, pString);
        return self;
    }

    /// <summary>
    /// Nothing is cached here; each call asks AfxGetStringManager again and returns whatever
    /// manager it reports.
    /// </summary>
    internal static unsafe ATL.IAtlStringMgr* GetStringManager()
    {
        return AfxGetStringManager();
    }

    /// <summary>
    /// Releases through delete, so it is the counterpart of AllocateMemory and AllocateBytes, which
    /// both use new directly.
    /// </summary>
    internal static unsafe void FreeMemory(void* p)
    {
        delete(p);
    }

    /// <summary>
    /// The size goes straight to new with no zero check and no large-block path, unlike Allocate
    /// further down.
    /// </summary>
    internal static unsafe void* AllocateMemory(ulong nSize)
    {
        return @new(nSize);
    }

    /// <summary>
    /// Placement form: no memory is obtained, the size is ignored and the given address comes back
    /// unchanged, so the caller must already own storage of at least that size there.
    /// </summary>
    internal static unsafe void* AllocateAt(ulong _Size, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// Same as AllocateAt; the tag only selects this overload and the size is ignored.
    /// </summary>
    internal static unsafe void* AllocateAtTagged(ulong size, void* _Where, __clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Turns a Win32 error code into an HRESULT. For example, x = 5 is positive, so its low 16 bits
    /// are kept and OR-ed with the failure-and-facility prefix, giving 0x80070005, which is
    /// -2147024891 as an int.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        uint num;
        // Zero and any value whose top bit is set (negative as int) pass through unchanged, so
        // success stays 0 and an already formed HRESULT is not wrapped a second time.
        if ((int)x <= 0)
        {
            num = x;
        }
        else
        {
            num = ((x & 65535U) | 2147942400U);
        }
        return (int)num;
    }

    /// <summary>
    /// One specific HRESULT is routed to AfxThrowMemoryException. hr is not tested for success, so
    /// every other value, including 0, is passed to AfxThrowOleException.
    /// </summary>
    internal static void ThrowOnFailure(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    /// <summary>
    /// Always reports false; no input is consulted.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNotSupported()
    {
        return false;
    }

    /// <summary>
    /// Leaves the section's memory untouched; setup is done by InitializeCriticalSectionChecked and
    /// teardown by DestroyCriticalSection.
    /// </summary>
    internal static unsafe void ResetCriticalSection(ATL.CComCriticalSection* self)
    {
    }

    /// <summary>
    /// Returns 0 when InitializeCriticalSectionEx succeeds, with spin count 0 and no flags. On
    /// failure it returns the last Win32 error converted by the same formula as HRESULT_FROM_WIN32,
    /// written out inline.
    /// </summary>
    internal static unsafe int InitializeCriticalSectionChecked(ATL.CComCriticalSection* self)
    {
        uint num;
        int result = 0;
        if (InitializeCriticalSectionEx((_RTL_CRITICAL_SECTION*)self, 0U, 0U) == 0)
        {
            // The error must be read immediately after the failed call, before any other API call
            // can replace the thread's last-error value.
            num = GetLastError();
            uint num2;
            if ((int)num <= 0)
            {
                num2 = num;
            }
            else
            {
                num2 = ((num & 65535U) | 2147942400U);
            }
            result = (int)num2;
        }
        return result;
    }

    /// <summary>
    /// DeleteCriticalSection reports nothing, so this always returns 0. It should run once for each
    /// successful initialization, and the section must not be used afterwards.
    /// </summary>
    internal static unsafe int DestroyCriticalSection(ATL.CComCriticalSection* self)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
        return 0;
    }

    /// <summary>
    /// Duplicates the BSTR held in the wrapper's first field. A null BSTR gives null without
    /// allocating; otherwise the caller owns the new string and must free it with SysFreeString.
    /// </summary>
    internal static unsafe char* CopyBstr(ATL.CComBSTR* self)
    {
        char* source = *(char**)self;
        if (source == null)
        {
            return null;
        }
        // Copying by byte length rather than character count keeps embedded nulls and an odd
        // trailing byte exactly as in the source.
        uint bytesLen = SysStringByteLen(source);
        return SysAllocStringByteLen((sbyte*)source, bytesLen);
    }

    /// <summary>
    /// True only when the stored BSTR pointer is null; an allocated zero-length string counts as
    /// not empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBstrEmpty(ATL.CComBSTR* self)
    {
        return *(long*)self == 0;
    }

    /// <summary>
    /// VariantCopy clears the destination before copying into it, and its HRESULT is returned
    /// unchanged for the caller to check.
    /// </summary>
    internal static unsafe int CopyVariant(ATL.CComVariant* self, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)self, pSrc);
    }

    /// <summary>
    /// Stores the manager pointer in the nil string data's first field, so every string built on
    /// that nil data reports this manager.
    /// </summary>
    internal static unsafe void SetStringManager(ATL.CNilStringData* self, ATL.IAtlStringMgr* pMgr)
    {
        *(ATL.IAtlStringMgr**)self = pMgr;
    }

    /// <summary>
    /// The span is a single 8-byte value, so assignment copies those 8 bytes and returns the target
    /// for chaining.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CFileTimeSpan* AssignTimeSpan(ATL.CFileTimeSpan* self, ATL.CFileTimeSpan* span)
    {
        *(long*)self = *(long*)span;
        return self;
    }

    /// <summary>
    /// Performs no initialization and always reports 0.
    /// </summary>
    internal static int _AfxInitManaged()
    {
        return 0;
    }

    /// <summary>
    /// Copies no state from dcSrc; the target is returned as it was.
    /// </summary>
    [SpecialName]
    internal static unsafe CDumpContext* AssignDumpContext(CDumpContext* self, CDumpContext* dcSrc)
    {
        return self;
    }

    /// <summary>
    /// Moves a handle: the source is read, then zeroed, then the value is stored in target, so
    /// afterwards only target holds it. A self-move (target == source) keeps the handle, because
    /// the value is read before the zeroing and written back afterwards. Any handle already in
    /// target is overwritten without this method releasing it.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CHandle* MoveHandle(ATL.CHandle* target, ATL.CHandle* source)
    {
        void* result = *(void**)source;
        *(long*)source = 0;
        *(void**)target = result;
        return target;
    }

    /// <summary>
    /// Overwrites the stored handle; a previous handle is not released here.
    /// </summary>
    internal static unsafe void SetHandle(ATL.CHandle* self, void* handle)
    {
        *(void**)self = handle;
    }

    /// <summary>
    /// The caller takes ownership of the returned handle, and the object is left holding zero, so a
    /// later release through the object will not see it.
    /// </summary>
    internal static unsafe void* DetachHandle(ATL.CHandle* self)
    {
        void* result = *(void**)self;
        *(long*)self = 0;
        return result;
    }

    /// <summary>
    /// Identity accessor: the object itself is returned, with no state read or changed.
    /// </summary>
    internal static unsafe ATL.CAtlReleaseManagedClassFactories* GetReleaseClassFactories(ATL.CAtlReleaseManagedClassFactories* self)
    {
        return self;
    }

    /// <summary>
    /// Registers ReleaseClassFactories with _atexit_m, so the release runs when the module's exit
    /// handlers run rather than at this call.
    /// </summary>
    internal static unsafe void RegisterExitHandler()
    {
        _atexit_m((delegate*<void>)(&ReleaseClassFactories));
    }

    /// <summary>
    /// A plain pointer reinterpretation with no offset adjustment, which relies on the interface
    /// part sitting at the start of the manager object.
    /// </summary>
    internal static unsafe ATL.IAtlStringMgr* AsStringManager(ATL.CAtlStringMgr* self)
    {
        return (ATL.IAtlStringMgr*)self;
    }

    /// <summary>
    /// EnsureStringManager is called on every construction; the initializer keeps no state of its
    /// own and is returned unchanged.
    /// </summary>
    internal static unsafe ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* InitializeStaticInitializer(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* self)
    {
        EnsureStringManager();
        return self;
    }

    internal static unsafe void* GetInitializerPointer(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* self)
    {
        return self;
    }

    /// <summary>
    /// The same EnsureStringManager call as the initializer, for use where no initializer object
    /// exists.
    /// </summary>
    internal static unsafe void InitializeStringManagerStatics()
    {
        EnsureStringManager();
    }

    /// <summary>
    /// Hands the exception_ptr's storage to __ExceptionPtrDestroy, which releases whatever
    /// exception it refers to.
    /// </summary>
    internal static unsafe void DestroyExceptionPtr(std.exception_ptr* self)
    {
        __ExceptionPtrDestroy((void*)self);
    }

    /// <summary>
    /// Copies nothing from other; the target is returned unchanged.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeValueOps* CopyAssignNativeValueOps(NativeValueOps* self, NativeValueOps* other)
    {
        return self;
    }

    /// <summary>
    /// Unlike Allocate, this goes straight to new: a zero size is not turned into null and large
    /// sizes do not take the aligned path, so its memory belongs with FreeMemory.
    /// </summary>
    internal static unsafe void* AllocateBytes(ulong _Bytes)
    {
        return @new(_Bytes);
    }

    /// <summary>
    /// The container base carries no proxy, so destroying, swapping and allocating its proxy are
    /// all no-ops.
    /// </summary>
    internal static unsafe void DestroyContainerBase(std._Container_base0* self)
    {
    }

    internal static unsafe void SwapContainerProxy(std._Container_base0* self, std._Container_base0* other)
    {
    }

    internal static unsafe void AllocateContainerProxy(std._Container_base0* self, std._Fake_allocator* allocator)
    {
    }

    /// <summary>
    /// Copies only the first 8 bytes of the iterator base from _Right and returns the target.
    /// </summary>
    internal static unsafe std._Iterator_base12* CopyIteratorBase(std._Iterator_base12* self, std._Iterator_base12* _Right)
    {
        *(long*)self = *(long*)_Right;
        return self;
    }

    /// <summary>
    /// The fake proxy records nothing: construction ignores the allocator and container, and
    /// release does nothing.
    /// </summary>
    internal static unsafe std._Fake_proxy_ptr_impl* ConstructFakeProxy(std._Fake_proxy_ptr_impl* self, std._Fake_allocator* allocator, std._Container_base0* container)
    {
        return self;
    }

    internal static unsafe void ReleaseFakeProxy(std._Fake_proxy_ptr_impl* self)
    {
    }

    /// <summary>
    /// Performs no validation; any _Order value is accepted.
    /// </summary>
    internal static void _Check_memory_order(uint _Order)
    {
    }

    /// <summary>
    /// Shares the other token's stop state and takes a reference on it, so both tokens keep the
    /// state alive. The state previously held by self is replaced without being released here.
    /// </summary>
    [SpecialName]
    internal static unsafe std.stop_token* CopyAssignStopToken(std.stop_token* self, std.stop_token* _Other)
    {
        std._Stop_state* state = *(std._Stop_state**)_Other;
        *(std._Stop_state**)self = state;
        // A token without a state copies as null and needs no reference taken.
        if (state != null)
        {
            // A relaxed increment is enough, because the other token already holds a reference, so
            // the state cannot be freed during the increment.
            IncrementReferenceCount((std.RefCountedState*)state, 1U, std.memory_order.memory_order_relaxed);
        }
        return self;
    }

    /// <summary>
    /// Returns a pointer to the larger value, not a copy. On a tie _Left wins: with *_Left = 5 and
    /// *_Right = 5 the result is _Left.
    /// </summary>
    internal static unsafe ulong* MaxOfUlong(ulong* _Left, ulong* _Right)
    {
        ulong* result;
        if (*_Left >= *_Right)
        {
            result = _Left;
        }
        else
        {
            result = _Right;
        }
        return result;
    }

    /// <summary>
    /// The target's count is set to zero no matter what other holds, so an assigned object keeps an
    /// independent count instead of taking over the source's references.
    /// </summary>
    [SpecialName]
    internal static unsafe ReferenceCount* CopyAssignReferenceCount(ReferenceCount* self, ReferenceCount* other)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Same rule as the plain reference count: the target's count becomes zero and other is not
    /// read.
    /// </summary>
    [SpecialName]
    internal static unsafe PrivateReferenceCount* CopyAssignPrivateReferenceCount(PrivateReferenceCount* self, PrivateReferenceCount* other)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Sets the count to zero and returns the same object for chaining.
    /// </summary>
    internal static unsafe ReferenceCount* ResetReferenceCount(ReferenceCount* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// The thread-safe count follows the same rule: assignment zeroes the target and copies
    /// nothing.
    /// </summary>
    [SpecialName]
    internal static unsafe ThreadSafeReferenceCount* CopyAssignThreadSafeReferenceCount(ThreadSafeReferenceCount* self, ThreadSafeReferenceCount* other)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Clears the held proxy pointer; any previous proxy is not released here.
    /// </summary>
    internal static unsafe ReferenceableClass.ProxyHolder* ResetProxyHolder(ReferenceableClass.ProxyHolder* self)
    {
        *(long*)self = 0;
        return self;
    }

    /// <summary>
    /// Stores ptr as the proxy's first field; the tag only selects this overload.
    /// </summary>
    internal static unsafe void InitializeProxyObject(ProxyObject* self, ProxyConstructTag tag, ReferenceableClass* ptr)
    {
        *(ReferenceableClass**)self = ptr;
    }

    /// <summary>
    /// Resetting a field location changes nothing.
    /// </summary>
    internal static unsafe void ResetFieldLocation(FieldLocation* self)
    {
    }

    /// <summary>
    /// Every location is reported valid, whatever it contains.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFieldLocationValid(FieldLocation* self)
    {
        return true;
    }

    /// <summary>
    /// No location is ever reported empty, consistent with the valid check above.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFieldLocationEmpty(FieldLocation* self)
    {
        return false;
    }

    /// <summary>
    /// Each Get...ErrorCode returns a fixed code chosen by the exception type alone, never by the
    /// instance. This type, the central model exception and the corrupted-model exception all share
    /// the general server code.
    /// </summary>
    internal static unsafe Err GetRevitServerErrorCode(RevitServerNativeException* self)
    {
        return Err.Err_Revit_Server_GeneralException;
    }

    /// <summary>
    /// Each Dispose...Exception method tears down only the common ApplicationException part, by
    /// casting the pointer and calling DestroyApplicationException.
    /// </summary>
    internal static unsafe void DisposeRevitServerException(RevitServerNativeException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe Err GetRevitServerCommunicationErrorCode(RevitServerCommunicationNativeException* self)
    {
        return Err.Err_Revit_Server_CommunicationGeneralException;
    }

    internal static unsafe void DisposeRevitServerCommunicationException(RevitServerCommunicationNativeException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe void DisposeRevitServerInternalException(RevitServerInternalNativeException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe Err GetRevitServerLowDiskSpaceErrorCode(RevitServerLowDiskSpaceNativeException* self)
    {
        return Err.Err_Revit_Server_LowDiskSpaceException;
    }

    internal static unsafe void DisposeRevitServerLowDiskSpaceException(RevitServerLowDiskSpaceNativeException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe Err GetRevitServerUnauthorizedErrorCode(RevitServerUnauthorizedNativeException* self)
    {
        return Err.Err_Revit_Server_Unauthorized;
    }

    internal static unsafe void DisposeRevitServerUnauthorizedException(RevitServerUnauthorizedNativeException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe Err GetRevitServerUnauthenticatedErrorCode(RevitServerUnauthenticatedUserNativeException* self)
    {
        return Err.Err_Revit_Server_UnauthenticatedUser;
    }

    internal static unsafe void DisposeRevitServerUnauthenticatedException(RevitServerUnauthenticatedUserNativeException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe Err GetCollaborationNotAvailableErrorCode(RevitServerCollaborationNotAvailableNativeException* self)
    {
        return Err.Err_Revit_Server_CollaborationNotAvailable;
    }

    internal static unsafe void DisposeCollaborationNotAvailableException(RevitServerCollaborationNotAvailableNativeException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe Err GetRevitServerModelExistsErrorCode(RevitServerModelAlreadyExistsNativeException* self)
    {
        return Err.Err_Revit_Server_ModelAlreadyExists;
    }

    internal static unsafe void DisposeRevitServerModelExistsException(RevitServerModelAlreadyExistsNativeException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe Err GetModelNameConventionErrorCode(RevitServerModelNameBreaksConventionNativeException* self)
    {
        return Err.Err_Revit_Server_ModelNameBreaksConvention;
    }

    internal static unsafe void DisposeModelNameConventionException(RevitServerModelNameBreaksConventionNativeException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe Err GetCentralModelErrorCode(CentralModelException* self)
    {
        return Err.Err_Revit_Server_GeneralException;
    }

    internal static unsafe void DisposeCentralModelException(CentralModelException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe Err GetServerModelCorruptedErrorCode(ServerModelCorruptedException* self)
    {
        return Err.Err_Revit_Server_GeneralException;
    }

    internal static unsafe void DisposeServerModelCorruptedException(ServerModelCorruptedException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    /// <summary>
    /// Unlike its neighbours, this type maps to a transaction-family code rather than a
    /// server-family code.
    /// </summary>
    internal static unsafe Err GetCentralFileCommunicationErrorCode(CentralFileCommunicationException* self)
    {
        return Err.Err_Revit_Transaction_FileOperationPartiallyCompleted;
    }

    internal static unsafe void DisposeCentralFileCommunicationException(CentralFileCommunicationException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    /// <summary>
    /// Access denied also maps into the transaction family, like the file-communication and
    /// contention types.
    /// </summary>
    internal static unsafe Err GetCentralModelAccessDeniedErrorCode(CentralModelAccessDeniedException* self)
    {
        return Err.Err_Revit_Transaction_CentralFileAccessDenied;
    }

    internal static unsafe void DisposeCentralModelAccessDeniedException(CentralModelAccessDeniedException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe Err GetCentralModelContentionErrorCode(CentralModelContentionException* self)
    {
        return Err.Err_Revit_Transaction_CentralFileContention;
    }

    internal static unsafe void DisposeCentralModelIncompatibleRollbackException(CentralModelIncompatibleRollbackException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe void DisposeCentralModelIncompatibleException(CentralModelIncompatibleException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe void DisposeCentralModelIncompatibleRelinquishException(CentralModelIncompatibleRelinquishException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe void DisposeCentralModelVersionArchivedException(CentralModelVersionArchivedException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe void DisposeVersionArchivedOnCheckoutElementsException(CentralModelVersionArchivedOnCheckoutElementsException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe void DisposeVersionArchivedOnCheckoutWorksetsException(CentralModelVersionArchivedOnCheckoutWorksetsException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe Err GetCheckoutElementsRequestTooLargeErrorCode(CheckoutElementsRequestTooLargeException* self)
    {
        return Err.Err_Revit_Server_CheckoutElementsRequestTooLarge;
    }

    internal static unsafe void DisposeCheckoutElementsRequestTooLargeException(CheckoutElementsRequestTooLargeException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe void DisposeCentralModelIncompatibleSTCWithoutSaveException(CentralModelIncompatibleSTCWithoutSaveException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe Err GetCentralModelIncompatibleOverwrittenErrorCode(CentralModelIncompatibleOverwrittenException* self)
    {
        return Err.Err_Revit_Server_CentralModelIncompatibleOverwritten;
    }

    internal static unsafe void DisposeCentralModelIncompatibleOverwrittenException(CentralModelIncompatibleOverwrittenException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe void DisposeCentralModelIncompatibleMergeException(CentralModelIncompatibleMergeException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe Err GetCentralModelIsOldVersionErrorCode(CentralModelIsOldVersionException* self)
    {
        return Err.Err_Revit_Server_CentralModelIsOldVersion;
    }

    internal static unsafe void DisposeCentralModelIsOldVersionException(CentralModelIsOldVersionException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe Err GetCentralModelMissingErrorCode(CentralModelMissingException* self)
    {
        return Err.Err_Revit_Server_ModelIsMissing;
    }

    internal static unsafe void DisposeCentralModelMissingException(CentralModelMissingException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe void DisposeOutdatedDirectlyOpenedCentralException(OutdatedDirectlyOpenedCentralException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    internal static unsafe Err GetCentralModelHasNewVersionErrorCode(CentralModelHasNewVersionException* self)
    {
        return Err.Err_Revit_Server_ModelHasNewVersion;
    }

    internal static unsafe void DisposeCentralModelHasNewVersionException(CentralModelHasNewVersionException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    /// <summary>
    /// Shares the model-already-exists code with the server model-exists type, so callers cannot
    /// tell the two apart by code alone.
    /// </summary>
    internal static unsafe Err GetCentralModelAlreadyExistsErrorCode(CentralModelAlreadyExistsException* self)
    {
        return Err.Err_Revit_Server_ModelAlreadyExists;
    }

    internal static unsafe void DisposeCentralModelAlreadyExistsException(CentralModelAlreadyExistsException* self)
    {
        DestroyApplicationException((ApplicationException*)self);
    }

    /// <summary>
    /// Copies nothing from other; the target is returned as it was.
    /// </summary>
    [SpecialName]
    internal static unsafe OpaqueValue* CopyAssignOb(OpaqueValue* self, OpaqueValue* other)
    {
        return self;
    }

    /// <summary>
    /// Rounds n up to the next multiple of nAlign, which must be a power of two for the mask to
    /// work. For example, n = 13 and nAlign = 8 give (13 + 7) &amp; ~7 = 20 &amp; ~7 = 16, while n
    /// = 16 stays 16.
    /// </summary>
    internal static int AlignSize(int n, uint nAlign)
    {
        return (n + (int)nAlign - 1) & ~((int)nAlign - 1);
    }

    /// <summary>
    /// Moves the concept pointer out of the holder, which is zeroed, into self, so the holder no
    /// longer owns it. A pointer already in self is overwritten without being deleted here.
    /// </summary>
    internal static unsafe std.ConceptPtr* MoveAssignPointer(std.ConceptPtr* self, std.ConceptPtrHolder* _Right)
    {
        OnDetachedField.OnDetachedFieldConcept* pointer = *(OnDetachedField.OnDetachedFieldConcept**)_Right;
        *(long*)_Right = 0;
        *(OnDetachedField.OnDetachedFieldConcept**)self = pointer;
        return self;
    }

    /// <summary>
    /// nullValue is not read; the holder is simply cleared to zero.
    /// </summary>
    internal static unsafe std.ConceptPtrHolder* ResetNuPointer(std.ConceptPtrHolder* self, void* nullValue)
    {
        *(long*)self = 0;
        return self;
    }

    /// <summary>
    /// Forwards straight to DestroyResourceHolder.
    /// </summary>
    internal static unsafe void DestroyPn(ATL.ResourceHolder* self)
    {
        DestroyResourceHolder(self);
    }

    /// <summary>
    /// Fixed size traits: this one always reports 16 and the next always reports 8, whatever object
    /// is passed.
    /// </summary>
    internal static unsafe ulong GetSixteen(SizeTraits* self)
    {
        return 16UL;
    }

    internal static unsafe ulong GetEight(SizeTraits* self)
    {
        return 8UL;
    }

    /// <summary>
    /// Tests the stored pointer without changing ownership; GetPointer below returns it the same
    /// way.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasPointer(std.ConceptPtr* self)
    {
        return *(long*)self != 0L;
    }

    internal static unsafe OnDetachedField.OnDetachedFieldConcept* GetPointer(std.ConceptPtr* self)
    {
        return *(OnDetachedField.OnDetachedFieldConcept**)self;
    }

    /// <summary>
    /// The string and string-value destructors free nothing. Heap buffers obtained from the
    /// capacity allocators are returned through the matching Deallocate helpers.
    /// </summary>
    internal static unsafe void DestroyWideString(std.WideString* self)
    {
    }

    internal static unsafe void DestroyWideStringValue(std.WideStringValue* self)
    {
    }

    internal static unsafe void DestroyNarrowString(std.NarrowString* self)
    {
    }

    internal static unsafe void DestroyNarrowStringValue(std.NarrowStringValue* self)
    {
    }

    /// <summary>
    /// The test is written as *_Right &gt;= *_Left so that on a tie _Left is returned, matching
    /// MaxOfUlong: with both values 7 the result is _Left.
    /// </summary>
    internal static unsafe ulong* MinOfUlong(ulong* _Left, ulong* _Right)
    {
        ulong* result;
        if (*_Right >= *_Left)
        {
            result = _Left;
        }
        else
        {
            result = _Right;
        }
        return result;
    }

    /// <summary>
    /// Forwarding helpers like this one return their argument unchanged and exist only so call
    /// sites can pass references through.
    /// </summary>
    internal static unsafe std.ConceptDeleter* ForwardDeleter(std.ConceptDeleter* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The deleter argument is ignored and only the pointer is stored in the pair's first 8 bytes,
    /// so the deleter itself adds no stored state.
    /// </summary>
    internal static unsafe std.ConceptDeleterPair* ConstructDeleterPair(std.ConceptDeleterPair* self, std._One_then_variadic_args_t tag, std.ConceptDeleter* _Val1, OnDetachedField.OnDetachedFieldConcept** pointer)
    {
        *(long*)self = *(long*)pointer;
        return self;
    }

    /// <summary>
    /// Builds an empty pair holding a null pointer.
    /// </summary>
    internal static unsafe std.EmptyDeleterPair* ConstructEmptyDeleterPair(std.EmptyDeleterPair* self, std._Zero_then_variadic_args_t tag)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe sbyte* ToNarrowPointer(sbyte* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Reinterprets the counter as its int storage, which requires the counter's value to sit at
    /// offset zero.
    /// </summary>
    internal static unsafe int* GetAtomicAddress(std.AtomicCounter* _Source)
    {
        return (int*)_Source;
    }

    internal static unsafe std.WideAllocator* ForwardWideAllocator(std.WideAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.NarrowAllocator* ForwardNarrowAllocator(std.NarrowAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The deleter base, the empty pair's deleter and the holder's deleter are each reached by
    /// casting the owning object at offset zero, with no stored field involved.
    /// </summary>
    internal static unsafe std.ConceptDeleterBase* GetDeleterBase(std.ConceptDeleterPair* self)
    {
        return (std.ConceptDeleterBase*)self;
    }

    internal static unsafe std.ConceptDeleter* GetEmptyPairDeleter(std.EmptyDeleterPair* self)
    {
        return (std.ConceptDeleter*)self;
    }

    /// <summary>
    /// Releases ownership: the caller receives the pointer and must delete it, and the holder is
    /// left null.
    /// </summary>
    internal static unsafe OnDetachedField.OnDetachedFieldConcept* ReleasePointer(std.ConceptPtrHolder* self)
    {
        OnDetachedField.OnDetachedFieldConcept* pointer = *(OnDetachedField.OnDetachedFieldConcept**)self;
        *(long*)self = 0;
        return pointer;
    }

    internal static unsafe std.ConceptDeleter* GetHolderDeleter(std.ConceptPtrHolder* self)
    {
        return (std.ConceptDeleter*)self;
    }

    internal static unsafe void DestroyWideBuffer(std.WideStringValue._Bxty* self)
    {
    }

    internal static unsafe void DestroyNarrowBuffer(std.NarrowStringValue._Bxty* self)
    {
    }

    /// <summary>
    /// Copies no allocator state and returns the target unchanged.
    /// </summary>
    internal static unsafe std.NarrowAllocator* CopyNarrowAllocator(std.NarrowAllocator* self, std.NarrowAllocator* _Al)
    {
        return self;
    }

    internal static unsafe std.WideAllocator* GetWideAllocator(std.WideStringPair* self)
    {
        return (std.WideAllocator*)self;
    }

    internal static unsafe std.NarrowAllocator* GetNarrowAllocator(std.NarrowStringPair* self)
    {
        return (std.NarrowAllocator*)self;
    }

    internal static unsafe std.NarrowAllocator* GetNarrowAllocatorConst(std.NarrowStringPair* self)
    {
        return (std.NarrowAllocator*)self;
    }

    /// <summary>
    /// The narrow string limit is the signed 64-bit maximum, which is smaller than the narrow
    /// allocator's limit of ulong.MaxValue.
    /// </summary>
    internal static unsafe ulong GetNarrowStringMaxSize(std.NarrowStringPair* self)
    {
        return 9223372036854775807UL;
    }

    [SpecialName]
    internal static unsafe std.NarrowAllocator* AssignNarrowAllocator(std.NarrowAllocator* self, std.NarrowAllocator* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.FirstTag* AssignFirstTag(std.FirstTag* self, std.FirstTag* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.SecondTag* AssignSecondTag(std.SecondTag* self, std.SecondTag* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.ThirdTag* AssignThirdTag(std.ThirdTag* self, std.ThirdTag* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.WideAllocator* AssignWideAllocator(std.WideAllocator* self, std.WideAllocator* other)
    {
        return self;
    }

    internal static unsafe std.ConceptDeleterBase* ConstructDeleterBase(std.ConceptDeleterBase* self, std.ConceptDeleter* deleter)
    {
        return self;
    }

    /// <summary>
    /// Allocates one extra byte for the terminator, then restores the caller's capacity. For
    /// example, a capacity of 15 becomes 16, Allocate(16) is called, and the capacity reads 15
    /// again on return.
    /// </summary>
    internal static unsafe sbyte* AllocateNarrowForCapacity(std.NarrowAllocator* _Al, ulong* _Capacity)
    {
        *_Capacity = *_Capacity + 1UL;
        void* buffer = Allocate(*_Capacity);
        *_Capacity = *_Capacity - 1UL;
        return (sbyte*)buffer;
    }

    /// <summary>
    /// Copies the 8-byte pointer value; no characters are copied.
    /// </summary>
    internal static unsafe void ConstructNarrowPointer(sbyte** _Obj, sbyte** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    internal static unsafe OnDetachedField.OnDetachedFieldConcept** ForwardConceptPointer(OnDetachedField.OnDetachedFieldConcept** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.WideAllocator* ForwardWideAllocatorRef(std.WideAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Adds one element for the terminator and allocates two bytes per element. For example, a
    /// capacity of 15 gives 16 elements, Allocate(32) is called, and the capacity reads 15 again
    /// afterwards.
    /// </summary>
    internal static unsafe char* AllocateWideForCapacity(std.WideAllocator* _Al, ulong* _Capacity)
    {
        *_Capacity = *_Capacity + 1UL;
        ulong count = *_Capacity;
        // Capping the element count at the signed 64-bit maximum keeps count * 2 within ulong, so
        // the doubled byte count cannot wrap.
        if (count > 9223372036854775807UL)
        {
            ThrowStringTooLong();
        }
        void* buffer = Allocate(count * 2UL);
        *_Capacity = *_Capacity - 1UL;
        return (char*)buffer;
    }

    internal static unsafe void ConstructWidePointer(char** _Obj, char** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    internal static unsafe char* ToWidePointer(char* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.NarrowAllocator* ForwardNarrowAllocatorRef(std.NarrowAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Swaps in the new pointer and returns the old one, which the caller now owns. This is a plain
    /// read and write, not an atomic exchange.
    /// </summary>
    internal static unsafe OnDetachedField.OnDetachedFieldConcept* ExchangeConceptPointer(OnDetachedField.OnDetachedFieldConcept** _Val, void** _New_val)
    {
        OnDetachedField.OnDetachedFieldConcept* result = *_Val;
        *(void**)_Val = *_New_val;
        return result;
    }

    internal static long GetMaxLong()
    {
        return 9223372036854775807L;
    }

    internal static unsafe std.WideStringValue* ForwardWideStringValue(std.WideStringValue* _Val)
    {
        return _Val;
    }

    internal static unsafe void CopyWidePointer(char** _Obj, char** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    internal static unsafe std.NarrowStringValue* ForwardNarrowStringValue(std.NarrowStringValue* _Val)
    {
        return _Val;
    }

    internal static unsafe void CopyNarrowPointer(sbyte** _Obj, sbyte** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    internal static unsafe std.WideAllocator* GetWideStringAllocator(std.WideString* self)
    {
        return (std.WideAllocator*)self;
    }

    internal static unsafe void ResetWideBuffer(std.WideStringValue._Bxty* self)
    {
    }

    internal static unsafe void ResetWideStringValue(std.WideStringValue* self)
    {
    }

    internal static unsafe std.WideAllocator* CopyWideAllocator(std.WideAllocator* self, std.WideAllocator* _Al)
    {
        return self;
    }

    internal static unsafe std.NarrowAllocator* GetNarrowStringAllocator(std.NarrowString* self)
    {
        return (std.NarrowAllocator*)self;
    }

    internal static unsafe std.NarrowAllocator* GetNarrowStringAllocatorConst(std.NarrowString* self)
    {
        return (std.NarrowAllocator*)self;
    }

    internal static unsafe void ResetNarrowBuffer(std.NarrowStringValue._Bxty* self)
    {
    }

    internal static unsafe void ResetNarrowStringValue(std.NarrowStringValue* self)
    {
    }

    /// <summary>
    /// Reports ulong.MaxValue, because one narrow element is one byte and the byte count cannot
    /// exceed that.
    /// </summary>
    internal static unsafe ulong GetNarrowAllocatorMaxSize(std.NarrowAllocator* allocator)
    {
        return ulong.MaxValue;
    }

    internal static unsafe std.WideAllocator* GetWideAllocatorConst(std.WideStringPair* self)
    {
        return (std.WideAllocator*)self;
    }

    internal static unsafe void SwapWideStringPair(std.WideStringPair* self, std.WideStringPair* _Right)
    {
    }

    /// <summary>
    /// The wide string limit is one below the wide allocator's limit, leaving room for the
    /// terminator element that the capacity allocator adds.
    /// </summary>
    internal static unsafe ulong GetWideStringMaxSize(std.WideStringPair* self)
    {
        return 9223372036854775806UL;
    }

    /// <summary>
    /// Recomputes the byte size used by AllocateWideForCapacity: capacity 15 gives (15 + 1) * 2 =
    /// 32 bytes, so the release matches the original request.
    /// </summary>
    internal static unsafe void DeallocateWideBuffer(std.WideAllocator* _Al, char* _Old_ptr, ulong _Capacity)
    {
        Deallocate((void*)_Old_ptr, (_Capacity + 1UL) * 2UL);
    }

    internal static unsafe void SwapNarrowStringPair(std.NarrowStringPair* self, std.NarrowStringPair* _Right)
    {
    }

    /// <summary>
    /// Adds the terminator byte back, matching AllocateNarrowForCapacity: capacity 15 releases 16
    /// bytes.
    /// </summary>
    internal static unsafe void DeallocateNarrowBuffer(std.NarrowAllocator* _Al, sbyte* _Old_ptr, ulong _Capacity)
    {
        Deallocate((void*)_Old_ptr, _Capacity + 1UL);
    }

    internal static unsafe void AssignNarrowChar(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Copies one 16-bit code unit; narrow assignment copies a single byte.
    /// </summary>
    internal static unsafe void AssignWideChar(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    internal static unsafe sbyte** ForwardNarrowPointerRef(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Allocates exactly *_Count bytes with no terminator slot; a count of 0 yields null through
    /// Allocate.
    /// </summary>
    internal static unsafe sbyte* AllocateNarrow(std.NarrowAllocator* _Al, ulong* _Count)
    {
        return (sbyte*)Allocate(*_Count);
    }

    internal static unsafe sbyte** MoveNarrowPointer(sbyte** _Val)
    {
        return _Val;
    }

    internal static unsafe sbyte** ForwardNarrowPointer(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes the pointer value into the given slot and returns that slot.
    /// </summary>
    internal static unsafe sbyte** ConstructNarrowPointerAt(sbyte** _Location, sbyte** source)
    {
        *(long*)_Location = *(long*)source;
        return _Location;
    }

    /// <summary>
    /// Same bound as the capacity form, then two bytes per element, with no extra terminator
    /// element added.
    /// </summary>
    internal static unsafe char* AllocateWide(std.WideAllocator* _Al, ulong* _Count)
    {
        ulong count = *_Count;
        if (count > 9223372036854775807UL)
        {
            ThrowStringTooLong();
        }
        return (char*)Allocate(count * 2UL);
    }

    internal static unsafe char** MoveWidePointer(char** _Val)
    {
        return _Val;
    }

    internal static unsafe char** ForwardWidePointerRef(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** ConstructWidePointerAt(char** _Location, char** source)
    {
        *(long*)_Location = *(long*)source;
        return _Location;
    }

    internal static unsafe char** ForwardWidePointer(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** PlaceWidePointer(char** _Location, char** source)
    {
        *(long*)_Location = *(long*)source;
        return _Location;
    }

    internal static unsafe sbyte** PlaceNarrowPointer(sbyte** _Location, sbyte** source)
    {
        *(long*)_Location = *(long*)source;
        return _Location;
    }

    internal static unsafe void DestroyWidePointer(char** _Obj)
    {
    }

    internal static unsafe void DestroyNarrowPointer(sbyte** _Obj)
    {
    }

    internal static unsafe std.WideAllocator* GetWideStringAllocatorConst(std.WideString* self)
    {
        return (std.WideAllocator*)self;
    }

    /// <summary>
    /// The wide allocator's limit matches the count checks in the wide allocators, since larger
    /// counts would overflow when doubled to bytes.
    /// </summary>
    internal static unsafe ulong GetWideAllocatorMaxSize(std.WideAllocator* allocator)
    {
        return 9223372036854775807UL;
    }

    internal static unsafe void AssignNarrowCharTrait(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe void AssignWideCharTrait(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    /// <summary>
    /// Releases _Count * 2 bytes, the same size AllocateWide and AllocateWideCount requested for
    /// that count.
    /// </summary>
    internal static unsafe void DeallocateWide(std.WideAllocator* self, char* _Ptr, ulong _Count)
    {
        Deallocate((void*)_Ptr, _Count * 2UL);
    }

    /// <summary>
    /// Narrow releases use the element count directly as the byte count.
    /// </summary>
    internal static unsafe void DeallocateNarrow(std.NarrowAllocator* self, sbyte* _Ptr, ulong _Count)
    {
        Deallocate((void*)_Ptr, _Count);
    }

    /// <summary>
    /// Central allocator for the string helpers: a zero request returns null without allocating,
    /// and any other size returns memory that the Deallocate helpers later release with the same
    /// byte count.
    /// </summary>
    internal static unsafe void* Allocate(ulong _Bytes)
    {
        if (_Bytes == 0UL)
        {
            return null;
        }
        // Requests of 4096 bytes or more take the aligned large-block path; for example, 4096 goes
        // there, while 4095 goes to new.
        if (_Bytes >= 4096UL)
        {
            return AllocateLargeAligned(_Bytes);
        }
        return @new(_Bytes);
    }

    /// <summary>
    /// Count-based forms of the allocators: the wide form checks and doubles, and the narrow form
    /// passes the count through as bytes.
    /// </summary>
    internal static unsafe char* AllocateWideCount(std.WideAllocator* self, ulong _Count)
    {
        if (_Count > 9223372036854775807UL)
        {
            ThrowStringTooLong();
        }
        return (char*)Allocate(_Count * 2UL);
    }

    internal static unsafe sbyte* AllocateNarrowCount(std.NarrowAllocator* self, ulong _Count)
    {
        return (sbyte*)Allocate(_Count);
    }

    /// <summary>
    /// Applies the same overflow bound as the allocators, then doubles: a count of 10 gives 20
    /// bytes.
    /// </summary>
    internal static ulong GetWideByteCount(ulong _Count)
    {
        if (_Count > 9223372036854775807UL)
        {
            ThrowStringTooLong();
        }
        return _Count * 2UL;
    }

    internal static ulong GetNarrowByteCount(ulong _Count)
    {
        return _Count;
    }

    /// <summary>
    /// Stores the integer type in the object's first field and returns the object for chaining.
    /// </summary>
    internal static unsafe EoaType* AssignEoaType(EoaType* self, int type)
    {
        *(int*)self = type;
        return self;
    }

    /// <summary>
    /// Clears the stored pointer to null; nothing it pointed to is released here.
    /// </summary>
    internal static unsafe NullableNativePointer* ResetNullablePointer(NullableNativePointer* self)
    {
        *(long*)self = 0;
        return self;
    }

    /// <summary>
    /// A null proxy has three outcomes. With no conversion parameter, the output is left untouched.
    /// With AllowNull, null is written. Otherwise an argument-null exception naming
    /// convParam.ArgName is thrown.
    /// </summary>
    internal static unsafe void ConvertDocumentToNative(DocumentProxy managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // convParam is read only when managedObj is null; a non-null proxy always overwrites
        // *nativeObj with its native document pointer.
        if (managedObj is null)
        {
            if (convParam is null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
            {
                *(long*)nativeObj = 0;
                return;
            }
            string text = "APIADocumentProxyTypeConverter::ManagedToNative";
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIADocumentProxyTypeConverter.h", 79, text), convParam.ArgName, convParam.ToString());
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsADocument();
        }
    }

    /// <summary>
    /// Always replaces managedObj with a new proxy built from the id value; any earlier proxy in
    /// the reference is dropped.
    /// </summary>
    internal static unsafe void ConvertElementIdToManaged(ElementId* nativeObj, ref ElementIdProxy managedObj)
    {
        managedObj = new ElementIdProxy(*nativeObj);
    }

    /// <summary>
    /// Creator for the proxy factory: the owned flag is passed through, so the proxy decides later
    /// whether it releases the native link.
    /// </summary>
    internal static unsafe object AnalyticalLinkProxy_AnalyticalLink_Creator(AnalyticalLink* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new AnalyticalLinkProxy(pNativeObj, owned);
    }

    /// <summary>
    /// The box wraps a GC handle reference, so destroying it frees that handle and copying it
    /// duplicates the handle through CopyGcHandleRef.
    /// </summary>
    internal static unsafe void DestroyUnmanagedBox(UnmanagedBox* self)
    {
        FreeGcHandleRef((GcHandleRefBox*)self);
    }

    internal static unsafe UnmanagedBox* CopyAssignUnmanagedBox(UnmanagedBox* self, UnmanagedBox* other)
    {
        CopyGcHandleRef((GcHandleRefBox*)self, (GcHandleRefBox*)other);
        return self;
    }

    internal static unsafe object AnalyticalLinkTypeProxy_AnalyticalLinkType_Creator(AnalyticalLinkType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new AnalyticalLinkTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same three-way null rule as the document converter, but a non-null proxy yields a const
    /// curve pointer.
    /// </summary>
    internal static unsafe void ConvertCurveToNative(CurveProxy managedObj, GCurve** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam is null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
            {
                *(long*)nativeObj = 0;
                return;
            }
            string text = "APIGCurveProxyTypeConverter::ManagedToNative";
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGCurveProxyTypeConverter.h", 99, text), convParam.ArgName, convParam.ToString());
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsConstGCurve();
        }
    }

    /// <summary>
    /// A null native pointer gives a null proxy, and the handle is left as it was.
    /// </summary>
    internal static unsafe void ConvertMemberForcesToManaged(MemberForcesHandle* nativeObj, ref MemberForcesProxy managedObj)
    {
        MemberForces* native = *(MemberForces**)nativeObj;
        if (native == null)
        {
            managedObj = null;
            return;
        }
        *(long*)nativeObj = 0;
        managedObj = new MemberForcesProxy(native);
    }

    /// <summary>
    /// Same three-way null rule as the other ManagedToNative converters, with the same exception
    /// construction.
    /// </summary>
    internal static unsafe void ConvertMemberForcesToNative(MemberForcesProxy managedObj, MemberForces** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam is null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
            {
                *(long*)nativeObj = 0;
                return;
            }
            string text = "APIMemberForcesProxyTypeConverter::ManagedToNative";
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\StructuralAnalysis\\StructuralAnalysisDBAPI\\inc\\APIMemberForcesProxyTypeConverter.h", 82, text), convParam.ArgName, convParam.ToString());
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsMemberForces();
        }
    }

    /// <summary>
    /// Same ownership transfer as member forces: null gives a null proxy, otherwise the handle is
    /// zeroed and its object wrapped.
    /// </summary>
    internal static unsafe void ConvertReleaseConditionsToManaged(ReleaseConditionsHandle* nativeObj, ref ReleaseConditionsProxy managedObj)
    {
        ReleaseConditions* native = *(ReleaseConditions**)nativeObj;
        if (native == null)
        {
            managedObj = null;
            return;
        }
        *(long*)nativeObj = 0;
        managedObj = new ReleaseConditionsProxy(native);
    }

    /// <summary>
    /// The release rule of an owned native object, as LoadComponentProxy applies it. On Dispose it
    /// is freed at once. On the finalizer path it goes to the host's hospice when there is an owner,
    /// and is freed here only when this thread may delete native objects. True means the caller
    /// frees it now.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DiscardOrFree(void* p, [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // On explicit dispose the caller frees p itself, and no hospice is consulted.
        if (disposing)
        {
            return true;
        }
        // On the finalizer path a present hospice owner takes p, and false tells the caller not to
        // free it.
        DiscardedObjectsHospice* owner = GetHospiceOwner();
        if (owner != null)
        {
            DiscardIntoHospice(GetDiscardedObjectsHospice(owner), p);
            return false;
        }
        // With no owner, the result depends only on CanDeleteNativeObjects; when that is false, p
        // is neither freed nor queued by this method.
        return CanDeleteNativeObjects();
    }
}
