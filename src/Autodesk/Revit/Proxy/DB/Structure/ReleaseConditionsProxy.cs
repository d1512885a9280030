/*
 * Owns a native release-conditions object from construction to disposal: it is either given a
 * non-null pointer or built through Module1.gea from a start flag, optionally with six further
 * flags. Reads go through getValidObject, which throws once the pointer is cleared.
 * ReleaseUnmanagedResources frees the object one way on explicit disposal and another way on the
 * finalizer path. There is no weak link, so validity depends only on whether release has run.
 */
using System;
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.Structural;
using Autodesk.Revit.DB.ExtensibleStorage;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Proxy.Exceptions;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure
{
internal class ReleaseConditionsProxy : IDisposable
{
    /// <summary>
    /// Only the release hook clears this pointer, after which getValidObject throws
    /// InvalidObjectExceptionProxy.
    /// </summary>
    protected unsafe ReleaseConditions* m_pOwnedObject;
    
    internal unsafe ReleaseConditionsProxy(ReleaseConditions* @object)
    {
      this.m_pOwnedObject = @object;
      // The field is assigned before the check, so after this throw it holds null and the release
      // hook finds nothing to free.
      if (@object == null)
      {
        string assertMessage = "object";
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\StructuralAnalysis\\StructuralAnalysisDBAPI\\gensrc\\APIReleaseConditionsProxy.cpp", 23, "Autodesk::Revit::Proxy::DB::Structure::ReleaseConditionsProxy::ReleaseConditionsProxy"), assertMessage);
      }
    }

    internal unsafe ReleaseConditionsProxy(bool start, bool fx, bool fy, bool fz, bool mx, bool my, bool mz)
    {
      this.m_pOwnedObject = Module1.gea(start, fx, fy, fz, mx, my, mz);
      GC.KeepAlive((object) this);
    }

    internal unsafe ReleaseConditionsProxy(bool start)
    {
      this.m_pOwnedObject = Module1.gea(start);
      GC.KeepAlive((object) this);
    }

    ~ReleaseConditionsProxy()
    {
      this.Dispose(false);
    }

    internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      ReleaseConditions* objPtr1;
      ReleaseConditions* objPtr2 = this.m_pOwnedObject;
      if (objPtr2 != null)
      {
        // Explicit disposal frees the object at once, calling Module1.hnx on it before the delete.
        if (disposing)
        {
          ReleaseConditions* pReleaseConditions = objPtr2;
          Module1.hnx(pReleaseConditions);
          Module1.delete((void*) pReleaseConditions, 7UL);
        }
        else
        {
          // From the finalizer, the object is passed to Module1.gig when a hospice is available
          // rather than deleted. Without one, it is deleted only if Module1.huj returns true;
          // otherwise the pointer is just dropped.
          DiscardedObjectsHospice* objPtr3 = Module1.huk();
          if (objPtr3 != null)
          {
            DiscardedObjectsHospice* pDiscardedObjects = Module1.hlx(objPtr3);
            ReleaseConditions* objectToAdd = this.m_pOwnedObject;
            Module1.gig(pDiscardedObjects, objectToAdd);
          }
          else if (Module1.huj())
          {
            objPtr1 = this.m_pOwnedObject;
            if (objPtr1 != null)
            {
              Module1.hnx(objPtr1);
              Module1.delete((void*) objPtr1, 7UL);
            }
          }
        }
        // Clearing the field on every path makes a repeated release a no-op.
        this.m_pOwnedObject = null;
      }
    }

    protected unsafe ReleaseConditions* getValidObject()
    {
      ReleaseConditions* pReleaseConditions = this.m_pOwnedObject;
      if (pReleaseConditions == null)
      {
        string msg = "Cannot access disposed object of type ReleaseConditions.";
        throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\StructuralAnalysis\\StructuralAnalysisDBAPI\\gensrc\\APIReleaseConditionsProxy.cpp", 356, "Autodesk::Revit::Proxy::DB::Structure::ReleaseConditionsProxy::getValidObject"), msg);
      }
      return pReleaseConditions;
    }

    internal unsafe ReleaseConditions* getNativeObjectAsReleaseConditions()
    {
      return this.getValidObject();
    }

  
    /// <summary>
    /// Both branches call the hook with their own flag; only the explicit one suppresses
    /// finalization, and the field is already null by then in any case.
    /// </summary>
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        this.ReleaseUnmanagedResources(true);
        GC.SuppressFinalize((object) this);
      }
      else
      {
        this.ReleaseUnmanagedResources(false);
      }
    }

    public unsafe void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
      GC.KeepAlive((object) this);
    }
  }
}
