/*
 * Exercises CWDDelegateWL against one VM that a static initializer creates and attaches with
 * CModuleInit.Init, shared by every test. Each test declares its procedure under its own object
 * ID, so no test replaces another's procedure. The tests check the order of arguments from a fired
 * event, attaching by event name, an unresolvable delegate type name, and conversion of the
 * result.
 */
using System;
using System.ComponentModel;
using LibR;
using VM.Externe;
using WLangage.Runtime;
using Xunit;

public unsafe class RuntimeTests
{
    private static readonly IVMExterne* Vm = Attach();

    private static IVMExterne* Attach()
    {
        IVMExterne* vm = IVMExterne.Create();
        CModuleInit.Init(vm);
        return vm;
    }

    // A derived class, as the runtime expects, that supplies the delegate and runs the procedure.
    private class EventHandlerDelegate : CWDDelegateWL
    {
        /// <summary>
        /// fWLDelegate becomes the EventHandler target, so a raised event runs the attached
        /// procedure.
        /// </summary>
        public override object GetDelegate() => new EventHandler(fWLDelegate);

        public object Run(Type type_retour) => ExecuteDelegate(type_retour);
    }

    [Fact]
    public void FiredEvent_RunsProcedureWithSenderThenArguments()
    {
        object[] received = null;
        Vm->DeclareProcedure(1, 1, parameters => received = parameters);
        var component = new Component();
        var handler = new CWDDelegateWL();
        handler.AttachWL(1, 1);
        component.Disposed += (EventHandler)handler.GetDelegate("System.EventHandler");
        component.Dispose();
        // Component.Dispose raises Disposed with the component as sender and EventArgs.Empty,
        // which reach the procedure in that order.
        Assert.Equal(new object[] { component, EventArgs.Empty }, received);
    }

    [Fact]
    public void AddHandlerToEvent_AttachesByNameAndIgnoresUnknownEvent()
    {
        int calls = 0;
        Vm->DeclareProcedure(2, 1, parameters => calls++);
        var component = new Component();
        var handler = new EventHandlerDelegate();
        handler.AttachWL(2, 1);
        handler.AddHandlerToEvent(component, "NoSuchEvent");
        handler.AddHandlerToEvent(component, "Disposed");
        component.Dispose();
        // A single call shows that only the Disposed attachment fired and that the unknown name
        // was ignored without throwing.
        Assert.Equal(1, calls);
    }

    [Fact]
    public void GetDelegate_UnresolvableTypeName_Throws()
    {
        Assert.ThrowsAny<TypeLoadException>(() => new CWDDelegateWL().GetDelegate("No.Such.Delegate"));
    }

    [Fact]
    public void ExecuteDelegate_ConvertsResultToReturnType()
    {
        Vm->DeclareProcedure(3, 1, parameters => "42");
        var handler = new EventHandlerDelegate();
        handler.AttachWL(3, 1);
        // The procedure returns the string "42", which is expected to come back as the int 42.
        Assert.Equal(42, handler.Run(typeof(int)));
    }
}
