using Newtonsoft.Json;

namespace QuabeLor.Net.Frames
{
    /// <summary>
    /// Connection data of a named database, as the application or the server gives it. Built from
    /// the name alone it carries no connection (IsEmpty).
    /// </summary>
    public class DBConnectionStringResponse
    {
        public DBConnectionStringResponse(string name)
            : this(name, "", "", "", "")
        {
        }

        [JsonConstructor]
        public DBConnectionStringResponse(string name, string server, string database, string userID, string password)
        {
            Name = name;
            Server = server;
            Database = database;
            UserID = userID;
            Password = password;
        }

        public string Name { get; private set; }
        public string Server { get; private set; }
        public string Database { get; private set; }
        public string UserID { get; private set; }
        public string Password { get; private set; }

        [JsonIgnore]
        public bool IsEmpty
        {
            get { return string.IsNullOrEmpty(Server); }
        }
    }
}
