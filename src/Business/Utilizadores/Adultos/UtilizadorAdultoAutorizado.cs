/*
 * Wraps a tblUtilizadorAdultoAutorizado row that holds Nome, Doc and a reference to a Utilizador.
 * The Utilizador is loaded lazily by refUtilizador and cached until the reference changes.
 * UtilizadorNome and UtilizadorCodigo read through that cache. CanUpdate checks the reference,
 * Nome and Doc in that order and records the first failure in Error, which ErrorMsg turns into a
 * resource text for the interface.
 */
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Types;
using System.Data;

namespace QuabeLor.Business.Utilizadores.Adultos
{
    public class UtilizadorAdultoAutorizado : tblUtilizadorAdultoAutorizado
    {
        #region "Objecto de Negócio"
        /// <summary>
        /// Cache behind the Utilizador property. It is cleared whenever refUtilizador is set, so
        /// the next read reloads it.
        /// </summary>
        private Utilizador _utilizador;

        #endregion

        #region Construtor
        //-------------------------------------------------\
        //--  Construtor
        //-------------------------------------------------/
        public UtilizadorAdultoAutorizado(Sige3Database db)
            : base(db)
        {
            // These defaults keep Nome and Doc non-null, since CanUpdate reads their Length.
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            Nome = "";
            Doc = "";
        }
        #endregion

        #region Propriedades
        public Utilizador Utilizador
        {
            get { return GetUtilizador(); }
            set { SetUtilizador(value); }
        }

        private void SetUtilizador(Utilizador value)
        {
            // Only the ID is stored, with 0 for null. The object passed in is not cached, and the
            // refUtilizador setter drops any cached one, so the next read loads a fresh instance
            // by that ID.
            if (value == null) refUtilizador = 0;
            else refUtilizador = value.UtilizadorID;
        }
        private Utilizador GetUtilizador()
        {
            // Returns the cached instance if there is one; otherwise it creates one on the same
            // database and loads it by refUtilizador.
            if (_utilizador != null) return _utilizador;
            _utilizador = new Utilizador(Database);
            _utilizador.Select(refUtilizador);
            return _utilizador;
        }

        public override long refUtilizador
        {
            get
            {
                return base.refUtilizador;
            }
            set
            {
                base.refUtilizador = value;
                // Clearing the cache after the write keeps Utilizador in step with the stored ID,
                // however the ID was changed.
                _utilizador = null;
            }
        }

        public string UtilizadorNome
        {
            get
            {
                // This reads the Utilizador property, so the first call can trigger a database
                // load.
                if (Utilizador == null) return "";
                else return Utilizador.Nome;
            }
        }

        public string UtilizadorCodigo
        {
            get
            {
                if (Utilizador == null) return "";
                else return Utilizador.Codigo;
            }
        }
        #endregion

        #region Métodos
        public UtilizadorAdultoAutorizado Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone shares the cached Utilizador
            // reference with the original.
            return (UtilizadorAdultoAutorizado)MemberwiseClone();
        }

        public bool Equals(UtilizadorAdultoAutorizado obj)
        {
            if (obj == null) return false;
            // Compares IDs only, so two instances loaded separately for the same row are equal;
            // null gives false.
            return obj.UtilizadorAdultoAutorizadoID == UtilizadorAdultoAutorizadoID;
        }
        #endregion

        #region Classe Padrão

		//-------------------------------------------------\
		//--  Erros
		//--  Error do tipo Errors pode ser utilizado na construção de
		//--  mensagens de erro a utilizar na interface.
		//-------------------------------------------------/
        public enum Errors { none, UtilizadorNull, NomeNull, DocNull }
        /// <summary>
        /// Holds the result of the last CanUpdate or CanDelete call; the parameterless ErrorMsg
        /// reads it.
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

                case Errors.UtilizadorNull:
                    return MioResources.Tem_de_escolher_um_utilizador;

                case Errors.NomeNull:
                    return MioResources.O_nome_nao_pode_ser_vazio;

                case Errors.DocNull:
                    return MioResources.Tem_de_introduzir_um_numero_de_documento;

            }
            // Errors.none, and any value without a case, gives an empty message.
            return "";
        }
        public override bool NoError
        {
            get { return Error == Errors.none ? true : false; }
        }
        public override bool CanUpdate()
        {
            Error = Errors.none;

            // Each check runs only while no error is set, so the first failure wins. For example,
            // refUtilizador 0 together with an empty Nome reports UtilizadorNull.
            if (NoError && refUtilizador == 0) Error = Errors.UtilizadorNull;
            if (NoError && Nome.Length == 0) Error = Errors.NomeNull;
            if (NoError && Doc.Length == 0) Error = Errors.DocNull;
            return NoError;
        }

        public override bool CanDelete()
        {
            // No condition is checked, so this class never blocks a delete.
            Error = Errors.none;
    
            return NoError;
        }



        public override IDBEntityListBase GetListInstance()
        {
            return new UtilizadorAdultoAutorizadoList(Database);
        }

		//-------------------------------------------------\
		//-- DisplayName
		//-------------------------------------------------/
        public override string DisplayName
        {
            get { return Nome; }
        }

        #endregion
    }
}
