namespace QuabeLor.Forms.Common
{
    /// <summary>
    /// The application's button; FormTranslate translates its text.
    /// </summary>
    public class MioBotao : System.Windows.Forms.Button
    {
    }
}
