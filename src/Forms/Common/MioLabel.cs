namespace QuabeLor.Forms.Common
{
    /// <summary>
    /// The application's label; FormTranslate translates its text.
    /// </summary>
    public class MioLabel : System.Windows.Forms.Label
    {
    }
}
