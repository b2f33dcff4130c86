namespace QuabeLor.Business
{
    /// <summary>
    /// An entity a setting can be given for (an application, a workstation, an operator).
    /// </summary>
    public interface IParamValue
    {
    }
}
