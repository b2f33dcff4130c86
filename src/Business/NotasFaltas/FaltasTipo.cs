/*
 * Record of the FaltasTipo table, with name validation and lookup helpers. New instances start
 * marked not deleted, stamped with the current time and with USR and PC set to 0. CanUpdate and
 * CanDelete reset Error before checking, so ErrorMsg reflects only the most recent check. GetTipo
 * finds or creates a type named after a suffix and always saves it before returning it.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using System;
using System.Linq;

namespace QuabeLor.Business.NotasFaltas
{
    /// <summary>
    /// Registro da Tabela FaltasTipo
    /// </summary>
    public class FaltasTipo : Data.Sige3.tblFaltasTipo
    {
        #region Errors
        /// <summary>
        /// Set by CanUpdate and CanDelete; NoError and ErrorMsg() read it.
        /// </summary>
        public Errors Error;
        public enum Errors
        {
            none,
            NomeNull,
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Any value other than NomeNull, including none, yields an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.É_necessário_preencher_o_nome;
            }
            return "";
        }
        #endregion

        public FaltasTipo(Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public new FaltasTipo Clone()
        {
            return (FaltasTipo)this.MemberwiseClone();
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// The NoError test keeps the first error found if more checks are added after this one. A
        /// null or empty Nome fails.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            if (NoError && String.IsNullOrEmpty(base.Nome))
                Error = Errors.NomeNull;

            return NoError;
        }

        /// <summary>
        /// No condition is checked, so deletion is always allowed.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        public override Data.IDBEntityListBase GetListInstance()
        {
            return new FaltasTipoList(base.Database);
        }
        public override string DisplayName
        {
            get { return Nome; }
        }

        /// <summary>
        /// Select fills this new instance by ID. The instance is returned whatever Select finds.
        /// </summary>
        public static FaltasTipo Get(Sige3Database database, long ID)
        {
            var f = new FaltasTipo(database);
            f.Select(ID);
            return f;
        }

        /// <summary>
        /// Loads every type and matches the name exactly, case included. A match that is found is
        /// also saved again by UpdateOrInsert.
        /// </summary>
        public static FaltasTipo GetTipo(string tipo)
        {
            var lista = FaltasTipoList.GetAll();
            var result = lista.Find(p => p.Nome == "Faltas " + tipo);
            if (result == null)
            {
                result = new FaltasTipo(Sige3.Business.Sige3AppBase.Database);
                result.Nome = MioResources.Faltas + " " + tipo;
            }
            result.UpdateOrInsert();
            return result;
        }
    }
}
