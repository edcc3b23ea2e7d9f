/*
 * Forces a full blocking collection of every generation, compacting the large object heap this
 * once, then waits for pending finalizers.
 */
using System;
using System.Runtime;

namespace TALLEDOR.WRTL
{
    public class WGC
    {
        public static void Collect()
        {
            GCSettings.LargeObjectHeapCompactionMode = GCLargeObjectHeapCompactionMode.CompactOnce;
            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced, true);
            GC.WaitForPendingFinalizers();
        }
    }
}
