/*
 * Represents one Concelho row together with its validation. The constructor fills defaults,
 * CanUpdate and CanDelete set Error and return NoError, and ErrorMsg turns the stored Error into a
 * resource message. Run a Can method before reading ErrorMsg, because each Can call resets Error
 * first.
 */
namespace QuabeLor.Business
{
    using Data;
using Data.Sige3;
    using Strings;
    using Types;

    public class Concelho : tblConcelho
    {
        #region Init

        /// <summary>
        /// construtor para novos objectos na base de dados
        /// </summary>
        public Concelho(Sige3Database db) : base(db)
        {
            // New objects start not deleted, with an empty description and no district, so
            // CanUpdate rejects them until both are filled.
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            Descricao = "";
            refDistrito = 0;

        }

        #endregion

        #region Methods

        public Concelho Clone()
        {
            return (Concelho)MemberwiseClone();
        }

        /// <summary>
        /// Two objects count as equal when their ConcelhoID matches, whatever their other fields
        /// hold.
        /// </summary>
        public bool Equals(Concelho concelho)
        {
            if (concelho == null) return false;
            return concelho.ConcelhoID == ConcelhoID;
        }

        #endregion

        #region Errors

        public enum Errors
        {
            none, NomeNull, DistritoNULL
        }

        public Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.ENecessarioPreencherConcelho;
                case Errors.DistritoNULL:
                    return MioResources.ENecessarioEscolherDistrito;
            }
            // Errors.none and any value not listed give an empty message.
            return "";
        }

        public override bool NoError => Error == Errors.none;

        #endregion

        #region Can

        public override bool CanUpdate()
        {
            Error = Errors.none;

            // Only the first failure is kept: with Descricao empty and refDistrito 0, Error
            // becomes NomeNull, not DistritoNULL.
            if (NoError && (string.IsNullOrEmpty(Descricao))) Error = Errors.NomeNull;
            else if (NoError && (refDistrito == 0)) Error = Errors.DistritoNULL;
            return NoError;
        }

        public override bool CanDelete()
        {
            // Deletion is never blocked here, since Error is reset and nothing sets it again.
            Error = Errors.none;
            return NoError;
        }

        #endregion

        #region Select

        public static Concelho Select(Sige3Database db, long ID)
        {
            var result = new Concelho(db);
            if (!result.Select(ID)) result = null;
            return result;
        }

        /// <summary>
        /// Unlike Select, which returns null when no row matches, this returns the default-filled
        /// object even when the lookup finds nothing.
        /// </summary>
        internal static Concelho GetByID(Sige3Database dB, long p)
        {
            var c = new Concelho(dB);
            c.Select(p);
            return c;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new ConcelhoList(Database);
        }

        #endregion

        #region DisplayName

        public override string DisplayName => Descricao;

        #endregion

    }
}
