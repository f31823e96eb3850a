using System;

namespace WLangage.Runtime
{
    /// <summary>
    /// Classe de description d'un contexte d' assemblage
    /// </summary>
    public class AssemblyContext
    {
        /// <summary>
        /// External handle of the assembly context
        /// </summary>
        public Int32 ContextHandle;
       
        
        /// <summary>
        /// Constructeur d'un contexte d'assemblage
        /// </summary>
        /// <param name="handle_contexte_assemblage">Handle du contexte d'assemblage</param>
        internal AssemblyContext(int handle_contexte_assemblage)
        {
            // The handle is stored as given, without any check; only this assembly can create a
            // context.
            ContextHandle = handle_contexte_assemblage ;
        }        
    }
}
