/*
 * Represents a suspension of a user, with a title (Nome), a type and a DataInicio–DataFim period,
 * stored through the tblUtilizadorSuspensao base. The linked Utilizador is loaded lazily from
 * refUtilizador, and the cache is cleared whenever the key changes. CanUpdate keeps the first
 * failing rule in Error, which ErrorMsg turns into a resource string.
 */
using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using QuabeLor.Strings;
using QuabeLor.Utils;
using QuabeLor.Sige3.Business;
using QuabeLor.Data;


namespace QuabeLor.Business.Utilizadores.Suspensoes
{
    public class UtilizadorSuspensao : tblUtilizadorSuspensao
    {
        Utilizador _utilizador;
        public enum Errors { none, UtilizadorNull, NomeNull };
        public Errors Error;
        /// <summary>
        /// Starts with an empty Nome and key 0, so CanUpdate fails until both a user and a title
        /// are set.
        /// </summary>
        public UtilizadorSuspensao(Sige3Database db)
            : base(db)
        {
            deleted         = 0;
            UPD             = MioTime.Now;
            USR             = 0;
            PC              = 0;
            refUtilizador   = 0;
            Nome            = "";
            DataInicio      = MioTime.Now;
            DataFim         = MioTime.Now;
        }

        #region PROPRIEDADES
        public UtilizadorSuspensaoTipos Tipo
        {
            // Casts between the stored int and UtilizadorSuspensaoTipos.
            get { return (UtilizadorSuspensaoTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }
        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }
        public string UtilizadorNome
        {
            get { return Utilizador != null ? Utilizador.NomeCompleto : ""; }
        }
        public Utilizador Utilizador
        {
            get { return GetUtilizador(); }
            set { SetUtilizador(value);}
        }
        void SetUtilizador( Utilizador value )
        {
            // Null stores key 0; otherwise the user's ID is stored. Setting refUtilizador drops
            // the cached user.
            if (value == null)
                refUtilizador = 0;
            else
                refUtilizador = value.UtilizadorID;
        }     
        Utilizador GetUtilizador()
        {
            // A cached user is returned directly, while a failed Select leaves null so later reads
            // query again.
            if (_utilizador != null)
                return _utilizador;

            _utilizador = new Utilizador(Database);
            if (!_utilizador.Select(refUtilizador))
                _utilizador = null;

            return _utilizador;
        }
        /// <summary>
        /// Overridden so that every key change, including the constructor's, invalidates
        /// _utilizador.
        /// </summary>
        public override long refUtilizador
        {
            get { return base.refUtilizador; }
            set
            {
                base.refUtilizador = value;
                _utilizador = null;
            }
        }
        #endregion

        public UtilizadorSuspensao Clone()
        {
            // Shallow copy that shares the cached Utilizador with the original.
            return (UtilizadorSuspensao)MemberwiseClone();
        }
        public bool Equals( UtilizadorSuspensao rec )
        {
            if (rec == null)
                return false;

            // Equality is by UtilizadorSuspensaoID only.
            return (rec.UtilizadorSuspensaoID == UtilizadorSuspensaoID);
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.UtilizadorNull:
                    // A full stop is appended to the resource text here.
                    return MioResources.Tem_de_indicar_utilizador + ".";
                case Errors.NomeNull:
                    return MioResources.OTituloNaoPodeSerVazio;
            }
            return "";
        }
        public override bool NoError
        {
            get { return (Error == Errors.none); }
        }
        public override bool CanUpdate()
        {
            // Checks stop at the first failure, so key 0 together with an empty Nome reports
            // UtilizadorNull. The user check reads only the key and does not load the Utilizador.
            Error = Errors.none;
            if (NoError && refUtilizador == 0)
                Error = Errors.UtilizadorNull;
       
            // Length is read directly, so Nome must not be null; the constructor starts it as an
            // empty string.
            if (NoError && Nome.Length == 0)
                Error = Errors.NomeNull;

            return NoError;
        }
        public override bool CanDelete()
        {
            // Deletion has no rules; Error is only cleared.
            Error = Errors.none;
            return NoError;
        }
        public override IDBEntityListBase GetListInstance()
        {
            return new UtilizadorSuspensaoList(Database);
        }
        public override string DisplayName
        {
            // The title doubles as the display name.
            get { return Nome; }
        }
        public string DataInicioAsStr
        {
            // Formats DataInicio with MioConv.DateToStr for display.
            get { return this != null ? MioConv.DateToStr(DataInicio, "") : ""; }
        }
        public string DataFimAsStr
        {
            get { return this != null ? MioConv.DateToStr(DataFim, "") : ""; }
        }
    }
}
