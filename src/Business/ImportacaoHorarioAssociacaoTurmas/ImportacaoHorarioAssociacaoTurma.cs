/*
 * Entity over tblImportacaoHorarioAssociacaoTurma with an ID lookup and the list factory for lazy
 * loading. Validation does nothing, so CanUpdate and CanDelete always pass and ErrorMsg returns an
 * empty string.
 */
using System;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.ImportacaoHorarioAssociacaoTurmas
{
    public class ImportacaoHorarioAssociacaoTurma : tblImportacaoHorarioAssociacaoTurma
    {

        #region Constructor and Destructor

        public ImportacaoHorarioAssociacaoTurma(Sige3Database db)
            : base(db) { }
        #endregion

        #region System Tasks

        /// <summary>
        /// Unlike the lookups that return null on a miss, this one ignores the result of Select, so
        /// an object is returned even when no row matched id; a null check cannot tell a miss from
        /// a hit.
        /// </summary>
        public static ImportacaoHorarioAssociacaoTurma GetByID(long id)
        {
            // new search every time
            ImportacaoHorarioAssociacaoTurma item = new ImportacaoHorarioAssociacaoTurma(Sige3AppBase.Database);
            item.Select(id);
            return item;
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
            return new ImportacaoHorarioAssociacaoTurmaList(Database);
        }

        /// <summary>
        /// Returns an empty string, so this entity shows no name in generic lists.
        /// </summary>
        public override string DisplayName
        {
            get { return ""; }
        }
        #endregion
    }
}
