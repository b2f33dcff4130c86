/*
 * Stores SMS error codes with their messages. SMSError.Insert builds and saves a record in one
 * call, and SMSErrorList.GetByCodigo looks one up by code. The only error value is none, so
 * validation always passes and ErrorMsg is empty.
 */
using System.Linq;
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
namespace QuabeLor.Business.SMS
{
    public partial class SMSErrorList : tblSMSErrorList<SMSError>
    {
        public SMSErrorList(Sige3Database db) : base(db) { }

        protected override SMSError CreateItem(Sige3Database database)
        {
            return new SMSError(database);
        }

        public static SMSErrorList GetAll()
        {
            SMSErrorList list = new SMSErrorList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }

        /// <summary>
        /// Only the first row found for the code is returned, or null when there is none.
        /// </summary>
        public static SMSError GetByCodigo(int Codigo)
        {
            SMSErrorList list = new SMSErrorList(Sige3AppBase.Database); list.SelectByCodigo(Codigo);
            return list.FirstOrDefault();
        }
    }

    public partial class SMSError : tblSMSError
    {
        public SMSError(Sige3Database db) : base(db)
        {
            
        }

        /// <summary>
        /// Stays at none, because every check resets it to none.
        /// </summary>
        private Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.none:
                    break;                        
                default:
                    break;
            }
            return "";
        }

        public override bool NoError { get { return Error == Errors.none; } }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new SMSErrorList(Database);
        }

        public override string DisplayName
        {
            get{return "";}
        }

        #region helper methods

        /// <summary>
        /// p becomes Codigo. The record is built on the shared application database, and the result
        /// is whatever the base Insert returns.
        /// </summary>
        public static long Insert(int p,string erro)
        {
            SMSError error = new SMSError(Sige3AppBase.Database);
            error.Codigo = p;
            error.ErrorMessage = erro;
            return error.Insert();
        }
        #endregion  

        public enum Errors
        {
            none ,           
        }
    }
}
