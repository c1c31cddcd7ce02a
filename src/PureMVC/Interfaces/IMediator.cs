using System.Collections.Generic;

namespace PureMVC.Interfaces
{
	/// <summary>
	/// The interface definition for a PureMVC Mediator.
	/// </summary>
	public interface IMediator
	{
		string MediatorName { get; }

		/// <summary>
		/// The notification names this mediator is told about once registered.
		/// </summary>
		IList<string> ListNotificationInterests();

		void HandleNotification(INotification notification);

		void OnRegister();
		void OnRemove();
	}
}
