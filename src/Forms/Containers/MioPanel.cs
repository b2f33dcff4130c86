namespace QuabeLor.Forms.Containers
{
    /// <summary>
    /// The application's panel.
    /// </summary>
    public class MioPanel : System.Windows.Forms.Panel
    {
    }
}
