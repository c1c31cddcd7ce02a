namespace PureMVC.Interfaces
{
	/// <summary>
	/// The interface definition for a PureMVC Facade.
	/// </summary>
	public interface IFacade : INotifier
	{
	}
}
