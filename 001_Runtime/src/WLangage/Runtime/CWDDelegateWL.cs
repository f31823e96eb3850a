using LibR;

namespace WLangage.Runtime
{
	public partial class CWDDelegateWL
	{
		private nint m_nObjectID;
		private nint m_nMethodID;

		static CWDDelegateWL()
		{
			CModuleInit.CheckInit();
		}

		public void AttachWL(nint nObjectID, nint nMethodID)
		{
			m_nObjectID = nObjectID;
			m_nMethodID = nMethodID;
		}

		public void AddHandlerToEvent(object EventSource, string sEvent)
		{
			object __el_Delegate = null;
			System.Reflection.EventInfo __eit_Event;
			System.Type __vit_Type;
			__vit_Type = null;
			__eit_Event = null;
			__el_Delegate = null;
			__vit_Type = (System.Type)(EventSource.GetType());
			if (__vit_Type != (System.Type)null)
			{
				// An unknown event name leaves GetEvent returning null, so the call does nothing
				// and raises no error.
				__eit_Event = (System.Reflection.EventInfo)(__vit_Type.GetEvent(sEvent));
				if (__eit_Event != (System.Reflection.EventInfo)null)
				{
					// The parameterless GetDelegate returns null here, so nothing is attached
					// unless a derived class overrides it.
					__el_Delegate = GetDelegate();
					if (__el_Delegate != null)
					{
						__eit_Event.AddEventHandler(EventSource, (System.Delegate)__el_Delegate);
					}
				}
			}
		}

		public virtual object GetDelegate(string sTypeDelegate)
		{
			object result = null;
			System.Type __vit_Type = null;
			result = GetDelegate();
			if (result == null)
			{
				// Passing true makes an unresolvable type name throw rather than return null.
				__vit_Type = System.Type.GetType(sTypeDelegate, true);
				result = System.Delegate.CreateDelegate(__vit_Type, this, "fWLDelegate");
			}
			return result;
		}

		public virtual object GetDelegate()
		{
			object result = null;
			return result;
		}

		protected void Enter()
		{
		}

		protected void PrepareAppel(int nNbrParam)
		{
			LiaisonInstance.PrepareAppel();
		}

		protected void AddParam(object oVal)
		{
			LiaisonInstance.AddParam(oVal);
		}

		protected void ExecuteDelegateEvents(object src, System.EventArgs args)
		{
			// Parameters are pushed in call order, so the script method receives sender first,
			// then the event arguments.
			PrepareAppel(2);
			AddParam(src);
			AddParam(args);
			ExecuteDelegate(null);
		}

		protected void Exit()
		{
		}

		protected object ExecuteDelegate(System.Type type_retour)
		{
			return LiaisonInstance.Execute(m_nObjectID, m_nMethodID, type_retour);
		}

		protected void fWLDelegate(object src, System.EventArgs args)
		{
			Enter();
			ExecuteDelegateEvents(src, args);
			Exit();
		}

		public CWDDelegateWL()
		{
		}
	}
}
