// The facade's rules on a bare facade (ApplicationFacade's models need the game data loaded), and
// the event bus's rule through the game's ModelManager.
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Xunit;

public class PureMvcTests
{
    /// <summary>
    /// An empty subclass gives a bare facade without ApplicationFacade's models; each test builds a
    /// new one.
    /// </summary>
    class RulesFacade : Facade
    {
    }

    class CountCommand : SimpleCommand
    {
        /// <summary>
        /// Static, so the runs of every command instance land in one list; it is cleared before use
        /// because it outlives each test.
        /// </summary>
        public static List<CountCommand> runs = new List<CountCommand>();
        public override void Execute(INotification notification) { runs.Add(this); }
    }

    class NoteMediator : Mediator
    {
        public List<string> notes = new List<string>();
        /// <summary>
        /// The name given here is the key that RemoveMediator takes later.
        /// </summary>
        public NoteMediator() : base("PureMvcTests.NoteMediator") { }
        public override IList<string> ListNotificationInterests() { return new string[] { "Wanted" }; }
        public override void HandleNotification(INotification notification) { notes.Add(notification.Name + "=" + notification.Body); }
    }

    [Fact]
    public void ARegisteredCommandRunsFreshOnEachNotification()
    {
        RulesFacade facade = new RulesFacade();
        // Constructing a facade makes it Facade.Instance, so the newest facade built is the one in
        // use.
        Assert.Same(facade, Facade.Instance);
        CountCommand.runs.Clear();
        facade.RegisterCommand("Count", typeof(CountCommand));
        facade.SendNotification("Count");
        facade.SendNotification("Count", 1);
        Assert.Equal(2, CountCommand.runs.Count);
        // Two distinct instances show that a new command is made for each notification rather than
        // reused.
        Assert.NotSame(CountCommand.runs[0], CountCommand.runs[1]);
    }

    [Fact]
    public void AMediatorGetsOnlyItsInterestsUntilRemoved()
    {
        RulesFacade facade = new RulesFacade();
        NoteMediator mediator = new NoteMediator();
        facade.RegisterMediator(mediator);
        facade.SendNotification("Wanted", 1);
        facade.SendNotification("Other", 2);
        // Removal returns the mediator it removed. "Other" was never an interest, and "Wanted"
        // sent after removal is not delivered, which leaves one note.
        Assert.Same(mediator, facade.RemoveMediator(mediator.MediatorName));
        facade.SendNotification("Wanted", 3);
        Assert.Equal(new[] { "Wanted=1" }, mediator.notes);
    }

    [Fact]
    public void AModelListenerMayRemoveItselfWhileTheEventRuns()
    {
        ModelManager models = ModelManager.Instance;
        List<string> calls = new List<string>();
        KEventDispatcher<string>.CallBack once = null;
        // once is declared null first so the anonymous method can name itself when it unsubscribes
        // during the first dispatch.
        once = delegate(KBaseEvent<string, KEventArgs> e) { calls.Add("once"); models.RemoveModelListener("PureMvcTests.Event", once); };
        KEventDispatcher<string>.CallBack always = delegate(KBaseEvent<string, KEventArgs> e) { calls.Add("always"); };
        models.AddModelListenner("PureMvcTests.Event", once);
        models.AddModelListenner("PureMvcTests.Event", always);
        models.Dispach("PureMvcTests.Event");
        models.Dispach("PureMvcTests.Event");
        // ModelManager.Instance is shared, so the listener that is left is taken off before the
        // check.
        models.RemoveModelListener("PureMvcTests.Event", always);
        // once runs only on the first dispatch, and its removal mid-event does not stop always
        // from running that same time.
        Assert.Equal(new[] { "once", "always", "always" }, calls);
    }
}
