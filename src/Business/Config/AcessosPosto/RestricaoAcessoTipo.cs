/*
 * Wraps a row of the restriction-type table with the entity hooks the data layer expects, but
 * defines no validation. Error is only ever set to none, so CanUpdate and CanDelete both return
 * true.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Config.AcessosPosto
{
    public class RestricaoAcessoTipo : enumRestricaoAcessoTipo
    {
        #region Não Colunas
        // Errors
        #region Errors

        public enum Errors
        {
            none,
        }
        #endregion
        #endregion

        /// <summary>
        /// Private, so only CanUpdate and CanDelete write it, and both write none.
        /// </summary>
        private Errors Error;

        public RestricaoAcessoTipo(Sige3Database db)
            : base(db)
        {
        }

        public override string ErrorMsg() { return ErrorMsg(Error); }
        public string ErrorMsg(Errors error)
        {
            Errors err;
            switch (error)
            {
                default:
                    err = error;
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

        public override QuabeLor.Data.IDBEntityListBase GetListInstance() { return new RestricaoAcessoTipoList(base.Database); }
        public override string DisplayName
        {
            get
            {
                return "";
            }
        }
    }
}
