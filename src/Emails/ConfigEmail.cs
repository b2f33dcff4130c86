/*
 * Entity for an e-mail template row whose checks never fail. Its only error value is none, so
 * CanUpdate and CanDelete always allow the change, and its list comes from ConfigEmailList and its
 * display name from Assunto.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Data;

namespace QuabeLor.Emails {
    /// <summary>
    /// E-mail template row: subject, body and type, tied to a server configuration.
    /// ConfigEmailList.GetByTipo reads it back by type.
    /// </summary>
    public class ConfigEmail : tblConfigEmail {
        public enum Errors {
            none
        }
        /// <summary>
        /// Private, and only ever none, so ErrorMsg stays empty.
        /// </summary>
        private ConfigEmail.Errors Error;

        #region Constructors

        public ConfigEmail(Sige3Database db)
            : base(db) {
        }
        #endregion

        #region interface methods

        public override string ErrorMsg() {
            return "";
        }

        public override bool NoError {
            get {
                return this.Error == ConfigEmail.Errors.none;
            }
        }

        /// <summary>
        /// Resets Error before reporting, so a row is never refused.
        /// </summary>
        public override bool CanUpdate() {
            this.Error = ConfigEmail.Errors.none;
            return NoError;
        }

        public override bool CanDelete() {
            this.Error = ConfigEmail.Errors.none;
            return NoError;
        }

        public override IDBEntityListBase GetListInstance() {
            return new ConfigEmailList(base.Database);
        }

        /// <summary>
        /// The subject text serves as the row's name.
        /// </summary>
        public override string DisplayName {
            get {
                return Assunto;
            }
        }

        #endregion
    }
}
