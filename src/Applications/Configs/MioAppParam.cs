namespace QuabeLor.Applications.Configs
{
    /// <summary>
    /// One application parameter: key and value.
    /// </summary>
    public class MioAppParam
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
