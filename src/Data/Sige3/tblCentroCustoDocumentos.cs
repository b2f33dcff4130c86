/*
 * Maps tblCentroCustoDocumentos rows, which tie a document line to a cost centre with an amount
 * and a percentage, to fields for DBEntityBase of Sige3Database. Inserts send seven values in
 * alphabetical column order, and updates send the same seven followed by ID. InitFromReader reads
 * nine columns by ordinal. FillProperties and FillTypes describe the written columns by index, so
 * every list must change together.
 */
using System;
using System.Collections.Generic;
using System.Data;

using QuabeLor;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Stored Procedure: tblCentroCustoDocumentos
	/// Database: Sige3
	/// Last Update: 17-09-2013 16:20:23
	/// </summary>
	[Serializable]
	public abstract class tblCentroCustoDocumentos : DBEntityBase<Sige3Database>
	{
		#region " Variables "

		private long _ID = ((long)0);
		private Deleteds _deleted = (Deleteds)0;
		private DateTime _UPD = new DateTime(1800,1,1);	
		private long _USR = ((long)0);
		private long _PC = ((long)0);
		private long _refDocumentoLinha = ((long)0);
		private long _refCentroCusto = ((long)0);
		/// <summary>
		/// Valor is a decimal and PercentagemValor is a double. Each is written and read
		/// independently, so nothing here derives one from the other.
		/// </summary>
		private decimal _Valor = ((decimal)0);
		private double _PercentagemValor = 0;

		#endregion

		#region " Sql Methods "

		/// <summary>
		/// Constructor for the Entity Class
		/// </summary>
		/// <param name="Database"></param>
		public tblCentroCustoDocumentos(Sige3Database Database) : base(Database)
		{
		}

		#endregion
		
		#region " Properties "


		/// <summary>
		/// ID has no second alias property, unlike the order entities.
		/// </summary>
		public override long ID
		{
			get { return this._ID; }
			set { this._ID = value; }
		}

		

		public override Deleteds deleted { get{return _deleted;} set{_deleted = value;}}
		public virtual DateTime UPD { get{ return _UPD; } set{ _UPD = value;}}
		public virtual long USR { get{ return _USR; } set{ _USR = value;}}
		public virtual long PC { get{ return _PC; } set{ _PC = value;}}
		public virtual long refDocumentoLinha { get{ return _refDocumentoLinha; } set{ _refDocumentoLinha = value;}}
		public virtual long refCentroCusto { get{ return _refCentroCusto; } set{ _refCentroCusto = value;}}
		public virtual decimal Valor { get{ return _Valor; } set{ _Valor = value;}}
		public virtual double PercentagemValor { get{ return _PercentagemValor; } set{ _PercentagemValor = value;}}

		#endregion

		#region " Sql Methods "

		/// <summary>
		/// FillParameters for "Insert" Method
		/// </summary>
		/// <param name="Parameters"></param>
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters) 
		{

			// The seven values are deleted, PC, PercentagemValor, refCentroCusto,
			// refDocumentoLinha, USR and Valor, in that order.
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PercentagemValor);

			// refCentroCusto goes through SetReference, while refDocumentoLinha is sent as stored.
			Parameters.Add(SetReference(_refCentroCusto));
			Parameters.Add(_refDocumentoLinha);



			// USR comes from Database at write time, not from _USR.
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Valor);
		}
		
		/// <summary>
		/// FillParameters for "Update" Method
		/// </summary>
		/// <param name="Parameters"></param>
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters) 
		{

			// These are the same seven values as the insert, with ID added as the eighth.
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PercentagemValor);

			Parameters.Add(SetReference(_refCentroCusto));
			Parameters.Add(_refDocumentoLinha);



			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Valor);


			Parameters.Add(ID);
		}

		/// <summary>
		/// Initialize the Entity from a DataReader 
		/// </summary>
		/// <param name="dr"></param>
		/// <returns></returns>
		protected override bool InitFromReader(IMioDataReader dr)
		{	
			// Ordinals 0 to 8 are read in a fixed order. deleted is first, ID is at 1 and UPD is
			// at 6.
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			// The percentage is read with GetDouble and the amount with GetDecimal, matching the
			// Double and Decimal entries in FillTypes.
			_PercentagemValor = dr.GetDouble(3);
			_refCentroCusto = dr.GetInt64(4);
			_refDocumentoLinha = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			_Valor = dr.GetDecimal(8);
			return true;
		}

		/// <summary>
		/// Return the name of de Properties 
		/// </summary>
		/// <param name="propriedades"></param>
		protected override void FillProperties(System.Collections.Generic.List<String> propriedades) 
		{

			// The seven names pair by index with FillTypes and with the insert parameters. ID and
			// UPD are left out.
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("PercentagemValor");

			propriedades.Add("refCentroCusto");
			propriedades.Add("refDocumentoLinha");

			propriedades.Add("USR");
			propriedades.Add("Valor");
		}
		
		/// <summary>
		/// Return the types of de Properties
		/// </summary>
		/// <param name="tipos"></param>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos) 
		{
			// For example, index 2 (PercentagemValor) is Double and index 6 (Valor) is Decimal.
			tipos.Add(typeof(System.Int32));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Double));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Decimal));
		}
		#endregion
	}
}
