namespace QuabeLor.Forms.Data
{
    /// <summary>
    /// The application's grid; FormTranslate translates its column headers.
    /// </summary>
    public class MioDataGridView : System.Windows.Forms.DataGridView
    {
    }
}
