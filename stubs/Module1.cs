// Stand-in for the native half of the runtime, which is not in these sources: it frees the
// native blocks that CWLBIN and NativeBlock release.
using System;
using System.Runtime.InteropServices;

internal static unsafe class Module1
{
    internal static void dbq(CWLBIN* pObject)
    {
        Marshal.FreeHGlobal((IntPtr)pObject);
    }

    internal static void czj(NativeBlock* pBlock)
    {
        Marshal.FreeHGlobal((IntPtr)pBlock);
    }
}
