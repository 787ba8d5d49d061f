namespace iValidator.Core.Rules
{
    /// <summary>
    /// The rule set held by the application; the port trace calls none of its members.
    /// </summary>
    public class clsRules3
    {
    }
}
