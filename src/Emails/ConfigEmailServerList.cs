/*
 * Lists SMTP server configuration rows. GetDefault picks the first loaded row, and EmailSend uses
 * that row's settings on every send.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace QuabeLor.Emails {
    public class ConfigEmailServerList : tblConfigEmailServerList<ConfigEmailServer> {
        public ConfigEmailServerList(Sige3Database db)
            : base(db) {
        }
        protected override ConfigEmailServer CreateItem(Sige3Database database) {
            return new ConfigEmailServer(database);
        }

        public static ConfigEmailServerList GetAll() {
            ConfigEmailServerList retList = new ConfigEmailServerList(Sige3AppBase.Database);
            retList.SelectAll();
            return retList;
        }

        /// <summary>
        /// Loads every row and returns the first, or null when the table has none. The "default"
        /// row is simply whichever one SelectAll returns first.
        /// </summary>
        public static ConfigEmailServer GetDefault() {
            ConfigEmailServerList List = new ConfigEmailServerList(Sige3AppBase.Database);
            List.SelectAll();
            return List.FirstOrDefault();
        }
    }
}
