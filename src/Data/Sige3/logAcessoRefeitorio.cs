/*
 * Holds one record of a user's access to a refeitorio: user and refeitorio references, a validity
 * flag, a date, a Motivo text, a deletion flag and the PC, USR and UPD values. The Fill methods
 * build eight values, names and types in alphabetical name order. The update adds ID last.
 * InitFromReader reads ten columns back by position.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	///  PROPRIEDADES E CAMPOS DE SUPORTE PARA A CLASSE logAcessoRefeitorio
	/// </summary>
	[Serializable()]
	public abstract class logAcessoRefeitorio: DBEntityBase<Sige3Database>
	{
        #region Private Member Variables

        private Int64 _ID = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private Int64 _refutilizador = 0;
        /// <summary>
        /// Starts false and is the first value in every save and the first column read; GetBoolean
        /// loads it.
        /// </summary>
        private bool _AcessoValido = false;
        private DateTime _data = new DateTime(1800, 1, 1);
        private string _Motivo = "";
        private Int64 _refRefeitorio = 0;
		
		#endregion
		
		public logAcessoRefeitorio(Sige3Database Database) : base(Database) {}
		
		#region Public Properties
		
		public override Int64 ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value;}
		}
		
		public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR = value;}
		}
		
		public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC = value;}
		}
		
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		
		public virtual Int64 refutilizador
		{
			get { return _refutilizador; }
			set { _refutilizador = value;}
		}
		
		public virtual bool AcessoValido
		{
			get { return _AcessoValido; }
			set { _AcessoValido = value;}
		}
		
		public virtual DateTime data
		{
			get { return _data; }
			set { _data = value;}
		}
		
		public virtual string Motivo
		{
			get { return _Motivo; }
			set { _Motivo = value;}
		}
		
		public virtual Int64 refRefeitorio
		{
			get { return _refRefeitorio; }
			set { _refRefeitorio = value;}
		}
        #endregion

		#region Data Access
		
		/// <summary>
		/// The date passes through GetValidDateTime, while the references are added as raw Int64
		/// values. PC and USR come from Database rather than from the _PC and _USR fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_AcessoValido);
			Parameters.Add(GetValidDateTime(_data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Motivo);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refRefeitorio);
			Parameters.Add(_refutilizador);
			Parameters.Add(Database.GetUSR());
		}
		
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_AcessoValido);
			Parameters.Add(GetValidDateTime(_data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Motivo);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refRefeitorio);
			Parameters.Add(_refutilizador);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Ordinals: AcessoValido 0, data 1, deleted 2, ID 3, Motivo 4, PC 5, refRefeitorio 6,
		/// refutilizador 7, UPD 8, USR 9. A different column order in the result set would
		/// misassign fields or fail a typed read.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_AcessoValido = dr.GetBoolean(0);
			_data = dr.GetDateTime(1);
			_deleted = (Deleteds)dr.GetInt32(2);
			_ID = dr.GetInt64(3);
			_Motivo = dr.GetString(4);
			_PC = dr.GetInt64(5);
			_refRefeitorio = dr.GetInt64(6);
			_refutilizador = dr.GetInt64(7);
			_UPD = dr.GetDateTime(8);
			_USR = dr.GetInt64(9);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("AcessoValido");
			propriedades.Add("data");
			propriedades.Add("deleted");
			propriedades.Add("Motivo");
			propriedades.Add("PC");
			propriedades.Add("refRefeitorio");
			propriedades.Add("refutilizador");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// Entry i is the type of name i in FillProperties, for example bool for AcessoValido and
		/// DateTime for data.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(bool));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
		
		#endregion
	}

	/// <summary>
	/// Declares no queries; it only passes the database to DBEntityListBase for collections of
	/// these records.
	/// </summary>
	[Serializable()]
	public abstract class logAcessoRefeitorioList<T>: DBEntityListBase<T,Sige3Database> where T : logAcessoRefeitorio
	{
        public logAcessoRefeitorioList(Sige3Database Database) : base(Database) { }
	}

}
