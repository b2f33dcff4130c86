/*
 * Wraps a drawing-to-group link row with validation that never fails: Errors has only the value
 * none, so NoError is true, CanUpdate and CanDelete always pass, and ErrorMsg and DisplayName are
 * empty strings.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Relatorios.Desenhos
{
    /// <summary>
    /// Links a drawing to a report group.
    /// </summary>
    public class DesenhoGrupo : QuabeLor.Data.Sige3.rptDesenhoGrupo
    {
        public enum Errors
        {
            none
        }
        public Errors Error;

        public DesenhoGrupo(Sige3Database db)
            : base(db)
        {
        }

        public override string ErrorMsg()
        {
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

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

        /// <summary>
        /// Generic list code gets a DesenhoGrupoList bound to this entity's own Database, so the
        /// rows it loads come from the same database.
        /// </summary>
        public override IDBEntityListBase GetListInstance()
        {
            return new DesenhoGrupoList(this.Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
