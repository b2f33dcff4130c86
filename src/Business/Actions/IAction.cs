namespace QuabeLor.Business.Actions
{
    /// <summary>
    /// A security action (Action).
    /// </summary>
    public interface IAction
    {
    }
}
