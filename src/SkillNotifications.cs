   
// the Notification constants used by the application.
public sealed class SkillNotifications
{
    /// <summary>
    /// Must match the string SkillSyncCommand sends, which is written there as a literal.
    /// </summary>
    public const string ROLE_SKILLS_CHANGED = "ROLE_SKILLS_CHANGED";
    // only static members, so declared sealed and no need to instantiate
    public SkillNotifications(){}
}
