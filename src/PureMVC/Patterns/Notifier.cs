/*
 * Gives commands, proxies and mediators one way to send notifications through the facade. Each
 * instance reads Facade.Instance once, when it is constructed, and every SendNotification overload
 * forwards to that stored facade. The facade singleton must therefore be obtainable before any
 * notifier is created.
 */
using PureMVC.Interfaces;
using UnityEngine;

namespace PureMVC.Patterns
{
	/// <summary>
	/// A base <c>INotifier</c> implementation.
	///
	/// <P>
	/// <c>MacroCommand, Command, and Mediator</c> and classes to provide a common subclass. </P>
	///
	/// <P>
	/// This gives you direct access to the features of the global Facade singleton
	/// in situations where you need them. You instantiate your own Mediators, Commands
	/// and Proxies, by extending this class. </P>
	/// </summary>
	/// 
	public class Notifier : INotifier
	{
		#region Private \ Protected Properties

		/// <summary>
		/// This is a field initializer, so it runs before any constructor body, including those of
		/// subclasses. A notifier keeps this reference even if Facade.Instance later changes.
		/// </summary>
		private IFacade m_facade = PureMVC.Patterns.Facade.Instance;

		/// <summary>
		/// Return the <c>IFacade</c> instance for sub-class access
		/// </summary>
		/// 
		protected IFacade Facade
		{ 
			// Returns the facade captured at construction rather than looking it up again.
			get { return m_facade; } 
		}

		/// <summary>
		/// Constructor.
		/// 
		/// <P>
		/// Your subclass should define a constructor with no arguments which calls this <c>base()</c> constructor.
		/// </P>
		/// </summary>
		public Notifier ()
		{

		}

		/// <summary>
		/// Send an <c>INotification</c>.
		/// <P>
		/// Keeps us from having to construct new notification instances in our implementation.
		/// </P>
		/// </summary>
		/// <param name="notificationName">The name of the notification to send</param>
		public virtual void SendNotification (string notificationName)
		{
			// Name-only overload; the facade builds the notification object, so callers never
			// construct one.
			m_facade.SendNotification(notificationName);
		}

		/// <summary>
		/// Send an Notification.
		/// <P>
		/// Keeps us from having to construct new notification instances in our implementation.
		/// </P>
		/// </summary>
		/// <param name="notificationName">The name of the notification to send</param>
		/// <param name="body">The body of the notification (optional)</param>
		public virtual void SendNotification (string notificationName, object body)
		{
			// Forwards the body reference as given; this method does not check it.
			m_facade.SendNotification(notificationName, body);
		}

		/// <summary>
		/// Send an Notification.
		/// <P>
		/// Keeps us from having to construct new notification instances in our implementation.
		/// </P>
		/// </summary>
		/// <param name="notificationName">The name of the notification to send</param>
		/// <param name="body">The body of the notification (optional)</param>
		/// <param name="type">The type of the notification (optional)</param>
		public virtual void SendNotification (string notificationName, object body, string type)
		{
			// The type string is passed through unchanged alongside the name and body.
			m_facade.SendNotification(notificationName, body, type);
		}

		#endregion // Methods

	}
}
