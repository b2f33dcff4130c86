using System;
using System.Collections.Generic;
using System.Data;

using QuabeLor;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Stored Procedure: tblCartaoTipo
	/// Database: Sige3
	/// Last Update: 05-04-2016 15:33:14
	/// </summary>
	[Serializable]
	public abstract class tblCartaoTipo : DBEntityBase<Sige3Database>
	{
		#region " Variables "

		private long _ID = ((long)0);
		private Deleteds _deleted = (Deleteds)0;
		private DateTime _UPD = new DateTime(1800,1,1);	
		private long _USR = ((long)0);
		private long _PC = ((long)0);
		private int _Tipo = ((int)0);
		private string _Nome = "";

		#endregion

		#region " Sql Methods "

		/// <summary>
		/// Constructor for the Entity Class
		/// </summary>
		/// <param name="Database"></param>
		public tblCartaoTipo(Sige3Database Database) : base(Database)
		{
		}

		#endregion
		
		#region " Properties "


		public override long ID
		{
			get { return this._ID; }
			set { this._ID = value; }
		}

		/// <summary>
		/// This alias writes the same field as ID.
		/// </summary>
		public long CartaoTipoID
		{
			get { return this._ID; }
			set { this._ID = value; }
		}
		
		public override Deleteds deleted { get{return _deleted;} set{_deleted = value;}}
		public virtual DateTime UPD { get{ return _UPD; } set{ _UPD = value;}}
		public virtual long USR { get{ return _USR; } set{ _USR = value;}}
		public virtual long PC { get{ return _PC; } set{ _PC = value;}}
		public virtual int Tipo { get{ return _Tipo; } set{ _Tipo = value;}}
		public virtual string Nome { get{ return _Nome; } set{ _Nome = value;}}

		#endregion

		#region " Sql Methods "

		/// <summary>
		/// FillParameters for "Insert" Method
		/// </summary>
		/// <param name="Parameters"></param>
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters) 
		{

			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Tipo);


			Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
		/// FillParameters for "Update" Method
		/// </summary>
		/// <param name="Parameters"></param>
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters) 
		{

			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Tipo);


			Parameters.Add(Database.GetUSR());


			Parameters.Add(ID);
		}

		/// <summary>
		/// Initialize the Entity from a DataReader 
		/// </summary>
		/// <param name="dr"></param>
		/// <returns></returns>
		protected override bool InitFromReader(IMioDataReader dr)
		{	
			_ID = dr.GetInt64(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_Nome = dr.GetString(2);
			_PC = dr.GetInt64(3);
			_Tipo = dr.GetInt32(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			return true;
		}

		/// <summary>
		/// Return the name of de Properties 
		/// </summary>
		/// <param name="propriedades"></param>
		protected override void FillProperties(System.Collections.Generic.List<String> propriedades) 
		{

			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// Return the types of de Properties
		/// </summary>
		/// <param name="tipos"></param>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos) 
		{
			tipos.Add(typeof(System.Int32));
			tipos.Add(typeof(System.String));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int32));
			tipos.Add(typeof(System.Int64));
		}
		#endregion
	}
}
