using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.DebitosDirectos
{
    /// <summary>
    /// The direct-debit settings (creditor account and identifier, operation type …); one row.
    /// </summary>
    public class ConfigDebitoDirecto : corConfigDebitoDirecto
    {
        public ConfigDebitoDirecto(Sige3Database db) : base(db) { }

        /// <summary>
        /// The stored settings, or new (unsaved) ones when there are none yet.
        /// </summary>
        public static ConfigDebitoDirecto GetDefault()
        {
            var l = new ConfigDebitoDirectoList(Sige3AppBase.Database);
            l.SelectAll();
            return l.FirstOrDefault() ?? new ConfigDebitoDirecto(Sige3AppBase.Database);
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new ConfigDebitoDirectoList(Database);
        }
    }
}
