/*
 * Opaque four-byte native struct whose static Release passes the pointer to a module routine.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

// Taille = 4
[StructLayout(LayoutKind.Sequential, Size=4)]
[NativeCppClass]
internal unsafe struct CWLBIN
{
	
	public static void Release(CWLBIN* pObject)
	{
		Module1.dbq(pObject);
	}
}
