namespace QuabeLor.Forms.Containers
{
    /// <summary>
    /// The application's group box; FormTranslate translates its caption.
    /// </summary>
    public class MioGroupBox : System.Windows.Forms.GroupBox
    {
    }
}
