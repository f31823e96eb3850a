// Stand-in for the script VM's external interface, which the VM hands to the runtime; the VM
// itself is a host program and is not in these sources. It keeps the procedures the host
// declares, the parameters of the call being prepared and the result of the last call.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace VM.Externe
{
    public unsafe struct IVMExterne
    {
        private sealed class State
        {
            public readonly Dictionary<(nint, nint), Func<object[], object>> Procedures = new();
            public List<object> Parameters = new();
            public object Result;
        }

        private IntPtr m_hState;

        private State VM => (State)GCHandle.FromIntPtr(m_hState).Target;

        public static IVMExterne* Create()
        {
            var vm = (IVMExterne*)Marshal.AllocHGlobal(sizeof(IVMExterne));
            vm->m_hState = GCHandle.ToIntPtr(GCHandle.Alloc(new State()));
            return vm;
        }

        public void DeclareProcedure(nint nObjectID, nint nMethodID, Func<object[], object> procedure)
        {
            VM.Procedures[(nObjectID, nMethodID)] = procedure;
        }

        internal void StartCall()
        {
            VM.Parameters = new List<object>();
        }

        internal void PushParameter(object value)
        {
            VM.Parameters.Add(value);
        }

        internal object GetParameter(int index)
        {
            return VM.Parameters[index];
        }

        internal void Execute(nint nObjectID, nint nMethodID)
        {
            State vm = VM;
            vm.Result = vm.Procedures[(nObjectID, nMethodID)](vm.Parameters.ToArray());
        }

        internal object GetResult()
        {
            return VM.Result;
        }
    }
}
