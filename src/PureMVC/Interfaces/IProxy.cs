namespace PureMVC.Interfaces
{
	/// <summary>
	/// An interface defining the minimum behavior of a Proxy.
	/// </summary>
	public interface IProxy
	{
		string ProxyName { get; }
		/// <summary>
		/// Data is untyped; callers must cast to the concrete payload type.
		/// </summary>
		object Data { get; set; }

		void OnRegister();
		void OnRemove();
	}
}
