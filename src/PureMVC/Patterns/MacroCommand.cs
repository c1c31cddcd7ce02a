/*
 * Runs a fixed list of command types, in order, against one notification. Subclasses fill the list
 * through AddSubCommand from their InitializeMacroCommand override, which the constructor calls.
 * Execute then creates each type with its parameterless constructor, runs it if it is an ICommand,
 * and drops it from the list. Entries are removed as they run, so the first Execute uses up the
 * list and a later Execute on the same instance does nothing.
 */
using PureMVC.Interfaces;
using System;
using System.Collections.Generic;

namespace PureMVC.Patterns
{
	/// <summary>
	/// A base <c>ICommand</c> implementation that executes other <c>ICommand</c>s.
	///
	/// <P>
	/// A <c>MacroCommand</c> maintains an list of <c>ICommand</c> Class references called <i>SubCommands</i>.
	/// </P>
	///
	/// <P>
	/// When <c>execute</c> is called, the <c>MacroCommand</c> instantiates and calls <c>execute</c> on each of its <i>SubCommands</i> turn.
	/// Each <c>SubCommand</c> will be passed a reference to the original <c>INotification</c> that was passed to the <c>MacroCommand</c>'s <c>execute</c> method.
	/// </P>
	///
	/// <P>
	/// Unlike <c>SimpleCommand</c>, your subclass should not override <c>execute</c>, but instead, should override the <c>InitializeMacroCommmand</c> method,
	/// calling <c>AddSubCommand</c> once for each <c>SubCommand</c> to be executed.
	/// </P>
	/// </summary>
	public class MacroCommand : Notifier, ICommand, INotifier
	{

		/// <summary>
		/// An array to hold references to the <c>SubCommand</c> classes.
		/// <P>
		/// This array is populated by calling <c>AddSubCommand</c>,
		/// typically from within your <c>InitializeMacroCommand</c> (override)
		/// method.
		/// </P>
		/// </summary>
		private IList<System.Type> m_subCommands;

		/// <summary>
		/// Constructor.
		/// <P>
		/// You should not need to define a constructor, 
		/// instead, override the <c>InitializeMacroCommand</c>
		/// method.
		/// </P>
		/// <P>
		/// If your subclass does define a constructor, be 
		/// sure to call <c>base()</c>, or your MacroCommand 
		/// will not be initialized properly.
		/// </P>
		/// </summary>
		public MacroCommand ()
			: base ()
		{
			// The list must exist before InitializeMacroCommand runs, because that override calls
			// AddSubCommand. The override is called from this base constructor, so it runs before
			// the body of any subclass constructor.
			m_subCommands = new List<System.Type> ();
			InitializeMacroCommand ();
		}

		/**
         * Execute this <c>MacroCommand</c>s <i>SubCommands</i>
         * <P>
         * The <i>SubCommand</i>s will be called in First In/First Out (FIFO)
         * order.
         * </P>
         * <P>
         * Each <c>SubCommand</c> is instantiated and its <c>execute</c> method is
         * called in turn being passed an <c>INotification</c>
         * object representing the original notification passed into this 
         * <c>MacroCommand</c> instance's <c>execute</c> method.
         * </P>
         * <P>
         * Unlike ICommand subclasses, you do not need to (indeed, should not)
         * override the execute method in subclasses of <c>MacroCommand</c>

         * </P>
         */

		public virtual void Execute (INotification notification)
		{

			// The head is always taken and removed only after it has run, which gives first-in,
			// first-out order: if A then B were added, A executes before B. If creating or
			// executing a command throws, its entry stays at the head of the list.
			while (m_subCommands.Count > 0) {
				Type commandType = m_subCommands [0];

				// Activator needs a public parameterless constructor on the type and throws
				// otherwise.
				Object commandInstance = Activator.CreateInstance (commandType);

				// A type that does not implement ICommand is still instantiated, then skipped and
				// removed.
				if (commandInstance is ICommand) {
					((ICommand)commandInstance).Execute (notification);
				}

				m_subCommands.RemoveAt (0);
			}

		}

		/// <summary>
		/// Initialize the <c>MacroCommand</c>.
		/// <B>Override this in your subclass to initialize the <c>SubCommands</c></B>.
		/// <P>
		/// A <c>MacroCommand</c> is also an <c>ICommand</c>, operating on a surrogate for your program Proxy\Mediator participants.
		/// So, while your <c>ICommand</c> may get the data from a proxy and pass it to a Mediator, the <c>MacroCommand</c> could get the 
		/// Mediator from the View, and pass it to the <c>ICommand</c>.
		/// </P>
		///
		/// <P>
		/// You can also use Macro commands to construct more complex operations from other commands
		/// </P>
		/// </summary>
		protected virtual void InitializeMacroCommand ()
		{

		}

		/// <summary>
		/// Add a <i>SubCommand</i>.
		/// <P>
		/// The <i>SubCommands</i> will be called in First In/First Out (FIFO) order.
		/// </P>
		/// </summary>
		protected void AddSubCommand (Type commandType)
		{
			// Duplicates are kept, so adding one type twice runs two separate fresh instances.
			m_subCommands.Add (commandType);
		}

	}

}
