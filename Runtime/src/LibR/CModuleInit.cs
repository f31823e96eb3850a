using System;

namespace LibR
{
    public static unsafe class CModuleInit
    {
        internal static VM.Externe.IVMExterne* m_pVM;

        /// <summary>
        /// Called by the VM that loads the runtime, with its external interface.
        /// </summary>
        public static void Init(VM.Externe.IVMExterne* pVM)
        {
            m_pVM = pVM;
        }

        internal static void CheckInit()
        {
            if (m_pVM == null)
            {
                throw new InvalidOperationException("No VM is attached: CModuleInit.Init was not called.");
            }
        }
    }
}
