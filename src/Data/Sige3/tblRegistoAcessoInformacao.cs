/*
 * Holds one database row recording an access event: who (refUtilizador), what (ObjetoVisualizado,
 * Tabela, Crud, Detalhe), when (Data) and from where (IP, Porto, Host). InitFromReader maps
 * fourteen columns by position. The Fill methods give the base class twelve write values, names
 * and types in one case-insensitive sorted order. PC and USR are written from the Database object,
 * UPD is never written, and ID is added only for updates. A column change must be made in all four
 * lists consistently.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Classe tblRegistoAcessoInformacao
    /// </summary>
	[Serializable]
    public abstract class tblRegistoAcessoInformacao : DBEntityBase<Sige3Database>
    {
        public tblRegistoAcessoInformacao(Sige3Database Database) : base(Database) {}

        #region Variables
        private long _ID = 0;
        /// <summary>
        /// Sent as a raw long with no SetReference call, unlike the penalty entity.
        /// </summary>
        private long _refUtilizador = 0;
        private long _ObjetoVisualizado = 0;
        /// <summary>
        /// String fields default to empty strings, so an object built without a read sends ""
        /// rather than null for Crud, IP, Porto, Host, Tabela and Detalhe.
        /// </summary>
        private string _Crud = "";
        /// <summary>
        /// Year-1800 default. Data is sent through GetValidDateTime, while UPD is only read.
        /// </summary>
        private DateTime _Data = new DateTime(1800, 1, 1);
        private string _IP = "";
        private string _Porto = "";
        private string _Host = "";
        private string _Tabela = "";
        private string _Detalhe = "";
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// PC and USR hold what InitFromReader loaded. The write lists use Database.GetPC() and
        /// Database.GetUSR() instead.
        /// </summary>
        private long _PC = 0;
        private long _USR = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
		#endregion

        #region Getters & Setters

        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public virtual long refUtilizador
        {
            get { return _refUtilizador ; }
            set { _refUtilizador = value; }
        }

        public virtual long  ObjetoVisualizado
        {
            get { return _ObjetoVisualizado ; }
            set { _ObjetoVisualizado = value; }
        }

        public virtual string Crud
        {
            get { return _Crud ; }
            set { _Crud = value; }
        }

        public virtual DateTime Data
        {
            get { return _Data ; }
            set { _Data = value; }
        }

        public virtual string IP
        {
            get { return _IP ; }
            set { _IP = value; }
        }

        public virtual string Porto
        {
            get { return _Porto ; }
            set { _Porto = value; }
        }

        public virtual string Host
        {
            get { return _Host ; }
            set { _Host = value; }
        }

        public virtual string Tabela
        {
            get { return _Tabela ; }
            set { _Tabela = value; }
        }

        public virtual string Detalhe
        {
            get { return _Detalhe ; }
            set { _Detalhe = value; }
        }

        public virtual DateTime UPD
        {
            get { return _UPD ; }
            set { _UPD = value; }
        }

        public virtual long PC
        {
            get { return _PC ; }
            set { _PC = value; }
        }

        public virtual long USR
        {
            get { return _USR ; }
            set { _USR = value; }
        }

        public override Deleteds deleted
        {
            get { return _deleted ; }
            set { _deleted = value; }
        }

        #endregion

        #region Methods

        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Twelve values in FillProperties order. Strings are sent as stored, Data passes
            // through GetValidDateTime, and deleted goes out as int.
            Parameters.Add(_Crud);
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add((int)deleted);
            Parameters.Add(_Detalhe);
            Parameters.Add(_Host);
            Parameters.Add(_IP);
            Parameters.Add(_ObjetoVisualizado);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Porto);
            Parameters.Add(_refUtilizador);
            Parameters.Add(_Tabela);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            // The twelve insert values followed by ID, giving thirteen parameters with the key
            // last.
            Parameters.Add(_Crud);
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add((int)deleted);
            Parameters.Add(_Detalhe);
            Parameters.Add(_Host);
            Parameters.Add(_IP);
            Parameters.Add(_ObjetoVisualizado);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Porto);
            Parameters.Add(_refUtilizador);
            Parameters.Add(_Tabela);
            Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
        }

        /// <summary>
        /// Fourteen ordinals in sorted name order, with ID at 5 (between Host and IP) and UPD at 12
        /// (between Tabela and USR). GetString is used for the six text columns. Returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Crud = dr.GetString(0);
            _Data = dr.GetDateTime(1);
            _deleted = (Deleteds)dr.GetInt32(2);
            _Detalhe = dr.GetString(3);
            _Host = dr.GetString(4);
            _ID = dr.GetInt64(5);
            _IP = dr.GetString(6);
            _ObjetoVisualizado = dr.GetInt64(7);
            _PC = dr.GetInt64(8);
            _Porto = dr.GetString(9);
            _refUtilizador = dr.GetInt64(10);
            _Tabela = dr.GetString(11);
            _UPD = dr.GetDateTime(12);
            _USR = dr.GetInt64(13);

            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            // Twelve names, one per insert parameter and in the same position. ID and UPD are
            // absent.
            propriedades.Add("Crud");
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("Detalhe");
            propriedades.Add("Host");
            propriedades.Add("IP");
            propriedades.Add("ObjetoVisualizado");
            propriedades.Add("PC");
            propriedades.Add("Porto");
            propriedades.Add("refUtilizador");
            propriedades.Add("Tabela");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            // Twelve types aligned with the names. ObjetoVisualizado and refUtilizador are long,
            // deleted is int, and the text fields are string.
            tipos.Add(typeof(string));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
        }

        #endregion

    }

    /// <summary>
    /// Classe tblRegistoAcessoInformacaoList
    /// </summary>
    [Serializable]
    public abstract class tblRegistoAcessoInformacaoList<T> : DBEntityListBase<T, Sige3Database> where T : tblRegistoAcessoInformacao
    {
        /// <summary>
        /// Typed list with no query methods of its own.
        /// </summary>
        public tblRegistoAcessoInformacaoList(Sige3Database Database) : base(Database) { }
    }
}
