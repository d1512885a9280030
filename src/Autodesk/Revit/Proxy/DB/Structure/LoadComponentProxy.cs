/*
 * Owns a native LoadComponent through m_pOwnedObject, either wrapping a pointer it is given or
 * creating one from an element id and a factor. Callers reach the pointer through
 * getNativeObjectAsLoadComponent, which throws once the object has been released. Explicit Dispose
 * destroys and deletes the native object at once. The finalizer path instead hands it to a
 * discarded-objects hospice when a hospice owner exists, deletes it when native deletion is
 * allowed, and otherwise leaves it alone.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Structure
{
    internal class LoadComponentProxy : IDisposable
    {
        /// <summary>
        /// Set to null once released; getValidObject and ReleaseUnmanagedResources both test for
        /// null, so a second release does nothing.
        /// </summary>
        protected unsafe LoadComponent* m_pOwnedObject;

        internal unsafe LoadComponentProxy(LoadComponent* @object)
        {
            m_pOwnedObject = @object;
            // A null pointer is rejected with ArgumentNullExceptionProxy naming the parameter
            // "object".
            if (@object == null)
            {
                string text = "object";
                ArgumentNullExceptionProxy ex = new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\StructuralAnalysis\\StructuralAnalysisDBAPI\\gensrc\\APILoadCombinationProxy.cpp", 288, "Autodesk::Revit::Proxy::DB::Structure::LoadComponentProxy::LoadComponentProxy"), text);
                throw ex;
            }
        }

        internal unsafe LoadComponentProxy(ElementIdProxy loadCaseOrCombinationId, double factor)
        {
            m_pOwnedObject = Module1.CreateLoadComponent(loadCaseOrCombinationId, factor);
            // Keeps this proxy reachable until the created pointer has been stored in the field.
            GC.KeepAlive(this);
        }

        ~LoadComponentProxy()
        {
            // Passes false, so ReleaseUnmanagedResources follows its finalization rules instead of
            // deleting directly.
            Dispose(false);
        }

        private void DisposeResources()
        {
            ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }

        private void FinalizeResources()
        {
            ReleaseUnmanagedResources(false);
        }

        internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            LoadComponent* ptr = m_pOwnedObject;
            if (ptr != null)
            {
                if (disposing)
                {
                    LoadComponent* ptr2 = ptr;
                    // The native destroy call runs before the memory is freed by delete.
                    Module1.DestroyLoadComponent(ptr2);
                    Module1.delete((void*)ptr2, 16UL);
                }
                else if (Module1.GetHospiceOwner() != null)
                {
                    // While finalizing with a hospice owner present, the object is placed in that
                    // owner's discarded-objects hospice instead of being destroyed here.
                    DiscardedObjectsHospice* value = Module1.GetDiscardedObjectsHospice(Module1.GetHospiceOwner());
                    LoadComponent* ptr3 = m_pOwnedObject;
                    Module1.DiscardIntoHospice(value, ptr3);
                }
                else if (Module1.CanDeleteNativeObjects())
                {
                    // With no hospice owner, the object is destroyed only if
                    // CanDeleteNativeObjects allows it. Otherwise the native object is left as it
                    // is, but the pointer is still cleared below.
                    LoadComponent* ptr4 = m_pOwnedObject;
                    if (ptr4 != null)
                    {
                        Module1.DestroyLoadComponent(ptr4);
                        Module1.delete((void*)ptr4, 16UL);
                    }
                }
                // Cleared on every branch, so later access throws and a later release is skipped.
                m_pOwnedObject = null;
            }
        }

        protected unsafe LoadComponent* getValidObject()
        {
            LoadComponent* ptr = m_pOwnedObject;
            // Throws InvalidObjectExceptionProxy whenever the pointer is null, for example after
            // disposal.
            if (ptr == null)
            {
                string text = "Cannot access disposed object of type LoadComponent.";
                FunctionIdProxy functionIdProxy = new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\StructuralAnalysis\\StructuralAnalysisDBAPI\\gensrc\\APILoadCombinationProxy.cpp", 419, "Autodesk::Revit::Proxy::DB::Structure::LoadComponentProxy::getValidObject");
                InvalidObjectExceptionProxy ex = new InvalidObjectExceptionProxy(functionIdProxy, text);
                throw ex;
            }
            return ptr;
        }

        internal unsafe LoadComponent* getNativeObjectAsLoadComponent()
        {
            return getValidObject();
        }

        /// <summary>
        /// Calls the release hook directly; only the disposing branch suppresses finalization.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseUnmanagedResources(true);
                GC.SuppressFinalize(this);
            }
            else
            {
                ReleaseUnmanagedResources(false);
            }
        }

        public void Dispose()
        {
            // A repeated Dispose is harmless because the hook returns at once when the pointer is
            // already null.
            Dispose(true);
            GC.SuppressFinalize(this);
            // Keeps the proxy alive until disposal has fully finished.
            GC.KeepAlive(this);
        }
    }
}
