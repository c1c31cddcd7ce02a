using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
	/// <summary>
	/// A base <c>INotification</c> implementation: a name and an optional body.
	/// </summary>
	public class Notification : INotification
	{
		private string m_name;

		private object m_body;

		public Notification (string name, object body)
		{
			m_name = name;
			m_body = body;
		}

		public virtual string Name {
			get { return m_name; }
		}

		public virtual object Body {
			get { return m_body; }
		}
	}
}
