/*
 * The single entry point of commands, mediators and proxies. Each constructed facade becomes
 * Facade.Instance (a later one replaces an earlier one) and then runs InitializeModel,
 * InitializeController and InitializeView. A notification first runs a fresh instance of the
 * command type registered under its name, then reaches every registered mediator whose interests
 * name it, in the order they were registered. Registering a mediator under a name already in use
 * removes the earlier one first.
 */
using PureMVC.Interfaces;
using System;
using System.Collections.Generic;

namespace PureMVC.Patterns
{
	/// <summary>
	/// A base Singleton <c>IFacade</c> implementation.
	/// </summary>
	public class Facade : IFacade
	{
		private static IFacade m_instance;

		private IDictionary<string, Type> m_commandMap = new Dictionary<string, Type> ();

		private IDictionary<string, IMediator> m_mediatorMap = new Dictionary<string, IMediator> ();

		/// <summary>
		/// Notification name to the mediators interested in it, in order of registration.
		/// </summary>
		private IDictionary<string, List<IMediator>> m_observerMap = new Dictionary<string, List<IMediator>> ();

		private IDictionary<string, IProxy> m_proxyMap = new Dictionary<string, IProxy> ();

		/// <summary>
		/// Constructor. Makes this facade the <c>Instance</c>, then initializes it.
		/// </summary>
		protected Facade ()
		{
			m_instance = this;
			InitializeModel ();
			InitializeController ();
			InitializeView ();
		}

		/// <summary>
		/// The facade constructed last; null before the first one.
		/// </summary>
		public static IFacade Instance {
			get { return m_instance; }
		}

		protected virtual void InitializeModel ()
		{
		}

		protected virtual void InitializeController ()
		{
		}

		protected virtual void InitializeView ()
		{
		}

		/// <summary>
		/// Register an <c>ICommand</c> type for a notification name; a later type replaces an earlier one.
		/// </summary>
		public void RegisterCommand (string notificationName, Type commandType)
		{
			m_commandMap [notificationName] = commandType;
		}

		/// <summary>
		/// Register a mediator; it is then notified of the names its <c>ListNotificationInterests</c> returns.
		/// </summary>
		public void RegisterMediator (IMediator mediator)
		{
			RemoveMediator (mediator.MediatorName);
			m_mediatorMap [mediator.MediatorName] = mediator;

			IList<string> interests = mediator.ListNotificationInterests ();
			if (interests != null) {
				foreach (string name in interests) {
					List<IMediator> observers;
					if (!m_observerMap.TryGetValue (name, out observers)) {
						observers = new List<IMediator> ();
						m_observerMap [name] = observers;
					}
					observers.Add (mediator);
				}
			}

			mediator.OnRegister ();
		}

		/// <summary>
		/// The mediator registered under that name, or null.
		/// </summary>
		public IMediator RetrieveMediator (string mediatorName)
		{
			IMediator mediator;
			m_mediatorMap.TryGetValue (mediatorName, out mediator);
			return mediator;
		}

		/// <summary>
		/// Remove the mediator registered under that name, call its <c>OnRemove</c> and return it; null if there is none.
		/// </summary>
		public IMediator RemoveMediator (string mediatorName)
		{
			IMediator mediator;
			if (!m_mediatorMap.TryGetValue (mediatorName, out mediator)) {
				return null;
			}

			m_mediatorMap.Remove (mediatorName);
			foreach (List<IMediator> observers in m_observerMap.Values) {
				observers.Remove (mediator);
			}

			mediator.OnRemove ();
			return mediator;
		}

		/// <summary>
		/// The proxy registered under that name, or null.
		/// </summary>
		public IProxy RetrieveProxy (string proxyName)
		{
			IProxy proxy;
			m_proxyMap.TryGetValue (proxyName, out proxy);
			return proxy;
		}

		public virtual void SendNotification (string notificationName)
		{
			SendNotification (notificationName, null, null);
		}

		public virtual void SendNotification (string notificationName, object body)
		{
			SendNotification (notificationName, body, null);
		}

		/// <summary>
		/// Runs the registered command, then notifies the interested mediators. The type is not kept:
		/// no handler reads it.
		/// </summary>
		public virtual void SendNotification (string notificationName, object body, string type)
		{
			INotification notification = new Notification (notificationName, body);

			Type commandType;
			if (m_commandMap.TryGetValue (notificationName, out commandType)) {
				// A fresh instance for every notification, as MacroCommand does for its sub-commands.
				object commandInstance = Activator.CreateInstance (commandType);
				if (commandInstance is ICommand) {
					((ICommand)commandInstance).Execute (notification);
				}
			}

			List<IMediator> observers;
			if (m_observerMap.TryGetValue (notificationName, out observers)) {
				// A copy, because handlers register and remove mediators while this runs.
				foreach (IMediator mediator in observers.ToArray ()) {
					mediator.HandleNotification (notification);
				}
			}
		}
	}
}
