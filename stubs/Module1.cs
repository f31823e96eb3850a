// Stand-in for the native half of the runtime, which is not in these sources: it frees the
// native blocks that CWLBIN and NativeBlock release.
using System;
using System.Runtime.InteropServices;

internal static unsafe class Module1
{
    internal static void dbq(CWLBIN* A_0)
    {
        Marshal.FreeHGlobal((IntPtr)A_0);
    }

    internal static void czj(NativeBlock* A_0)
    {
        Marshal.FreeHGlobal((IntPtr)A_0);
    }
}
