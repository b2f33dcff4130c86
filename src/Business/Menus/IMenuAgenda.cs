namespace QuabeLor.Business.Menus
{
    /// <summary>
    /// A scheduled menu.
    /// </summary>
    public interface IMenuAgenda
    {
    }
}
