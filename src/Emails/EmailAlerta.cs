/*
 * Records that an alert was sent to an email address at a given time and of a given type. The int
 * Tipo column of the base row is shown three ways: as the EmailAlertaTipos enum, as the raw int
 * and as the enum's name. Registar builds and inserts a row in one call.
 * EmailAlertaList.GetLastAlerta reads the most recent row for an address and type. Validation is
 * empty, so the update and delete checks always pass.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Data;
using System;
using System.Data;
using System.Data.SqlClient;
using QuabeLor.Strings;
using QuabeLor.Business;

namespace QuabeLor.Emails {
    public class EmailAlerta : regEmailAlerta {
        public enum Errors {
            none,
            NomeError
        }
        private EmailAlerta.Errors Error;

        #region Constructors

        public EmailAlerta(Sige3Database db)
            : base(db) {
        }
        #endregion

        #region static methods

        public static EmailAlerta GetByID(long id) {
            EmailAlerta obj = new EmailAlerta(Sige3AppBase.Database);
            ((IDBEntity)obj).Select(id);
            return obj;
        }
        /// <summary>
        /// Hides the base int column behind the enum. Reading casts the stored int without checking
        /// it, and writing stores the enum's int value.
        /// </summary>
        public EmailAlertaTipos Tipo {
            get { return (EmailAlertaTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        /// <summary>
        /// Gives raw int access to the same column, for example so a value can be passed to
        /// EmailAlertaList.GetLastAlerta, which takes an int type.
        /// </summary>
        public int TipoAsInt {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }

        /// <summary>
        /// Gives the enum member's name. A stored int that matches no member comes back as its
        /// digits, for example "7".
        /// </summary>
        public string TipoAsStr { get { return Tipo.ToString(); } }
        #endregion

        #region methods

        public override string ErrorMsg() {
            return this.ErrorMsg(this.Error);
        }
        public string ErrorMsg(EmailAlerta.Errors error) {
            EmailAlerta.Errors errors;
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
                return this.Error == EmailAlerta.Errors.none;
            }
        }

        #endregion

        #region interface methods

        public override bool CanUpdate() {
            this.Error = EmailAlerta.Errors.none;
            return NoError;
        }

        public override bool CanDelete() {
            Error = Errors.none;
            return NoError;
        }
        
        public override IDBEntityListBase GetListInstance() {
            return new EmailAlertaList(base.Database);
        }
        public override string DisplayName {
            get {
                return "";
            }
        }
        #endregion

        #region Extra

        /// <summary>
        /// Inserts a new row straight away with the given address, time and type. The inserted id
        /// is discarded, and no check for an earlier alert is made here.
        /// </summary>
        public static void Registar(string p, DateTime dateTime, EmailAlertaTipos tipo) {
            EmailAlerta alerta = new EmailAlerta(Sige3AppBase.Database);
            alerta.Email = p;
            alerta.Data = dateTime;
            alerta.Tipo = tipo;
            alerta.Insert();
        }

        #endregion
    }
}
