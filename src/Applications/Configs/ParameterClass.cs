using System.Collections.Generic;

namespace QuabeLor.Applications.Configs
{
    /// <summary>
    /// Parameters of an application, as the configuration loads them.
    /// </summary>
    public class ParameterClass
    {
        private readonly List<MioAppParam> _items = new List<MioAppParam>();

        public List<MioAppParam> Items
        {
            get { return _items; }
        }
    }
}
