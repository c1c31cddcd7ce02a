/*
 * Base class for a named go-between of one view component. The facade asks it for its interests
 * when it is registered and then hands it every notification of those names. All hooks are empty
 * for subclasses to override.
 */
using PureMVC.Interfaces;
using System.Collections.Generic;

namespace PureMVC.Patterns
{
	/// <summary>
	/// A base <c>IMediator</c> implementation.
	/// </summary>
	public class Mediator : Notifier, IMediator, INotifier
	{
		/// <summary>
		/// The mediator name
		/// </summary>
		protected string m_mediatorName;

		/// <summary>
		/// The view component
		/// </summary>
		protected object m_viewComponent;

		public Mediator (string mediatorName)
			: this (mediatorName, null)
		{
		}

		public Mediator (string mediatorName, object viewComponent)
		{
			m_mediatorName = mediatorName;
			m_viewComponent = viewComponent;
		}

		/// <summary>
		/// List the <c>INotification</c> names this <c>Mediator</c> is interested in being notified of
		/// </summary>
		public virtual IList<string> ListNotificationInterests ()
		{
			return new List<string> ();
		}

		/// <summary>
		/// Handle <c>INotification</c>s
		/// </summary>
		public virtual void HandleNotification (INotification notification)
		{
		}

		/// <summary>
		/// Called by the <c>Facade</c> when the <c>Mediator</c> is registered
		/// </summary>
		public virtual void OnRegister ()
		{
		}

		/// <summary>
		/// Called by the <c>Facade</c> when the <c>Mediator</c> is removed
		/// </summary>
		public virtual void OnRemove ()
		{
		}

		public virtual string MediatorName {
			get { return m_mediatorName; }
		}

		public virtual object ViewComponent {
			get { return m_viewComponent; }
		}
	}
}
