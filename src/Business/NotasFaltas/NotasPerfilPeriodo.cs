/*
 * Record of the NotasPerfilPeriodo table. Its validation follows the same pattern as the other
 * records: constructor defaults, an Error field that is reset at the start of each check, and a
 * name that is required. Deleting a record also deletes the NotasPeriodo rows found by its ID, and
 * only after its own deletion succeeds.
 */
using System;

namespace QuabeLor.Business.NotasFaltas
{
    /// <summary>
    /// Registro da Tabela NotasPerfilPeriodo
    /// </summary>
    public class NotasPerfilPeriodo : Data.Sige3.tblNotasPerfilPeriodo
    {
        #region Errors
        /// <summary>
        /// Holds the result of the most recent CanUpdate or CanDelete call.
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

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return Strings.MioResources.É_necessário_preencher_o_nome;
            }
            return "";
        }
        #endregion

        public NotasPerfilPeriodo(Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public new NotasPerfilPeriodo Clone()
        {
            return (NotasPerfilPeriodo)this.MemberwiseClone();
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// Error is reset first, so an earlier failure does not carry over. Only a null or empty
        /// Nome is rejected.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            if (NoError && String.IsNullOrEmpty(base.Nome))
                Error = Errors.NomeNull;

            return NoError;
        }

        /// <summary>
        /// Nothing is checked, so the result is always true.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        public override string ToString()
        {
            return Nome;
        }

        /// <summary>
        /// Creates the instance and loads the row with ID p into it. Callers get the object back
        /// whatever Select finds.
        /// </summary>
        public static NotasPerfilPeriodo Select(Data.Sige3.Sige3Database Database, long p)
        {
            NotasPerfilPeriodo item = new NotasPerfilPeriodo(Database);
            item.Select(p);
            return item;
        }

        public override Data.IDBEntityListBase GetListInstance()
        {
            return new NotasPerfilPeriodoList(this.Database);
        }

        public override string DisplayName
        {
            get
            {
                return Nome;
            }
        }

        /// <summary>
        /// Child periods are loaded by this profile's ID and deleted only when the base delete
        /// reports success. Their own results are ignored, and the method returns the base result
        /// alone.
        /// </summary>
        public override bool Delete()
        {
            bool ok = base.Delete();
            if (ok)
            {
                NotasPeriodoList lista = NotasPeriodoList.GetByPerfilID(ID);
                for (int i = 0; i < lista.Count; i++)
                {
                    lista[i].Delete();
                }
            }
            return ok;
        }
    }
}
