/*
 * Holds one database row recording a login attempt: the Utilizador name, Tipo, Aplicacao, IP,
 * Porto, Data and a Valido flag. InitFromReader reads twelve columns by position. The Fill methods
 * give the base class ten write values, names and types in case-insensitive sorted order. PC and
 * USR on writes come from the Database object, UPD is never written, and ID is appended only on
 * updates. No list type is declared for this entity.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Classe tblRegistoLogin
    /// </summary>
	[Serializable]
    public abstract class tblRegistoLogin : DBEntityBase<Sige3Database>
    {
        public tblRegistoLogin(Sige3Database Database) : base(Database) {}

        #region Variables
        private long _ID = 0;
        /// <summary>
        /// Utilizador is a string here, not a numeric reference as in the other entities, and is
        /// written and read as text.
        /// </summary>
        private string _Utilizador = "";
        private string _Tipo = "";
        private string _Aplicacao = "";
        private string _IP = "";
        private string _Porto = "";
        /// <summary>
        /// Year-1800 default. Data passes through GetValidDateTime on writes, while UPD is
        /// read-only.
        /// </summary>
        private DateTime _Data = new DateTime(1800, 1, 1);
        /// <summary>
        /// Sent as a bool and read with GetBoolean, matching typeof(bool) in FillTypes.
        /// </summary>
        private bool _Valido = false;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// USR and PC are read back by InitFromReader. The write methods send the Database's values
        /// in their place.
        /// </summary>
        private long _USR = 0;
        private long _PC = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
		#endregion

        #region Getters & Setters

        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public virtual string Utilizador
        {
            get { return _Utilizador ; }
            set { _Utilizador = value; }
        }

        public virtual string Tipo
        {
            get { return _Tipo ; }
            set { _Tipo = value; }
        }

        public virtual string Aplicacao
        {
            get { return _Aplicacao ; }
            set { _Aplicacao = value; }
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

        public virtual DateTime Data
        {
            get { return _Data ; }
            set { _Data = value; }
        }

        public virtual bool Valido
        {
            get { return _Valido ; }
            set { _Valido = value; }
        }

        public virtual DateTime UPD
        {
            get { return _UPD ; }
            set { _UPD = value; }
        }

        public virtual long USR
        {
            get { return _USR ; }
            set { _USR = value; }
        }

        public virtual long PC
        {
            get { return _PC ; }
            set { _PC = value; }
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
            // Ten values in FillProperties order, with the Database's USR placed between Tipo and
            // Utilizador by sort order.
            Parameters.Add(_Aplicacao);
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add((int)deleted);
            Parameters.Add(_IP);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Porto);
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_Utilizador);
            Parameters.Add(_Valido);
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            // Repeats the ten insert values and appends ID as the eleventh parameter.
            Parameters.Add(_Aplicacao);
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add((int)deleted);
            Parameters.Add(_IP);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Porto);
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_Utilizador);
            Parameters.Add(_Valido);
			Parameters.Add(ID);
        }

        /// <summary>
        /// Twelve ordinals, with ID at 3 (between deleted and IP) and UPD at 8 (between Tipo and
        /// USR). Returns true in all cases.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Aplicacao = dr.GetString(0);
            _Data = dr.GetDateTime(1);
            _deleted = (Deleteds)dr.GetInt32(2);
            _ID = dr.GetInt64(3);
            _IP = dr.GetString(4);
            _PC = dr.GetInt64(5);
            _Porto = dr.GetString(6);
            _Tipo = dr.GetString(7);
            _UPD = dr.GetDateTime(8);
            _USR = dr.GetInt64(9);
            _Utilizador = dr.GetString(10);
            _Valido = dr.GetBoolean(11);

            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            // Ten names aligned by position with the insert parameters and FillTypes. ID and UPD
            // are omitted.
            propriedades.Add("Aplicacao");
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("IP");
            propriedades.Add("PC");
            propriedades.Add("Porto");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
            propriedades.Add("Utilizador");
            propriedades.Add("Valido");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            // Ten types in the same order as the names. Valido is the final bool, and deleted is
            // int because it is written as (int)deleted.
            tipos.Add(typeof(string));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(string));
            tipos.Add(typeof(bool));
        }

        #endregion

    }

    
}
