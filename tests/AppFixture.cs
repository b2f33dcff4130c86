using System;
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
        }

        public void Dispose()
        {
            App.Stop();
        }
    }
}
