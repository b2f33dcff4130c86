using System.IO;

namespace QuabeLor.Applications
{
    /// <summary>
    /// Application that writes its own app config file when it has none.
    /// </summary>
    public interface IMioAppConfig
    {
        void CreateAppConfig(TextWriter file);
    }
}
