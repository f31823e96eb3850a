/*
 * Opaque forty-byte native struct; its static Release passes the given block pointer unchanged to
 * a module-level routine.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

// taille = 40 octets
[StructLayout(LayoutKind.Sequential, Size=40)]
[NativeCppClass]
internal unsafe struct NativeBlock
{
    
    public static void Release(NativeBlock* pBlock)
    {
        Module1.czj(pBlock);
    }
}
