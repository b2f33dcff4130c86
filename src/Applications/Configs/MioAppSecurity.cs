namespace QuabeLor.Applications.Configs
{
    /// <summary>
    /// One security entry of an application: action name and level.
    /// </summary>
    public class MioAppSecurity
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
