using System;
using System.Runtime.InteropServices;            // for DllImport
using System.Diagnostics;                        // for get_CurrentProcess()/get_ProcessHandle()

namespace Dorneno.MiraTix
{
  /// <summary>
  /// Forces garbage collection after imaging work that holds large decoded images.
  /// </summary>
  public class ImagingGCCollect
  {
    static DateTime m_dtLastGCCollection = DateTime.MinValue;
    static bool m_bSetProcessWorkingSetSizeFailed = false;

    // Calling this method releases memory pages of a process that can be marked as unused.
    //   hproc: handle for the process whose working set you want to set.
    // To minimize the process working set size, the application must call GC.Collect to perform a full collection
    // before calling SetProcessWorkingSetSize. SetProcessWorkingSetSize removes as many pages as possible from the
    // process working set. Windows 2000: However, the application must call GC.Collect twice to achieve this
    // behavior. Windows Server 2003 and Windows XP: A single call to GC.Collect is sufficient to cause memory
    // pages of the process working set to be removed to the secondary memory storage.
    [DllImport("kernel32.dll")]
    static extern bool SetProcessWorkingSetSize(IntPtr proc, IntPtr min, IntPtr max);

    /// <summary>
    /// Runs at most once every 30 seconds; calls inside that window do nothing. The time check and
    /// update are not locked.
    /// </summary>
    public static void GCCollect(int iGeneration, bool bOptimised, bool bMinimizeWorkingSet, bool bWaitForPendingFinalizers)
    {
      try
      {
        // MinValue marks that no collection has run yet, so the first call always goes ahead.
        if (DateTime.Compare(m_dtLastGCCollection, DateTime.MinValue) == 0 || DateTime.Now.Subtract(m_dtLastGCCollection).TotalSeconds > 30.0)
        {
          m_dtLastGCCollection = DateTime.Now;

          // Call GC.WaitForPendingFinalizers to ensure that all pending finalizable objects have been processed
          if (bWaitForPendingFinalizers)
            GC.WaitForPendingFinalizers();
          GC.Collect(iGeneration, bOptimised ? GCCollectionMode.Optimized : GCCollectionMode.Default);

          if (bMinimizeWorkingSet && !m_bSetProcessWorkingSetSizeFailed)
          {
            if (!SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, (IntPtr)(-1), (IntPtr)(-1)))
              m_bSetProcessWorkingSetSizeFailed = true;
          }
        }
      }
      // Catch and report Win32 exceptions, which are frequently senseless warnings that some or all of the memory pages
      // may have been removed from the process working set.
      catch (System.ComponentModel.Win32Exception exc)
      {
        Trace.Write(exc);
        // After the first Win32 failure the trim is never tried again, though collections go on.
        m_bSetProcessWorkingSetSizeFailed = true;
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }
    }

    // GCCollection is normally automatic and should not be called in most cases. However, there are times when GCCollect is
    // justified; for example the call could be used to sequester memory for a special critical purpose like file I/O where the
    // .NET Framework might otherwise throw an OutOfMemory exception.
    // Related documentation:
    //   http://msdn.microsoft.com/en-us/library/system.gc.collect.aspx
    //   http://msdn.microsoft.com/en-US/library/ms686234(v=VS.85).aspx
    public static void GCCollect()
    {
      GC.Collect();
    }
  }
}
