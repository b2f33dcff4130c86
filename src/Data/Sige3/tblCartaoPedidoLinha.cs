/*
 * Maps one tblCartaoPedidoLinha row to fields for the DBEntityBase machinery of Sige3Database.
 * Writes go through FillParametersInsert or FillParametersUpdate, which build positional parameter
 * lists, and reads go through InitFromReader, which loads a row by column ordinal. FillProperties
 * and FillTypes supply parallel lists of column names and types. The nth name, the nth type and
 * the nth insert parameter all describe the same column, in alphabetical column order, so the four
 * lists must be changed together. The class is abstract, so a derived type supplies the concrete
 * entity.
 */
using System;
using System.Collections.Generic;
using System.Data;

using QuabeLor;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Stored Procedure: tblCartaoPedidoLinha
	/// Database: Sige3
	/// Last Update: 05-04-2016 15:33:14
	/// </summary>
	[Serializable]
	public abstract class tblCartaoPedidoLinha : DBEntityBase<Sige3Database>
	{
		#region " Variables "

		/// <summary>
		/// The default is zero cast to Deleteds. It is written as an int and read back from a
		/// 64-bit column.
		/// </summary>
		private Deleteds _deleted = (Deleteds)0;
		private long _ID = ((long)0);
		private long _refUtilizador = ((long)0);
		private long _refCartaoPedido = ((long)0);
		private int _Tipo = ((int)0);
		private int _Quant = ((int)0);
		/// <summary>
		/// An unset date holds 1800-01-01. UPD is filled only by InitFromReader, because neither
		/// parameter list sends it.
		/// </summary>
		private DateTime _UPD = new DateTime(1800,1,1);	
		private long _USR = ((long)0);
		/// <summary>
		/// _PC and _USR are loaded from the reader, but writes send Database.GetPC() and
		/// Database.GetUSR() instead. Values set on the PC and USR properties therefore never reach
		/// the database.
		/// </summary>
		private long _PC = ((long)0);
		private DateTime _DataValidade = new DateTime(1800,1,1);
		private long _CardNumber = ((long)0);
		private long _CartaoID = ((long)0);
		private long _Impresso = ((long)0);
		private string _CartaoTemplate = "";
		private bool _Wizard = false;	
		private string _NomeCartao = "";
		private string _Serial = "";

		#endregion

		#region " Sql Methods "

		/// <summary>
		/// Constructor for the Entity Class
		/// </summary>
		/// <param name="Database"></param>
		public tblCartaoPedidoLinha(Sige3Database Database) : base(Database)
		{
		}

		#endregion
		
		#region " Properties "
		
		/// <summary>
		/// Indicates if this object has been eliminated 
		/// </summary>
		public override Deleteds deleted { get{return _deleted;} set{_deleted = value;}}


		/// <summary>
		/// ID and CartaoPedidoLinhaID read and write the same _ID, so setting either one changes
		/// both.
		/// </summary>
		public override long ID
		{
			get { return this._ID; }
			set { this._ID = value; }
		}

		public long CartaoPedidoLinhaID
		{
			get { return this._ID; }
			set { this._ID = value; }
		}
		
		public virtual long refUtilizador { get{ return _refUtilizador; } set{ _refUtilizador = value;}}
		public virtual long refCartaoPedido { get{ return _refCartaoPedido; } set{ _refCartaoPedido = value;}}
		public virtual int Tipo { get{ return _Tipo; } set{ _Tipo = value;}}
		public virtual int Quant { get{ return _Quant; } set{ _Quant = value;}}
		public virtual DateTime UPD { get{ return _UPD; } set{ _UPD = value;}}
		public virtual long USR { get{ return _USR; } set{ _USR = value;}}
		public virtual long PC { get{ return _PC; } set{ _PC = value;}}
		public virtual DateTime DataValidade { get{ return _DataValidade; } set{ _DataValidade = value;}}
		public virtual long CardNumber { get{ return _CardNumber; } set{ _CardNumber = value;}}
		public virtual long CartaoID { get{ return _CartaoID; } set{ _CartaoID = value;}}
		public virtual long Impresso { get{ return _Impresso; } set{ _Impresso = value;}}
		public virtual string CartaoTemplate { get{ return _CartaoTemplate; } set{ _CartaoTemplate = value;}}
		public virtual bool Wizard { get{ return _Wizard; } set{ _Wizard = value;}}
		public virtual string NomeCartao { get{ return _NomeCartao; } set{ _NomeCartao = value;}}
		public virtual string Serial { get{ return _Serial; } set{ _Serial = value;}}

		#endregion

		#region " Sql Methods "

		/// <summary>
		/// FillParameters for "Insert" Method
		/// </summary>
		/// <param name="Parameters"></param>
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters) 
		{
			// There are 15 positional values, in the same alphabetical order as FillProperties. ID
			// and UPD are not part of the insert.
			Parameters.Add(_CardNumber);
			Parameters.Add(_CartaoID);
			Parameters.Add(_CartaoTemplate);
			// DataValidade passes through GetValidDateTime rather than being sent raw. An unset
			// value is still 1800-01-01 at this point.
			Parameters.Add(GetValidDateTime(_DataValidade));
			// The Deleteds enum is sent as its int value.
			Parameters.Add((int)deleted);

			Parameters.Add(_Impresso);

			Parameters.Add(_NomeCartao);
			// This is the current PC taken from Database, not the value held in _PC.
			Parameters.Add(Database.GetPC());



			Parameters.Add(_Quant);

			// refCartaoPedido goes through SetReference, while refUtilizador on the next line is
			// sent as stored.
			Parameters.Add(SetReference(_refCartaoPedido));
			Parameters.Add(_refUtilizador);


			Parameters.Add(_Serial);
			Parameters.Add(_Tipo);




			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Wizard);
		}
		
		/// <summary>
		/// FillParameters for "Update" Method
		/// </summary>
		/// <param name="Parameters"></param>
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters) 
		{

			// These are the same 15 values in the same order as the insert, so a column added to
			// one method must be added to the other.
			Parameters.Add(_CardNumber);
			Parameters.Add(_CartaoID);
			Parameters.Add(_CartaoTemplate);
			Parameters.Add(GetValidDateTime(_DataValidade));
			Parameters.Add((int)deleted);

			Parameters.Add(_Impresso);

			Parameters.Add(_NomeCartao);
			Parameters.Add(Database.GetPC());



			Parameters.Add(_Quant);

			Parameters.Add(SetReference(_refCartaoPedido));
			Parameters.Add(_refUtilizador);


			Parameters.Add(_Serial);
			Parameters.Add(_Tipo);



			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Wizard);


			// ID is appended after the 15 column values, making 16 parameters in all.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Initialize the Entity from a DataReader 
		/// </summary>
		/// <param name="dr"></param>
		/// <returns></returns>
		protected override bool InitFromReader(IMioDataReader dr)
		{	
			// Columns are read by fixed ordinals 0 to 16, so the row must arrive in exactly this
			// order. ID sits at ordinal 2 and UPD at 14, between the columns of the write list.
			_CardNumber = dr.GetInt64(0);
			_CartaoID = dr.GetInt64(1);
			_ID = dr.GetInt64(2);
			_CartaoTemplate = dr.GetString(3);
			_DataValidade = dr.GetDateTime(4);
			// deleted is read as Int64 and narrowed to int before the enum cast. This matches the
			// Int64 entry given for deleted in FillTypes.
			_deleted = (Deleteds)(int)dr.GetInt64(5);
			_Impresso = dr.GetInt64(6);
			_NomeCartao = dr.GetString(7);
			_PC = dr.GetInt64(8);
			_Quant = dr.GetInt32(9);
			_refCartaoPedido = dr.GetInt64(10);
			_refUtilizador = dr.GetInt64(11);
			_Serial = dr.GetString(12);
			_Tipo = dr.GetInt32(13);
			_UPD = dr.GetDateTime(14);
			_USR = dr.GetInt64(15);
			_Wizard = dr.GetBoolean(16);
			// The method returns true in every case, because no column is checked.
			return true;
		}
		
		/// <summary>
		/// Return the name of de Properties 
		/// </summary>
		/// <param name="propriedades"></param>
		protected override void FillProperties(System.Collections.Generic.List<String> propriedades) 
		{
			// There are 15 names, in the same order as the insert parameters. ID and UPD are left
			// out.
			propriedades.Add("CardNumber");
			propriedades.Add("CartaoID");
			propriedades.Add("CartaoTemplate");
			propriedades.Add("DataValidade");
			propriedades.Add("deleted");

			propriedades.Add("Impresso");

			propriedades.Add("NomeCartao");
			propriedades.Add("PC");

			propriedades.Add("Quant");

			propriedades.Add("refCartaoPedido");
			propriedades.Add("refUtilizador");
			propriedades.Add("Serial");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
			propriedades.Add("Wizard");
		}
		
		/// <summary>
		/// Return the types of de Properties
		/// </summary>
		/// <param name="tipos"></param>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos) 
		{
			// Each type pairs by index with a name in FillProperties. For example, index 4
			// (deleted) is Int64, index 8 (Quant) is Int32 and index 14 (Wizard) is Boolean.
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.String));
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.String));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int32));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.String));
			tipos.Add(typeof(System.Int32));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Boolean));
		}
		#endregion
	}
}
