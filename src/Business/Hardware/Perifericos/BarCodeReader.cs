namespace QuabeLor.Business.Hardware.Perifericos
{
    /// <summary>
    /// The workstation's bar code reader (MioApplication.BarCode), one for the application.
    /// </summary>
    public class BarCodeReader
    {
    }
}
