namespace QuabeLor.Applications.Configs
{
    /// <summary>
    /// One named connection of the "Connections" section.
    /// </summary>
    public class AppConnectionString
    {
        public string Name { get; set; }
        public string Server { get; set; }
        public string Database { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
