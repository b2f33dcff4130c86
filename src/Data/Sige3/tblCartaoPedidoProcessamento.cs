/*
 * Maps tblCartaoPedidoProcessamento rows to fields for DBEntityBase of Sige3Database. The write
 * hooks send six column values, and the update hook adds ID after them. InitFromReader reads eight
 * columns by ordinal. FillProperties and FillTypes describe the six written columns in the same
 * alphabetical order. Unlike the line entity, ID is the first column read, and deleted is read and
 * typed as Int32.
 */
using System;
using System.Collections.Generic;
using System.Data;

using QuabeLor;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Stored Procedure: tblCartaoPedidoProcessamento
	/// Database: Sige3
	/// Last Update: 05-04-2016 15:33:14
	/// </summary>
	[Serializable]
	public abstract class tblCartaoPedidoProcessamento : DBEntityBase<Sige3Database>
	{
		#region " Variables "

		private Deleteds _deleted = (Deleteds)0;
		private long _ID = ((long)0);
		/// <summary>
		/// Data and UPD hold 1800-01-01 until they are set or loaded. Data goes through
		/// GetValidDateTime on write, while UPD is never written.
		/// </summary>
		private DateTime _Data = new DateTime(1800,1,1);	
		private int _Estado = ((int)0);
		private long _PC = ((long)0);
		private long _refCartaoPedido = ((long)0);
		private DateTime _UPD = new DateTime(1800,1,1);	
		private long _USR = ((long)0);

		#endregion

		#region " Sql Methods "

		/// <summary>
		/// Constructor for the Entity Class
		/// </summary>
		/// <param name="Database"></param>
		public tblCartaoPedidoProcessamento(Sige3Database Database) : base(Database)
		{
		}

		#endregion
		
		#region " Properties "
		
		/// <summary>
		/// Indicates if this object has been eliminated 
		/// </summary>
		public override Deleteds deleted { get{return _deleted;} set{_deleted = value;}}


		/// <summary>
		/// ID and CartaoPedidoProcessamentoID share _ID, so setting either one changes both.
		/// </summary>
		public override long ID
		{
			get { return this._ID; }
			set { this._ID = value; }
		}

		public long CartaoPedidoProcessamentoID
		{
			get { return this._ID; }
			set { this._ID = value; }
		}
		
		public virtual DateTime Data { get{ return _Data; } set{ _Data = value;}}
		public virtual int Estado { get{ return _Estado; } set{ _Estado = value;}}
		public virtual long PC { get{ return _PC; } set{ _PC = value;}}
		public virtual long refCartaoPedido { get{ return _refCartaoPedido; } set{ _refCartaoPedido = value;}}
		public virtual DateTime UPD { get{ return _UPD; } set{ _UPD = value;}}
		public virtual long USR { get{ return _USR; } set{ _USR = value;}}

		#endregion

		#region " Sql Methods "

		/// <summary>
		/// FillParameters for "Insert" Method
		/// </summary>
		/// <param name="Parameters"></param>
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters) 
		{
			// The six values are Data, deleted, Estado, PC, refCartaoPedido and USR, in that
			// order. Their positions must match FillProperties and FillTypes.
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);

			Parameters.Add(_Estado);
			// PC and USR are taken from Database at write time, and the fields loaded from the
			// reader are ignored.
			Parameters.Add(Database.GetPC());

			// The order reference passes through SetReference before it is sent.
			Parameters.Add(SetReference(_refCartaoPedido));




			Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
		/// FillParameters for "Update" Method
		/// </summary>
		/// <param name="Parameters"></param>
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters) 
		{
			// These are the same six values as the insert, with ID added as the seventh.
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);

			Parameters.Add(_Estado);
			Parameters.Add(Database.GetPC());

			Parameters.Add(SetReference(_refCartaoPedido));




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
			// Ordinals 0 to 7 are read in a fixed order, with ID first and UPD at ordinal 6.
			_ID = dr.GetInt64(0);
			_Data = dr.GetDateTime(1);
			// deleted is read as Int32 and cast straight to Deleteds, matching the Int32 entry in
			// FillTypes.
			_deleted = (Deleteds)dr.GetInt32(2);
			_Estado = dr.GetInt32(3);
			_PC = dr.GetInt64(4);
			_refCartaoPedido = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

		/// <summary>
		/// Return the name of de Properties 
		/// </summary>
		/// <param name="propriedades"></param>
		protected override void FillProperties(System.Collections.Generic.List<String> propriedades) 
		{
			// The six names pair by index with the insert parameters and with FillTypes. ID and
			// UPD are left out.
			propriedades.Add("Data");
			propriedades.Add("deleted");

			propriedades.Add("Estado");
			propriedades.Add("PC");

			propriedades.Add("refCartaoPedido");


			propriedades.Add("USR");
		}
		
		/// <summary>
		/// Return the types of de Properties
		/// </summary>
		/// <param name="tipos"></param>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos) 
		{
			// For example, index 1 (deleted) and index 2 (Estado) are Int32, while PC,
			// refCartaoPedido and USR are Int64.
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(System.Int32));
			tipos.Add(typeof(System.Int32));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int64));
		}
		#endregion
	}
}
