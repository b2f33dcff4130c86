// The shape the stand-in servers share, so that one start (stubs/Start, "standin <name>") runs any
// of them for a user. Own code. A stand-in class carries [StandIn("name")], implements IStandIn and
// has a constructor (NameValueCollection settings, TextWriter log): it reads its address from the
// settings (host/App.config's appSettings), listens there and prints what it receives to the log.
using System;
using System.Collections.Specialized;
using System.IO;

namespace Stubs
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StandInAttribute : Attribute
    {
        public StandInAttribute(string name)
        {
            Name = name;
        }

        /// <summary>The name the start is given.</summary>
        public string Name { get; private set; }
    }

    public interface IStandIn : IDisposable
    {
        /// <summary>Where it listens.</summary>
        string Url { get; }

        /// <summary>
        /// A line typed on the start's input: what a person does outside (pays a reference at a cash
        /// machine, …). Returns what to print back.
        /// </summary>
        string Comando(string linha);
    }

    public static class StandInSettings
    {
        /// <summary>The setting's value; the stand-in can't start without it.</summary>
        public static string Get(NameValueCollection settings, string key)
        {
            string v = settings[key];
            if (string.IsNullOrEmpty(v))
                throw new ArgumentException("setting " + key + " is missing");
            return v;
        }
    }
}
