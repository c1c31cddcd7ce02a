/*
 * Base class for a named holder of one data object. The name falls back to NAME when none or null
 * is given. The data stays null unless a non-null object is passed in or Data is set later.
 * OnRegister and OnRemove are empty hooks for subclasses, and the Data setter replaces the object
 * without sending any notification.
 */
using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
	/// <summary>
	/// A base <c>IProxy</c> implementation.
	///
	/// <P>
	/// In PureMVC, <c>Proxy</c> classes are used to manage parts of the application's data model.</P>
	///
	/// <P>
	/// A <c>Proxy</c> might simply manage a reference to a local data object, in which case interacting with it might 
	/// involve setting and getting of its data in synchronous fashion.</P>
	///
	/// <P>
	/// <c>Proxy</c> classes are also used to encapsulate the application's interaction with remote
	/// services to save or retrieve data, in which case, we adopt an asynchronous idiom; 
	/// setting data (or calling a method) on the <c>Proxy</c> and listening 
	/// for a <c>Notification</c> to be sent when the <c>Proxy</c> has retrieved the data from the service.</P>
	/// </summary>
	public class Proxy : Notifier, IProxy, INotifier
	{
		/// <summary>
		/// The default <c>IProxy</c> name is <c>"Proxy"</c> 
		/// </summary>
		public static string NAME = "Proxy";

		/// <summary>
		/// Cache the <c>Proxy</c>'s name
		/// </summary>
		protected string m_proxyName;

		/// <summary>
		/// Cache the <c>Proxy</c>'s instantiated object
		/// </summary>
		protected object m_data;

		/// <summary>
		/// Constructs a <c>Proxy</c> with default <c>ProxyName</c> "Proxy"
		/// </summary>
		public Proxy ()
			: this (NAME, null)
		{
		}

		/// <summary> 
		/// Constructs a <c>Proxy</c> with a given name
		///
		/// <P>
		/// Allows you to specify a custom name for the <c>Proxy</c>.Useful when you need to
		/// have more than one instance of a particular <c>Proxy</c>"Proxy"
		/// </P>
		/// <param name="proxyName">The name of the <c>Proxy</c> instance</param>
		/// </summary>
		public Proxy (string proxyName) : this (proxyName, null)
		{
		}

		/// <summary>
		/// Constructs a <c>Proxy</c>  with an instance of an object
		/// </summary>
		/// <param name="proxyName">Name of the <c>Proxy</c> instance</param>
		/// <param name="data">Proxy instantiated object</param>
		public Proxy (string proxyName, object data)
		{
			// A null name becomes NAME, so two proxies built without names share the same name.
			// NAME is a mutable static, so its value at construction time is the one used.
			m_proxyName = (proxyName != null) ? proxyName : NAME;

			// With null data, m_data keeps its default of null; the parameterless and name-only
			// constructors always arrive here with null.
			if (data != null) {
				m_data = data;
			}
		}

		/// <summary>
		/// Called by the <c>Model</c> when the <c>IProxy</c> is registered
		///
		/// </summary>
		public virtual void OnRegister ()
		{
		    // Override In Subclasses
		}

		/// <summary>
		///  Called by the <c>Model</c> when the <c>IProxy</c> is removed
		/// </summary>
		public virtual void OnRemove ()
		{
		    // Override In Subclasses
		}

		#region Accessors

		/// <summary>
		/// Get the Proxy name.
		/// </summary>
		public virtual string ProxyName {
			// There is no setter; only the constructors, or subclasses through m_proxyName, can
			// set the name.
			get { return m_proxyName; }
		}

		/// <summary>
		/// Set/Get the data property.
		/// </summary>
		public virtual object Data {
			get { return m_data; }
			// Replaces the stored reference directly; no notification is sent and no copy is made.
			set { m_data = value; }
		}

		#endregion // Accessors
	}

}
