using QuabeLor.Data;
using QuabeLor.Net.Frames;

namespace QuabeLor.Applications
{
    /// <summary>
    /// Application that owns a database: it creates it and gives the connection data and the
    /// update server's address.
    /// </summary>
    public interface IMioAppDatabase
    {
        IDBBase CreateDatabase();

        /// <summary>
        /// remoto: asked by another machine through the server, so the stored password is passed
        /// as it is.
        /// </summary>
        DBConnectionStringResponse GetDBConnectionString(string name, bool remoto);

        FrameUpdateServerConnection GetUpdateConnectionString();

        FrameUpdateServerConnection2 GetUpdateConnectionString2();
    }
}
