/*
 * Business entity over the tblEquitracCarregamentoPendente row type, adding a lookup by ID and the
 * list factory used for lazy loading. There are no validation rules: CanUpdate and CanDelete reset
 * the error to none and so always return true, and ErrorMsg always yields an empty string.
 */
using System;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor.Entidades;

namespace QuabeLor.Business.EquitracCarregamentoPendentes
{
    public class EquitracCarregamentoPendente : tblEquitracCarregamentoPendente
    {

        #region Constructor and Destructor

        public EquitracCarregamentoPendente(Sige3Database db)
            : base(db) { }
        #endregion

        #region System Tasks

        /// <summary>
        /// Returns null when Select finds no row for id, so callers must check the result before
        /// use; the item is bound to the application-wide database.
        /// </summary>
        public static EquitracCarregamentoPendente GetByID(long id)
        {
            EquitracCarregamentoPendente item = new EquitracCarregamentoPendente(Sige3AppBase.Database);
            return item.Select(id) ? item : null;
        }



        #endregion

        #region Errors

        public enum Errors { none}

        private Errors Error = Errors.none;
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
            }
            return "";
        }
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }
        #endregion

        #region Safe Update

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
        #endregion

        #region Lazy Object

        public override IDBEntityListBase GetListInstance()
        {
            return new EquitracCarregamentoPendenteList(Database);
        }

        /// <summary>
        /// Empty display name, so this entity shows no text where generic lists ask for one.
        /// </summary>
        public override string DisplayName
        {
            get { return ""; }
        }
        #endregion
    }
}
