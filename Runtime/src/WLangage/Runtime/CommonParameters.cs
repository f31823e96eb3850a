/*
 * Wraps the VM pointer given at construction so that derived classes can push arguments, read
 * parameters by index and fetch the last result in a requested type.
 */
using System;

namespace WLangage.Runtime
{
    public unsafe class CommonParameters
    {
        private readonly VM.Externe.IVMExterne* m_pVM;

        unsafe internal CommonParameters(VM.Externe.IVMExterne* vm)
        {
            m_pVM = vm;
        }

        protected void AddParameter(object value)
        {
            m_pVM->PushParameter(value);
        }

        protected object GetParameter(int indice_parametre)
        {
            return m_pVM->GetParameter(indice_parametre);
        }

        protected object GetReturnValue(Type type_retour)
        {
            object retour = m_pVM->GetResult();
            // A null type_retour, or a result already of that type, is returned as is. Anything
            // else goes through Convert.ChangeType: the string "42" asked as int gives 42. A null
            // result asked as a value type throws there.
            if (type_retour == null || type_retour.IsInstanceOfType(retour))
            {
                return retour;
            }
            return Convert.ChangeType(retour, type_retour);
        }
    }
}
