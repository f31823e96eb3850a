/*
 * Publicly exposes the inherited CommonParameters operations over an external VM pointer: adding
 * parameters, reading them by index and fetching a return value converted to a given type.
 */
using System;

using WDChaine = System.String;
using WDChaineU = System.String;
using WDBuffer = System.Byte; 
using WDBool = System.Boolean;

namespace WLangage.Runtime
{
    public class Parameters : CommonParameters
    {
        /// <summary>
        /// The base qualifier is required here, since an unqualified call would resolve to this
        /// method and recurse forever.
        /// </summary>
        public void AddParameter(object value)
        {
            base.AddParameter(value);
        }

        public object GetParameter(int indice_parametre)
        {
            object retour = base.GetParameter(indice_parametre);
            return retour;
        }

        public object GetReturnValue(Type type_retour)
        {
            object retour = base.GetReturnValue(type_retour);
            return retour;
        }

        unsafe internal Parameters(VM.Externe.IVMExterne* vm)
            : base(vm)
        {
        }
    }
}
