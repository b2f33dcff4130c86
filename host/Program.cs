using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using QuabeLor.Applications;

namespace QuabeLor.Host
{
    /// <summary>
    /// host.exe [application]: creates the application class named by the argument (or the
    /// setting "Application"; SIGE3WebServiceApp when neither is given), calls its SetConnection
    /// and Start, and runs until the application asks to close, Ctrl+C (in a terminal), or a
    /// "stop" line on the standard input; then it calls Stop. Exit code 0 when it stopped cleanly, 1 when it did not
    /// start (or stop) cleanly.
    /// </summary>
    public static class Program
    {
        private static readonly ManualResetEvent stopped = new ManualResetEvent(false);

        public static int Main(string[] args)
        {
            string name = args.Length > 0 ? args[0] : System.Configuration.ConfigurationManager.AppSettings["Application"];
            if (string.IsNullOrEmpty(name))
                name = "SIGE3WebServiceApp";

            Type type = typeof(MioApplicationBase).Assembly.GetTypes()
                .FirstOrDefault(t => !t.IsAbstract && typeof(MioApplicationBase).IsAssignableFrom(t) && (t.Name == name || t.FullName == name));
            if (type == null)
            {
                Console.Error.WriteLine("host: application not found: " + name);
                return 1;
            }

            MioApplicationBase app;
            try
            {
                app = (MioApplicationBase)Activator.CreateInstance(type);
                type.GetMethod("SetConnection", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null)?.Invoke(null, null);
                app.OnCloseApplication += () => stopped.Set();
                app.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("host: " + name + " did not start: " + (ex is TargetInvocationException ? ex.InnerException : ex));
                return 1;
            }
            if (MioApplicationBase.Closing)
            {
                // The application refused to run (e.g. a database of another version).
                app.Stop();
                Console.Error.WriteLine("host: " + name + " did not start");
                return 1;
            }
            type.GetField("Started", BindingFlags.Public | BindingFlags.Static)?.SetValue(null, true);

            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stopped.Set(); };
            new Thread(ReadStop) { IsBackground = true }.Start();
            stopped.WaitOne();

            try
            {
                app.Stop();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("host: " + name + " did not stop cleanly: " + ex);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// A "stop" line stops the program; the end of the input does not (a program started
        /// without input keeps running).
        /// </summary>
        private static void ReadStop()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
                if (line.Trim().Equals("stop", StringComparison.OrdinalIgnoreCase))
                    stopped.Set();
        }
    }
}
