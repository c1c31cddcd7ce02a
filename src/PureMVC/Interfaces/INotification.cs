namespace PureMVC.Interfaces
{
	/// <summary>
	/// The interface definition for a PureMVC Notification.
	/// </summary>
	public interface INotification
	{
		string Name { get; }
		object Body { get; }
	}
}
