using PureMVC.Interfaces;
using UnityEngine;

namespace PureMVC.Patterns
{
	/// <summary>
	/// A base <c>ICommand</c> implementation.
	///
	/// <P>
	/// Your subclass should override the <c>execute</c> method where your business logic will handle the <c>INotification</c>.</P>
	/// </summary>
	public class SimpleCommand : Notifier, ICommand, INotifier
	{
		/// <summary>
		/// Constructor.
		///
		/// <P>
		/// You should <i>not</i> need to define a constructor,
		/// instead, override the <c>execute</c> method.</P>
		///
		/// <P>
		/// If your subclass <i>does</i> define a constructor, be 
		/// sure to call <c>base()</c>.</P>
		/// </summary>
		public SimpleCommand ()
			: base ()
		{
		}

		/// <summary>
		/// Fulfill the use-case initiated by the given <c>INotification</c>.
		/// <P>
		/// In the Command Pattern, an application use-case typically
		/// begins with some user action, which results in an <c>INotification</c> being broadcast, which
		/// is handled by business logic in the <c>execute</c> method of an
		/// <c>ICommand</c>.</P>
		/// </summary>
		public virtual void Execute (INotification notification)
		{
		}
	}
}
