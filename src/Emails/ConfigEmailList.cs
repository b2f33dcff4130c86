/*
 * Lists email configuration rows. A lookup by type casts the EmailTipos value to its int for the
 * query and returns either all matches or only the first one.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Data;
using System.Data.SqlClient;

namespace QuabeLor.Emails {
    public class ConfigEmailList : tblConfigEmailList<ConfigEmail> {
        public ConfigEmailList(Sige3Database db)
            : base(db) {
        }
        protected override ConfigEmail CreateItem(Sige3Database database) {
            return new ConfigEmail(database);
        }

        public static ConfigEmailList GetAll() {
            ConfigEmailList retList = new ConfigEmailList(Sige3AppBase.Database);
            retList.SelectAll();
            return retList;
        }

        /// <summary>
        /// Returns the first loaded row, or null when no row matches. Which row comes first depends
        /// on the order SelectRowByTipo loads them in.
        /// </summary>
        public static ConfigEmail GetByTipo(EmailTipos emailTipos) {
            ConfigEmailList list = new ConfigEmailList(Sige3AppBase.Database);
            list.SelectRowByTipo((int)emailTipos);
            if (list.Count > 0)
                return list[0];
            return null;
        }

        public static ConfigEmailList GetAllByTipo(EmailTipos emailTipos) {
            ConfigEmailList list = new ConfigEmailList(Sige3AppBase.Database);
            list.SelectRowByTipo((int)emailTipos);
            return list;
        }
    }
}
