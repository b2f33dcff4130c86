using System;
using System.Collections.Specialized;
using System.Configuration;
using QuabeLor.Applications.SIGE3;
using Xunit;

namespace QuabeLor.Tests
{
    /// <summary>
    /// The application is one instance a process (MioApplicationBase.Instance): the tests that
    /// need it share one, started as host/Program.cs starts it, from this assembly's config.
    /// </summary>
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }

    public sealed class AppFixture : IDisposable
    {
        public readonly SIGE3WebServiceApp App = new SIGE3WebServiceApp();

        public AppFixture()
        {
            SIGE3WebServiceApp.SetConnection();
            App.Start();
            SIGE3WebServiceApp.Started = true;
            settings = new NameValueCollection(ConfigurationManager.AppSettings);
        }

        /// <summary>
        /// Under Mono the first SOAP call in the test host's AppDomain swaps the configuration
        /// system, after which appSettings reads empty: a test that makes one puts back the
        /// settings read at the start.
        /// </summary>
        private static NameValueCollection settings;

        public static void PutBackSettings()
        {
            foreach (string key in settings)
                if (ConfigurationManager.AppSettings[key] == null)
                    ConfigurationManager.AppSettings.Set(key, settings[key]);
        }

        public void Dispose()
        {
            App.Stop();
        }
    }
}
