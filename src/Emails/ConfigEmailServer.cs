/*
 * Represents one SMTP server configuration row. EmailSend.SetByServer reads its host, sender,
 * user, password, port, SSL flag and receipt flags. Rows are loaded by id or through
 * ConfigEmailServerList. Validation is empty: CanUpdate and CanDelete reset the error to none and
 * so always return true, ErrorMsg always gives an empty string, and Insert and Update pass
 * straight to the base table class.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Data;
using System.Data;
using System.Data.SqlClient;
using QuabeLor.Strings;
using QuabeLor.Business;
using QuabeLor.Data;

namespace QuabeLor.Emails {
    public class ConfigEmailServer : tblConfigEmailServer {
        public enum Errors {
            none,
            NomeError
        }
        private ConfigEmailServer.Errors Error;

        #region Constructors

        public ConfigEmailServer(Sige3Database db)
            : base(db) {
        }
        #endregion

        #region static methods

        /// <summary>
        /// Creates the object on the shared application database and loads the row through the
        /// IDBEntity interface.
        /// </summary>
        public static ConfigEmailServer GetByID(long id) {
            ConfigEmailServer obj = new ConfigEmailServer(Sige3AppBase.Database);
            ((IDBEntity)obj).Select(id);
            return obj;
        }

        #endregion

        #region methods

        public override string ErrorMsg() {
            return this.ErrorMsg(this.Error);
        }
        public string ErrorMsg(ConfigEmailServer.Errors error) {
            ConfigEmailServer.Errors errors;
            switch (error) {
                default:
                    errors = error;
                    break;
            }
            return "";
        }
        public override long Insert() {
            return base.Insert();
        }
        public override bool Update() {
            return base.Update();
        }

        #endregion

        #region interface properties

        public override bool NoError {
            get {
                return this.Error == ConfigEmailServer.Errors.none;
            }
        }

        #endregion

        #region interface methods

        /// <summary>
        /// Error is reset to none just before NoError is read, so this returns true every time.
        /// </summary>
        public override bool CanUpdate() {
            this.Error = ConfigEmailServer.Errors.none;
            return NoError;
        }

        public override bool CanDelete() {
            Error = Errors.none;
            return NoError;
        }
        
        public override IDBEntityListBase GetListInstance() {
            return new ConfigEmailServerList(base.Database);
        }
        public override string DisplayName {
            get {
                return "";
            }
        }

        #endregion

    }
}
