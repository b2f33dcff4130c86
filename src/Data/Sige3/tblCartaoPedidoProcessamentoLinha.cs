/*
 * Maps tblCartaoPedidoProcessamentoLinha rows to fields for DBEntityBase of Sige3Database. Each
 * row links one order line to one processing run and carries a card number and serial. Inserts
 * send eight column values, and updates send the same eight followed by ID. InitFromReader reads
 * ten columns by ordinal. FillProperties and FillTypes list the eight written columns in the same
 * alphabetical order, so all four methods must change together.
 */
using System;
using System.Collections.Generic;
using System.Data;

using QuabeLor;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Stored Procedure: tblCartaoPedidoProcessamentoLinha
	/// Database: Sige3
	/// Last Update: 05-04-2016 15:33:14
	/// </summary>
	[Serializable]
	public abstract class tblCartaoPedidoProcessamentoLinha : DBEntityBase<Sige3Database>
	{
		#region " Variables "

		private long _ID = ((long)0);
		private Deleteds _deleted = (Deleteds)0;
		private int _Estado = ((int)0);
		private long _PC = ((long)0);
		private long _refCartaoPedidoLinha = ((long)0);
		private long _refCartaoPedidoProcessamento = ((long)0);
		/// <summary>
		/// UPD holds 1800-01-01 until it is loaded. No write method sends it.
		/// </summary>
		private DateTime _UPD = new DateTime(1800,1,1);	
		private long _USR = ((long)0);
		/// <summary>
		/// CardNumber and CardSerial are written and read, but the code here does not check them
		/// against the line they reference.
		/// </summary>
		private long _CardNumber = ((long)0);
		private string _CardSerial = "";

		#endregion

		#region " Sql Methods "

		/// <summary>
		/// Constructor for the Entity Class
		/// </summary>
		/// <param name="Database"></param>
		public tblCartaoPedidoProcessamentoLinha(Sige3Database Database) : base(Database)
		{
		}

		#endregion
		
		#region " Properties "


		/// <summary>
		/// ID and CartaoPedidoProcessamentoLinhaID share _ID, so setting either one changes both.
		/// </summary>
		public override long ID
		{
			get { return this._ID; }
			set { this._ID = value; }
		}

		public long CartaoPedidoProcessamentoLinhaID
		{
			get { return this._ID; }
			set { this._ID = value; }
		}
		
		public override Deleteds deleted { get{return _deleted;} set{_deleted = value;}}
		public virtual int Estado { get{ return _Estado; } set{ _Estado = value;}}
		public virtual long PC { get{ return _PC; } set{ _PC = value;}}
		public virtual long refCartaoPedidoLinha { get{ return _refCartaoPedidoLinha; } set{ _refCartaoPedidoLinha = value;}}
		public virtual long refCartaoPedidoProcessamento { get{ return _refCartaoPedidoProcessamento; } set{ _refCartaoPedidoProcessamento = value;}}
		public virtual DateTime UPD { get{ return _UPD; } set{ _UPD = value;}}
		public virtual long USR { get{ return _USR; } set{ _USR = value;}}
		public virtual long CardNumber { get{ return _CardNumber; } set{ _CardNumber = value;}}
		public virtual string CardSerial { get{ return _CardSerial; } set{ _CardSerial = value;}}

		#endregion

		#region " Sql Methods "

		/// <summary>
		/// FillParameters for "Insert" Method
		/// </summary>
		/// <param name="Parameters"></param>
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters) 
		{




			// The order is CardNumber, CardSerial, deleted, Estado, PC, refCartaoPedidoLinha,
			// refCartaoPedidoProcessamento, USR. This is the order FillProperties uses.
			Parameters.Add(_CardNumber);
			Parameters.Add(_CardSerial);
			Parameters.Add((int)deleted);

			Parameters.Add(_Estado);
			// The current PC comes from Database, and _PC is not sent.
			Parameters.Add(Database.GetPC());

			// Both references pass through SetReference.
			Parameters.Add(SetReference(_refCartaoPedidoLinha));
			Parameters.Add(SetReference(_refCartaoPedidoProcessamento));




			Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
		/// FillParameters for "Update" Method
		/// </summary>
		/// <param name="Parameters"></param>
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters) 
		{




			// These are the same eight values in the same order as the insert.
			Parameters.Add(_CardNumber);
			Parameters.Add(_CardSerial);
			Parameters.Add((int)deleted);

			Parameters.Add(_Estado);
			Parameters.Add(Database.GetPC());

			Parameters.Add(SetReference(_refCartaoPedidoLinha));
			Parameters.Add(SetReference(_refCartaoPedidoProcessamento));




			Parameters.Add(Database.GetUSR());


			// ID is the ninth and last parameter.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Initialize the Entity from a DataReader 
		/// </summary>
		/// <param name="dr"></param>
		/// <returns></returns>
		protected override bool InitFromReader(IMioDataReader dr)
		{	
			// Ordinals 0 to 9 are read in a fixed order. ID is at ordinal 2 and UPD at 8.
			_CardNumber = dr.GetInt64(0);
			_CardSerial = dr.GetString(1);
			_ID = dr.GetInt64(2);
			// deleted is read as Int32, matching its Int32 entry in FillTypes.
			_deleted = (Deleteds)dr.GetInt32(3);
			_Estado = dr.GetInt32(4);
			_PC = dr.GetInt64(5);
			_refCartaoPedidoLinha = dr.GetInt64(6);
			_refCartaoPedidoProcessamento = dr.GetInt64(7);
			_UPD = dr.GetDateTime(8);
			_USR = dr.GetInt64(9);
			// The method returns true in every case, because no column is checked.
			return true;
		}

		/// <summary>
		/// Return the name of de Properties 
		/// </summary>
		/// <param name="propriedades"></param>
		protected override void FillProperties(System.Collections.Generic.List<String> propriedades) 
		{
			// The eight names pair by index with the types and with the insert parameters.
			propriedades.Add("CardNumber");
			propriedades.Add("CardSerial");


			propriedades.Add("deleted");

			propriedades.Add("Estado");
			propriedades.Add("PC");

			propriedades.Add("refCartaoPedidoLinha");
			propriedades.Add("refCartaoPedidoProcessamento");

			propriedades.Add("USR");
		}
		
		/// <summary>
		/// Return the types of de Properties
		/// </summary>
		/// <param name="tipos"></param>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos) 
		{
			// For example, index 1 (CardSerial) is String, indexes 2 and 3 (deleted, Estado) are
			// Int32, and the rest are Int64.
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.String));
			tipos.Add(typeof(System.Int32));
			tipos.Add(typeof(System.Int32));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int64));
		}
		#endregion
	}
}
