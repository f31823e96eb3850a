/*
 * Runs one call into the VM in three steps that must come in order: PrepareAppel starts the call
 * and a fresh parameter list, AddParam pushes each argument, and Execute runs the procedure.
 * CModuleInit.Init must have been called first.
 */
using System;
using WLangage.Runtime;

namespace LibR
{
    internal static unsafe class LiaisonInstance
    {
        private static Parameters m_Parameters;

        internal static void PrepareAppel()
        {
            // StartCall replaces the VM's parameter list, so arguments from an earlier call do not
            // carry over.
            CModuleInit.m_pVM->StartCall();
            m_Parameters = new Parameters(CModuleInit.m_pVM);
        }

        internal static void AddParam(object oVal)
        {
            m_Parameters.AddParameter(oVal);
        }

        internal static object Execute(nint nObjectID, nint nMethodID, Type type_retour)
        {
            CModuleInit.m_pVM->Execute(nObjectID, nMethodID);
            return new GetValue(CModuleInit.m_pVM).ConvertTo(type_retour);
        }
    }
}
