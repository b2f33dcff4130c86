/*
 * Represents one indexed value of a user, with an index, a value and a periodicity, stored through
 * the tblUtilizadorVector base. The linked Utilizador is loaded lazily from refUtilizador, and the
 * cache is cleared whenever the key changes. CanUpdate requires a user, an index from 0 to 19, a
 * non-negative value and a chosen periodicity. It keeps the first failure in Error for ErrorMsg.
 */
using System.Linq;
using QuabeLor.Business.Vectores;
using System.ComponentModel;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Types;
using System.Windows.Forms;

namespace QuabeLor.Business.Utilizadores
{
    public class UtilizadorVector : tblUtilizadorVector
    {
        Utilizador _utilizador;
        public enum Errors { none, UtilizadorNull, IndiceOutOfRange, ValorOutOfRange, PeriodicidadeNull };
        public Errors Error;
        /// <summary>
        /// Starts with Periodicidade at Seleccionar and key 0, so CanUpdate fails until a user and
        /// a periodicity are set.
        /// </summary>
        public UtilizadorVector (Sige3Database db)
            : base(db)
        {
            deleted         = 0;
            UPD             = MioTime.Now;
            USR             = 0;
            PC              = 0;
            refUtilizador   = 0;
            Indice          = 0;
            Valor           = 0;
            Periodicidade   = PeriodicidadeVector.Seleccionar;
        }

        #region PROPRIEDADES
        public Utilizador Utilizador 
        {
            get{ return GetUtilizador();}
            set{ SetUtilizador(value);}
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
        /// Null stores key 0; otherwise the user's ID is stored, and the refUtilizador override
        /// drops the cache.
        /// </summary>
        void SetUtilizador( Utilizador value )
        {
            if (value == null)
                refUtilizador = 0;
            else
                refUtilizador = value.UtilizadorID;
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
        public PeriodicidadeVector Periodicidade
        {
            get { return (PeriodicidadeVector)base.Periodicidade; }
            set { base.Periodicidade = (int)value; }
        }
        /// <summary>
        /// Raw int access to the stored periodicity, without the enum cast.
        /// </summary>
        public int PeriocidadeAsInt
        {
            get { return base.Periodicidade; }
            set { base.Periodicidade = value; }
        }
        public string PeriodicidadeAsStr
        {
            get { return GetPeriocidadeAsStr(); }
        }
        string GetPeriocidadeAsStr()
        {
            // Uses the enum member name; a stored int with no matching member comes out as its
            // number in text.
            return Periodicidade.ToString();
        }
        #endregion

        public UtilizadorVector Clone()
        {
            // Shallow copy that shares the cached Utilizador with the original.
            return (UtilizadorVector)MemberwiseClone();
        }
        public bool Equals( UtilizadorVector utilizadorVector )
        {
            if (utilizadorVector == null)
                return false;

            // Equality is by UtilizadorVectorID only.
            return (utilizadorVector.UtilizadorVectorID == UtilizadorVectorID);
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
                    return MioResources.Tem_de_escolher_um_utilizador;
                case Errors.IndiceOutOfRange:
                    return MioResources.IndiceInvalido;
                case Errors.ValorOutOfRange:
                    return MioResources.Valor_inválido;
                case Errors.PeriodicidadeNull:
                    return MioResources.Tem_de_escolher_uma_periodicidade;
                // Errors.none and any unlisted value give an empty message.
                default:
                    return "";
            }
        }
        public override bool NoError
        {
            get { return (Error == Errors.none); }
        }
        public override bool CanUpdate()
        {
            // Each check runs only while NoError holds, so the first failure wins. For example, a
            // linked user with Indice 20 and Valor -1 reports only IndiceOutOfRange.
            Error = Errors.none;
            // Reading Utilizador loads the user from the database when it is not cached.
            if (NoError && Utilizador == null)
                Error = Errors.UtilizadorNull;

            // Together with the next check, this keeps Indice within 0..19 inclusive.
            if (NoError && Indice < 0)
                Error = Errors.IndiceOutOfRange;

            if (NoError && Indice > 19)
                Error = Errors.IndiceOutOfRange;

            if (NoError && Valor < 0)
                Error = Errors.ValorOutOfRange;

            if (NoError && Periodicidade == PeriodicidadeVector.Seleccionar)
                Error = Errors.PeriodicidadeNull;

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
            return new UtilizadorVectorList(Database);
        }
        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
