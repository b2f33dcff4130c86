/*
 * Holds one tblBusConfiguracao record, a ConfigName with its ConfigValue and an Obs text, and
 * implements the DBEntityBase hooks for saving and loading it. ConfigName and ConfigValue lead
 * every ordered list, ahead of deleted. As a result, the parameter lists, FillProperties,
 * FillTypes and the reader ordinals all start with the two strings.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Represents a tblBusConfiguracao object.
    /// </summary>
    [global::System.Serializable()]
    public abstract class tblBusConfiguracao : DBEntityBase<Sige3Database>
    {
        
        /// <summary>
        /// Strings start empty and deleted starts as NotDeleted; InitFromReader overwrites all
        /// eight fields.
        /// </summary>
        private long _ID = 0;
		private string _ConfigName = "";
		private string _ConfigValue = "";
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private string _Obs = "";

        public tblBusConfiguracao(Sige3Database Database)
            : base(Database)
		{
		}
		
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

        public virtual string ConfigName
        {
            get { return _ConfigName; }
            set { _ConfigName = value; }
        }

        public virtual string ConfigValue
        {
            get { return _ConfigValue; }
            set { _ConfigValue = value; }
        }

        public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		

		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}
		

		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}
		

		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}
		

		public virtual string Obs
		{
			get { return _Obs; }
			set { _Obs = value; }
		}



        /// <summary>
        /// Six positional values: the two config strings, deleted as int, Obs, then PC and USR
        /// taken from Database, so the PC and USR properties are not what gets written.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {


            Parameters.Add(_ConfigName);
            Parameters.Add(_ConfigValue);
			Parameters.Add((int)deleted);
			Parameters.Add(_Obs);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Same six values as the insert, followed by ID as the seventh.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {

            Parameters.Add(_ConfigName);
            Parameters.Add(_ConfigValue);
            Parameters.Add((int)deleted);
			Parameters.Add(_Obs);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
        }

        /// <summary>
        /// ConfigName and ConfigValue are ordinals 0 and 1, deleted 2, ID 3, Obs 4, PC 5, UPD 6 and
        /// USR 7; any change in the row's column order must be mirrored here.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _ConfigName = dr.GetString(0);
            _ConfigValue = dr.GetString(1);
            _deleted = (Deleteds)dr.GetInt32(2);
			_ID = dr.GetInt64(3);
			_Obs = dr.GetString(4);
			_PC = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);

            return true;
        }

        
        /// <summary>
        /// Index-aligned with the insert parameters; ID and UPD have no entry.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {

            propriedades.Add("ConfigName");
            propriedades.Add("ConfigValue");
            propriedades.Add("deleted");
			propriedades.Add("Obs");
			propriedades.Add("PC");
			propriedades.Add("USR");
        }

        /// <summary>
        /// String, String, Int32, String, then Int64 for PC and USR, matching FillProperties
        /// position by position.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {

            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
        }

    }

}
