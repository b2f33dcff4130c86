/*
 * Wraps one card-technology record. The static GetByID loads a single row by ID from the shared
 * application database. The validation hooks the base class relies on (CanUpdate, CanDelete,
 * NoError, ErrorMsg) are tied to an error enum with the single value none, so they never block a
 * write and only ever give an empty message.
 */
using System;
using System.Linq;


using QuabeLor.Data.Sige3;
using QuabeLor.Data;

using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Contabilidade;

namespace QuabeLor.Business.CartaoTipoTecnologias
{
    public class CartaoTipoTecnologia : enumCartaoTipoTecnologia
    {
        #region / .ctor /

        /// <summary>
        /// Creates a new instance of this class
        /// </summary>
        /// <param name="db">QuabeLor.Data.Sige3.Sige3Database</param>
        public CartaoTipoTecnologia(Sige3Database db)
            : base(db)
        {
          
        }
        #endregion / .ctor /

        #region / Methods /

        #region Template methods /

        #region / Select methods /

        /// <summary>
        /// Builds an instance on the application-wide database and returns it only when Select
        /// finds the row. A missing ID gives null, not an empty object, so callers must check the
        /// result.
        /// </summary>
        public static CartaoTipoTecnologia GetByID(Int64 id)
        {
            CartaoTipoTecnologia ct = new CartaoTipoTecnologia(Sige3AppBase.Database);
            if (ct.Select(id)) return ct;
            return null;
        }

        #endregion / Select methods /

        #region Errors

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Every Errors value falls through to the default branch, so the message is always the
        /// empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }
        }

        #region NoError
        public override bool NoError { get { return Error == Errors.none; } }
        #endregion

        #endregion Errors

        #region / CanUpdate /

        /// <summary>
        /// Clears Error before testing NoError, so the result is always true and any earlier error
        /// state is thrown away.
        /// </summary>
        public override bool CanUpdate()
        {
            this.Error = Errors.none;
            return this.NoError;
        }

        #endregion / CanUpdate /

        #region / CanDelete /

        /// <summary>
        /// Same pattern as CanUpdate: deletion is always allowed.
        /// </summary>
        public override bool CanDelete()
        {
            this.Error = Errors.none;
            return this.NoError;
        }
        #endregion / CanDelete /
        #region / GetListInstance /

        /// <summary>
        /// Gives the base class a list type built on this instance's Sige3Database, so lists it
        /// creates use the same database object.
        /// </summary>
        public override IDBEntityListBase GetListInstance()
        {
            return new CartaoTipoTecnologiaList(base.Database);
        }
        #endregion / GetListInstance /

        #region INavigation
        public override string DisplayName { get { return ""; } }
        #endregion INavigation
        #endregion Template methods /

        #endregion / Methods /

        /// <summary>
        /// Written only by CanUpdate and CanDelete, which both set it to none; NoError and ErrorMsg
        /// read it.
        /// </summary>
        private Errors Error;

        public enum Errors
        {
            none
        }
    }
}
