/*
 * Wraps one tblUpdatePostos record as a business entity. The constructor stamps audit defaults,
 * and static finders load one row by ID, by the posto and application this process runs as, or by
 * a given posto. Two name properties look up the related posto and application on first read and
 * cache the answer on the instance. The finders and properties use different database handles: the
 * instance's own Database, Sige3AppBase.Database and MioApplication.SIGE.Database, so which store
 * is read depends on the member called.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Config;
using QuabeLor.Types;
using QuabeLor.Strings;

namespace QuabeLor.Business.NotasFaltas
{
    public class UpdatePostos : tblUpdatePostos
    {
        public enum Errors
        {
            none,
        }

        #region Construtor

        /// <summary>
        /// Defaults for a fresh record: not deleted and stamped with the current time.
        /// </summary>
        public UpdatePostos(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// Shallow copy: the clone shares reference fields and carries over any cached posto and
        /// application names.
        /// </summary>
        public UpdatePostos Clone()
        {
            return ((UpdatePostos)MemberwiseClone());
        }

        /// <summary>
        /// Identity is by ID alone, so two instances loaded separately for the same row compare
        /// equal; null gives false.
        /// </summary>
        public bool Equals(UpdatePostos Ano)
        {
            if (Ano == null) return false;
            else return (Ano.ID == ID);
        }

        public override bool CanUpdate()
        {
            return true;
        }

        #endregion

        #region Errors
        /// <summary>
        /// Nothing in this class assigns Error, so it keeps its default none and NoError stays true
        /// unless outside code sets it.
        /// </summary>
        public Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default: return "</span></ul></I>";
            }
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        #endregion

        string _NomePosto;
        string _NomeAplicacao;

        /// <summary>
        /// Loaded from refPosto on first read and then cached; nothing here clears the cache, so
        /// changing refPosto afterwards still returns the old name.
        /// </summary>
        public string NomePosto
        {
            get
            {
                if (_NomePosto != null) return _NomePosto;
                Config.RedeSIGE.Postos.Posto posto =  Config.RedeSIGE.Postos.Posto.GetByID(this.Database, refPosto);
                _NomePosto = posto.Nome;
                return _NomePosto;
            }
        }

        /// <summary>
        /// Unlike NomePosto, this looks the application up in Sige3AppBase.Database and caches an
        /// empty string when none is found, so a missing application isn't queried again.
        /// </summary>
        public string NomeAplicacao
        {
            get
            {
                if (_NomeAplicacao != null) return _NomeAplicacao;
                Config.Aplicacoes.Aplicacao app = Config.Aplicacoes.Aplicacao.GetByID(Sige3AppBase.Database, refAplicacao);
                if(app == null) _NomeAplicacao = "";
                else _NomeAplicacao = app.Nome;
                return _NomeAplicacao;
            }
        }


        #region Can
        public override bool CanDelete()
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Returns null when Select finds no row with this ID, otherwise the loaded instance.
        /// </summary>
        public static UpdatePostos GetByID(Sige3Database db, long ID)
        {
            UpdatePostos up = new UpdatePostos(db);
            if (!up.Select(ID)) return null;
            else return up;
        }

        #region DBEntityBase

        public override IDBEntityListBase GetListInstance()
        {

            return new UpdatePostosList(base.Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        public override bool Delete()
        {
            return base.Delete();
        }



        #endregion


        /// <summary>
        /// Selects by the current posto and application; only the first match is returned, or
        /// FirstOrDefault's default when there is none.
        /// </summary>
        public static UpdatePostos GetAtual()
        {
            UpdatePostosList list = new UpdatePostosList(Sige3AppBase.Database);
            
            list.SelectByPostoAplicacao(MioApplication.PostoID,MioApplication.Aplicacao.ID);
            
            return list.FirstOrDefault();
        }

        /// <summary>
        /// Reads posto.ID directly, so posto must not be null; the list is filled from
        /// MioApplication.SIGE.Database.
        /// </summary>
        public static UpdatePostos GetByPosto(Config.RedeSIGE.Postos.Posto posto)
        {
            UpdatePostosList list = new UpdatePostosList(Business.MioApplication.SIGE.Database);

            list.SelectByPosto(posto.ID);

            return list.FirstOrDefault();
        }
    }
}
