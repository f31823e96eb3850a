/*
 * Wraps an external VM pointer so callers can read a return value converted to a requested type.
 */
using System;

using WDChaine = System.String;
using WDChaineU = System.String;
using WDBuffer = System.Byte; 
using WDBool = System.Boolean;
namespace WLangage.Runtime
{
    public class GetValue : CommonParameters
    {
      

        /// <summary>
        /// Returns whatever the inherited GetReturnValue yields for type_retour, with no extra
        /// conversion.
        /// </summary>
        public object ConvertTo(Type type_retour)
        {
            object retour = GetReturnValue(type_retour);
            return retour;
        }

        unsafe internal GetValue(VM.Externe.IVMExterne* vm): base(vm)
        {
        }
    }
}
