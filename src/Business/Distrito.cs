/*
 * Represents one Distrito row whose saves and deletes are checked against other rows. CanUpdate
 * rejects a description that another district already uses. CanDelete refuses while any Concelho
 * points to this district through refDistrito. Both checks load the full table on each call and
 * record the outcome in Error, which ErrorMsg turns into a resource message.
 */
namespace QuabeLor.Business
{
    using Data;
using Data.Sige3;
    using Strings;
    using Types;

    public class Distrito : tblDistrito
    {
        #region Init

        /// <summary>
        /// construtor para novos objectos na base de dados
        /// </summary>
        public Distrito(Sige3Database db) : base(db)
        {
            // The description defaults to empty, and CanUpdate does not reject an empty
            // description, only a duplicate one.
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            Descricao = "";
        }

        #endregion

        #region Methods

        public Distrito Clone()
        {
            return (Distrito)MemberwiseClone();
        }

        /// <summary>
        /// Equality is by DistritoID only.
        /// </summary>
        public bool Equals(Distrito Distrito)
        {
            if (Distrito == null) return false;
            return Distrito.DistritoID == DistritoID;
        }

        #endregion

        #region Errors

        public enum Errors
        {
            none, NomeDuplicado, ConcelhosAtribuidos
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
                case Errors.NomeDuplicado:
                    return MioResources.EsteNomeJaExiste;
                case Errors.ConcelhosAtribuidos:
                    return MioResources.DistritoComConcelhosAtribuidos;
            }
            // Errors.none yields an empty string.
            return "";
        }

        public override bool NoError => Error == Errors.none;

        #endregion

        #region Can

        public override bool CanUpdate()
        {
            Error = Errors.none;

            if (!NomeUnico()) Error = Errors.NomeDuplicado;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            // verificar se tem alguma concelho atribuido
            if (ConcelhosAtribuidos()) Error = Errors.ConcelhosAtribuidos;
            return NoError;
        }

        #endregion

        #region Select

        public static Distrito Select(Sige3Database db, long ID)
        {
            var result = new Distrito(db);
            // Returns null when no row has the given ID.
            if (!result.Select(ID)) result = null;
            return result;
        }       

        public override IDBEntityListBase GetListInstance()
        {
            return new DistritoList(Database);
        }

        #endregion

        #region DisplayName

        public override string DisplayName => Descricao;

        #endregion

        #region Can

        /// <summary>
        /// Compares lower-cased descriptions and skips the row with this DistritoID. Renaming
        /// district 5 to "NORTE" fails when district 3 is "Norte", while saving district 3 as
        /// "Norte" passes.
        /// </summary>
        private bool NomeUnico()
        {
            var lista = new DistritoList(Database);
            lista.SelectAll();
            if (lista != null && lista.Count > 0)
            {
                for (var i = 0; i < lista.Count; i++)
                {
                    if (lista[i].Descricao.ToLower() == Descricao.ToLower()
                        && lista[i].DistritoID != DistritoID)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Loads every Concelho and returns true at the first one whose refDistrito equals this
        /// DistritoID; an empty table gives false.
        /// </summary>
        private bool ConcelhosAtribuidos()
        {
            var lista = new ConcelhoList(Database);
            lista.SelectAll();
            if (lista == null || lista.Count == 0) return false;
            foreach (var concelho in lista)
            {
                if (concelho.refDistrito == DistritoID) return true;
            }
            return false;
        }

        #endregion

    }
}
