namespace PureMVC.Interfaces
{
	/// <summary>
	/// The interface definition for a PureMVC Notifier.
	/// </summary>
	public interface INotifier
	{
		void SendNotification(string notificationName);
		void SendNotification(string notificationName, object body);
		void SendNotification(string notificationName, object body, string type);
	}
}
