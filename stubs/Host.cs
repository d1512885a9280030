// Stand-in for the host's objects that the module creates, destroys and links to: load components
// and release conditions, destructors that clear an object's bytes, the discarded-objects hospice,
// weak proxy links, reference counts, and the registry of member forces server creators.
using System;
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;

internal partial class Module1
{
    private static readonly Dictionary<IntPtr, List<IntPtr>> s_proxyLinks = new Dictionary<IntPtr, List<IntPtr>>();

    private static readonly List<Func<IntPtr, object>> s_memberForcesServerCreators = new List<Func<IntPtr, object>>();

    /// <summary>
    /// The host's hospice owner, set and cleared by the host; null until then. The stand-in's owner
    /// holds its hospice at its start.
    /// </summary>
    internal static unsafe DiscardedObjectsHospice* HospiceOwner;

    /// <summary>
    /// The objects that were discarded into a hospice, in order.
    /// </summary>
    internal static readonly List<IntPtr> DiscardedObjects = new List<IntPtr>();

    /// <summary>
    /// Set by the host on each of its threads that may delete native objects; the finalizer thread
    /// never may.
    /// </summary>
    [ThreadStatic]
    internal static bool MayDeleteNativeObjects;

    internal static unsafe LoadComponent* CreateLoadComponent(ElementIdProxy loadCaseOrCombinationId, double factor)
    {
        LoadComponent* component = (LoadComponent*)@new(16UL);
        *(ElementId*)component = loadCaseOrCombinationId.Value;
        *(double*)((byte*)component + 8) = factor;
        return component;
    }

    internal static unsafe ReleaseConditions* gea(bool start)
    {
        return gea(start, false, false, false, false, false, false);
    }

    /// <summary>
    /// Release conditions are seven flags, one byte each: start, then fx, fy, fz, mx, my, mz.
    /// </summary>
    internal static unsafe ReleaseConditions* gea(bool start, bool fx, bool fy, bool fz, bool mx, bool my, bool mz)
    {
        bool* flags = (bool*)@new(7UL);
        flags[0] = start;
        flags[1] = fx;
        flags[2] = fy;
        flags[3] = fz;
        flags[4] = mx;
        flags[5] = my;
        flags[6] = mz;
        return (ReleaseConditions*)flags;
    }

    /// <summary>
    /// The stand-in's objects hold no resources, so destroying one clears its bytes.
    /// </summary>
    private static unsafe void Destruct<T>(T* p) where T : unmanaged
    {
        new Span<byte>(p, sizeof(T)).Clear();
    }

    internal static unsafe void DestroyLoadComponent(LoadComponent* p) => Destruct(p);

    internal static unsafe void DestroyReleaseConditions(ReleaseConditions* p) => Destruct(p);

    internal static unsafe void hnx(ReleaseConditions* p) => DestroyReleaseConditions(p);

    internal static unsafe void DestroyMemberForces(MemberForces* p) => Destruct(p);

    internal static unsafe void DestructMemberForcesServiceData(MemberForcesServiceData* p) => Destruct(p);

    internal static unsafe void DestroyCurveLoop(CurveLoop* p) => Destruct(p);

    internal static unsafe void DestroyDoubleParameterValue(DoubleParameterValue* p) => Destruct(p);

    internal static unsafe void DestroySpecialParameterValue(SpecialParameterValue* p) => Destruct(p);

    internal static unsafe void DestroyFailureMessage(FailureMessage* p) => Destruct(p);

    internal static unsafe void DestroyAtaNode(AtaNode* p) => Destruct(p);

    internal static unsafe void DestroyAtdNode(AtdNode* p) => Destruct(p);

    internal static unsafe void DestroyBavNode(BavNode* p) => Destruct(p);

    internal static unsafe void DestroyAxqValue(AxqNode* p) => Destruct(p);

    internal static unsafe void DestroyBauHandle(BauHandle* p) => Destruct(p);

    internal static unsafe void DestroyApplicationException(ApplicationException* p) => Destruct(p);

    internal static unsafe void ReleaseApplicationException(ApplicationException* p) => DestroyApplicationException(p);

    internal static unsafe void DeleteTrf(Trf* p)
    {
        if (p != null)
        {
            delete(p);
        }
    }

    /// <summary>
    /// A std buffer holds one block in its first word; destroying it frees the block.
    /// </summary>
    internal static unsafe void DestroyStdBuffer(std.StdBufferHandle* buffer)
    {
        void* block = *(void**)buffer;
        if (block != null)
        {
            delete(block);
        }
        *(long*)buffer = 0L;
    }

    internal static unsafe void DisposeStdBuffer(std.StdBufferHandle* buffer) => DestroyStdBuffer(buffer);

    /// <summary>
    /// Copies the vector's eight-byte slots into storage of its own.
    /// </summary>
    internal static unsafe void CopyCurveLoopVector(HandleReleaseBase* target, HandleReleaseBase* source)
    {
        long* from = (long*)source;
        ulong count = (ulong)(from[1] - from[0]) / 8UL;
        void* first = AllocateVector(target, (int)count, 8);
        if (count != 0UL)
        {
            CopyEightByteElements(first, (void*)from[0], count, false);
        }
    }

