using System.Collections.Generic;
using System.Configuration;
using System.Xml;

namespace QuabeLor.Applications.Configs
{
    /// <summary>
    /// The "Connections" section of the app config: named database connections, each an
    /// &lt;add name="" server="" database="" username="" password=""/&gt; element. Declared as
    /// &lt;section name="Connections" type="QuabeLor.Applications.Configs.AppConnectionStrings, BusinessLayer"/&gt;.
    /// </summary>
    public class AppConnectionStrings : IConfigurationSectionHandler
    {
        private readonly Dictionary<string, AppConnectionString> _items = new Dictionary<string, AppConnectionString>();

        /// <summary>
        /// The connection of that name, or null.
        /// </summary>
        public AppConnectionString Get(string name)
        {
            AppConnectionString cn;
            return name != null && _items.TryGetValue(name, out cn) ? cn : null;
        }

        public object Create(object parent, object configContext, XmlNode section)
        {
            var r = new AppConnectionStrings();
            foreach (XmlNode n in section.ChildNodes)
            {
                if (n.NodeType != XmlNodeType.Element || n.Name != "add")
                    continue;
                var cn = new AppConnectionString
                {
                    Name = Attr(n, "name"),
                    Server = Attr(n, "server"),
                    Database = Attr(n, "database"),
                    Username = Attr(n, "username"),
                    Password = Attr(n, "password")
                };
                r._items[cn.Name] = cn;
            }
            return r;
        }

        private static string Attr(XmlNode n, string name)
        {
            var a = n.Attributes[name];
            return a == null ? "" : a.Value;
        }
    }
}
