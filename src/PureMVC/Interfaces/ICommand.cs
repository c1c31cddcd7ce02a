namespace PureMVC.Interfaces
{
	/// <summary>
	/// An interface to be implemented by all PureMVC Command classes.
	/// </summary>
	public interface ICommand
	{
		/// <summary>
		/// Execute the <c>ICommand</c>'s logic to handle a given <c>INotification</c>.
		/// </summary>
		/// <param name="notification">An <c>INotification</c> to handle.</param>
		void Execute(INotification notification);
	}
}