    internal static unsafe void AssignReleaseHandleCore(HandleReleaseBase* target, HandleReleaseBase* source) => CopyCurveLoopVector(target, source);

    /// <summary>
    /// Moves the held pointer: the source ends empty.
    /// </summary>
    internal static unsafe void AssignHandleCore(HandleAssignBase* target, HandleAssignBase* source)
    {
        long value = *(long*)source;
        *(long*)source = 0L;
        *(long*)target = value;
    }

    internal static unsafe bool AxoEquals(AxoHandle* left, AxpHandle* right)
    {
        return *(long*)left == *(long*)right;
    }

    internal static unsafe DiscardedObjectsHospice* GetHospiceOwner() => HospiceOwner;

    internal static unsafe DiscardedObjectsHospice* huk() => GetHospiceOwner();

    internal static unsafe DiscardedObjectsHospice* GetDiscardedObjectsHospice(DiscardedObjectsHospice* owner) => owner;

    internal static unsafe DiscardedObjectsHospice* hlx(DiscardedObjectsHospice* owner) => GetDiscardedObjectsHospice(owner);

    /// <summary>
    /// Queues the object under the hospice's lock, for the host to delete later on its own thread.
    /// </summary>
    internal static unsafe void DiscardIntoHospice(DiscardedObjectsHospice* hospice, void* p)
    {
        DiscardedObjectsHospice.CriticalBlock block;
        EnterCriticalBlock(&block, (_RTL_CRITICAL_SECTION*)hospice);
        try
        {
            DiscardedObjects.Add((IntPtr)p);
        }
        finally
        {
            LeaveCriticalBlock(&block);
        }
    }

    internal static unsafe void gig(DiscardedObjectsHospice* hospice, void* p) => DiscardIntoHospice(hospice, p);

    internal static bool CanDeleteNativeObjects() => MayDeleteNativeObjects;

    internal static bool huj() => CanDeleteNativeObjects();

    /// <summary>
    /// A proxy link is one word that holds its target; the host clears it when it deletes the target.
    /// </summary>
    internal static unsafe void SetProxyLinkTarget(ProxyLink* link, ReferenceableClass* target)
    {
        lock (s_proxyLinks)
        {
            UnregisterProxyLink(link);
            *(ReferenceableClass**)link = target;
            if (target != null)
            {
                if (!s_proxyLinks.TryGetValue((IntPtr)target, out List<IntPtr> links))
                {
                    s_proxyLinks[(IntPtr)target] = links = new List<IntPtr>();
                }
                links.Add((IntPtr)link);
            }
        }
    }

    internal static unsafe ReferenceableClass* GetProxyLinkTarget(ProxyLink* link)
    {
        lock (s_proxyLinks)
        {
            return *(ReferenceableClass**)link;
        }
    }

    internal static unsafe void DestroyProxyLink(ProxyLink* link)
    {
        lock (s_proxyLinks)
        {
            UnregisterProxyLink(link);
            *(long*)link = 0L;
        }
    }

    private static unsafe void UnregisterProxyLink(ProxyLink* link)
    {
        IntPtr target = *(IntPtr*)link;
        if (target != IntPtr.Zero && s_proxyLinks.TryGetValue(target, out List<IntPtr> links))
        {
            links.Remove((IntPtr)link);
        }
    }

    private static unsafe void ClearProxyLinks(void* target)
    {
        lock (s_proxyLinks)
        {
            if (s_proxyLinks.Remove((IntPtr)target, out List<IntPtr> links))
            {
                foreach (IntPtr link in links)
                {
                    *(long*)link = 0L;
                }
            }
        }
    }

    internal static unsafe void gpf(NativeWeakHandle* link, uint flags) => DeleteProxyLinkHandle(link, flags);

    /// <summary>
    /// A referenceable object's count is the int at its start.
    /// </summary>
    internal static unsafe ReferenceableClass* AddReference(ReferenceableClass* p)
    {
        System.Threading.Interlocked.Increment(ref *(int*)p);
        return p;
    }

    internal static unsafe void IncrementReferenceCount(std.RefCountedState* state, uint count, std.memory_order order)
    {
        System.Threading.Interlocked.Add(ref *(int*)state, (int)count);
    }

    internal static void RegisterMemberForcesServerCreator(Func<IntPtr, object> creator)
    {
        lock (s_memberForcesServerCreators)
        {
            s_memberForcesServerCreators.Add(creator);
        }
    }

    /// <summary>
    /// What the host does with a native member forces server: each registered creator wraps it.
    /// </summary>
    internal static unsafe List<object> WrapMemberForcesServer(void* server)
    {
        lock (s_memberForcesServerCreators)
        {
            return s_memberForcesServerCreators.ConvertAll(creator => creator((IntPtr)server));
        }
    }
}
