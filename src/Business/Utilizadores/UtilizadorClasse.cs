/*
 * Entity for a user class row that must have a name before saving, plus a code kept apart in the
 * code table, keyed by this object's runtime type name and its ID. The code is read on first use
 * and cached. Setting the code writes it to the code table at once, creating the code row when
 * none exists. Validation follows the Error/NoError pattern: CanUpdate or CanDelete sets Error,
 * and ErrorMsg turns it into text.
 */
using System;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Business.Interfaces;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.TabelaCodigos;
using QuabeLor.Sige3.Business;


namespace QuabeLor.Business.Utilizadores
{
    public class UtilizadorClasse : tblUtilizadorClasse, ItblUtilizadorClasse
    {
        #region "Variaveis Publicas"
        public enum Errors { none, Nome }
        public Errors Error;
        #endregion




        #region "Construtores"
        /// <summary>
        /// Nome starts empty, so a new class fails CanUpdate until it is given a name.
        /// </summary>
        public UtilizadorClasse(Sige3Database db)
            : base(db)
        {
            base.deleted = Deleteds.NotDeleted;
            base.UPD = MioTime.Now;
            base.USR = 0;
            base.PC = 0;

            base.Nome = "";
        }
        #endregion "Construtores"
        #region "Variaveis Privadas"
        /// <summary>
        /// Caches for Codigo: _Codigo holds the last code read or written, and _TabelaCodigo holds
        /// the code-table row that later sets reuse.
        /// </summary>
        private string _Codigo;
        private TabelaCodigo _TabelaCodigo;

        #endregion "Variaveis Privadas"
        #region "Propriedades"
        #endregion "Propriedades"
        #region "Métodos Public"
        public UtilizadorClasse Clone()
        {
            return (UtilizadorClasse)this.MemberwiseClone();
        }
        /// Verifica se um objeto é igual a outro
        public Boolean Equals(UtilizadorClasse UtilizadorClasse)
        {
            if (UtilizadorClasse == null) return false;
            // Equality is by ID only, so two instances with the same ID are equal even if their
            // other fields differ.
            return (UtilizadorClasse.ID == this.ID);
        }
        /// Devolve o Erro
        #region "Validações"
        public override String ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public String ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.Nome:
                    return QuabeLor.Strings.MioResources.É_necessário_introduzir_um_nome;
            }
            return "";
        }
        public override Boolean NoError { get { return this.Error == Errors.none; } }
        /// <summary>
        /// Error is reset first; an empty Nome sets Errors.Nome and blocks the update.
        /// </summary>
        public override Boolean CanUpdate()
        {
            Error = Errors.none;

            if (NoError && Nome.Length == 0) Error = Errors.Nome;
            return NoError;
        }
        public override Boolean CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }
        #endregion "Validações"
        /// <summary>
        /// Returns null rather than an unloaded object when no row has this ID; GetByID below
        /// behaves the same way.
        /// </summary>
        public static UtilizadorClasse Select(Sige3Database db, long ID)
        {
            UtilizadorClasse retVal = new UtilizadorClasse(db);
            if (!retVal.Select(ID)) retVal = null;
            return retVal;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new UtilizadorClasseList(Database);
        }

        /// Devolve o nome a utilizar na lista de escolha.
        public override String DisplayName { get { return Nome; } }

        public String Codigo
        {
            get
            {
                // Looks the code up by type name and ID only while nothing is cached; a non-null
                // result is kept and returned on later reads.
                if (_Codigo != null) return _Codigo;

                _Codigo = TabelaCodigoList.GetCodigo(this.GetType().Name, ID);
                return _Codigo;
            }
            set
            {
                // Reuses the cached code row, or fetches it by type name and ID and creates a new
                // one on the application database when none exists; the value is saved with
                // UpdateOrInsert at once, so each assignment writes to the database.
                if (_TabelaCodigo == null)
                {
                    _TabelaCodigo = TabelaCodigoList.GetTabelaCodigo(this.GetType().Name, ID);
                    if (_TabelaCodigo == null)
                    {
                        _TabelaCodigo = new TabelaCodigo(Sige3AppBase.Database);
                        _TabelaCodigo.NomeTabela = this.GetType().Name;
                        _TabelaCodigo.ID = ID;
                    }
                }

                _TabelaCodigo.Codigo = value;
                _TabelaCodigo.UpdateOrInsert();
                _Codigo = value;
            }
        }
        internal static UtilizadorClasse GetByID(Sige3Database db, long id)
        {
            UtilizadorClasse utilizador = new UtilizadorClasse(db);
            if (utilizador.Select(id))
                return utilizador;

            return null;
        }
        #endregion "Métodos Públicos"
    }
}
