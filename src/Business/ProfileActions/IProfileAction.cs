using QuabeLor.Business.Actions;

namespace QuabeLor.Business.ProfileActions
{
    /// <summary>
    /// An action granted by a security profile.
    /// </summary>
    public interface IProfileAction
    {
        IAction Action { get; }
    }
}
