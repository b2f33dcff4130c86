/*
 * Lists alert log rows, either all of them or the latest one for a given address and alert type.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Data;
using System.Data.SqlClient;

namespace QuabeLor.Emails {
    public class EmailAlertaList : regEmailAlertaList<EmailAlerta> {
        public EmailAlertaList(Sige3Database db)
            : base(db) {
        }
        protected override EmailAlerta CreateItem(Sige3Database database) {
            return new EmailAlerta(database);
        }

        public static EmailAlertaList GetAll() {
            EmailAlertaList retList = new EmailAlertaList(Sige3AppBase.Database);
            retList.SelectAll();
            return retList;
        }

        /// <summary>
        /// Returns the first row SelectLastSent loads for this address and type, or null when none
        /// exists.
        /// </summary>
        public static EmailAlerta GetLastAlerta(string email, int tipo) {
            EmailAlertaList emailList = new EmailAlertaList(Sige3AppBase.Database);
            emailList.SelectLastSent(email,tipo);
            if (emailList.Count == 0)
                return null;
            return emailList[0];
        }
    }
}
