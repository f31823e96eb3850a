/*
 * Lets a target identified by an object ID and a method ID act as a .NET delegate or event
 * handler. AttachWL stores the IDs, GetDelegate or AddHandlerToEvent expose a delegate, and each
 * invocation forwards its arguments to LiaisonInstance.
 */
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

		/// <summary>
		/// Attaches only when GetDelegate() returns a delegate; the base version returns null, so
		/// nothing is added here.
		/// </summary>
		public void AddHandlerToEvent(object EventSource, string sEvent)
		{
			System.Type typeSource = EventSource.GetType();
			if (typeSource != null)
			{
				System.Reflection.EventInfo eventInfo = typeSource.GetEvent(sEvent);
				if (eventInfo != null)
				{
					object oDelegate = GetDelegate();
					if (oDelegate != null)
					{
						eventInfo.AddEventHandler(EventSource, (System.Delegate)oDelegate);
					}
				}
			}
		}

		/// <summary>
		/// Falls back to binding fWLDelegate to the named type; an unknown type name throws.
		/// </summary>
		public virtual object GetDelegate(string sTypeDelegate)
		{
			object result = GetDelegate();
			if (result == null)
			{
				System.Type typeDelegate = System.Type.GetType(sTypeDelegate, true);
				result = System.Delegate.CreateDelegate(typeDelegate, this, "fWLDelegate");
			}
			return result;
		}

		public virtual object GetDelegate()
		{
			return null;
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

		/// <summary>
		/// The call must be prepared before parameters are added, and src must come before args.
		/// </summary>
		protected void ExecuteDelegateEvents(object src, System.EventArgs args)
		{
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
