/*
 * Maps one row of tblNavisionExportConta, an account code with a debit and a credit amount linked
 * to a parent export record through refNavisionExport, onto an object that the DBEntityBase
 * machinery can save and load. Values go out through FillParametersInsert and FillParametersUpdate
 * as unnamed positional lists. They come back through InitFromReader by column ordinal, so the
 * order inside each method is the only link to the database side. FillProperties and FillTypes
 * describe the same writable columns as two parallel lists, in the same order as the insert
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using QuabeLor.Data;
using QuabeLor.Attributes;

namespace QuabeLor.Data.Sige3
{

	/// <summary>
	/// Represents record of table tblNavisionExportConta
	/// </summary>
	[Serializable()]
	public abstract class tblNavisionExportConta : DBEntityBase<Sige3Database>
	{
		#region Private members

		private long _ID = 0L;
		private Deleteds _deleted = 0;
		/// <summary>
		/// Holds the initializer's placeholder until InitFromReader sets it from column 7. No
		/// parameter list ever sends UPD, so this class only reads it.
		/// </summary>
		private DateTime _UPD = new DateTime(1800,1,1);
		/// <summary>
		/// USR and PC are filled only by InitFromReader. On save, the values come from
		/// Database.GetUSR and Database.GetPC instead, so setting these properties does not change
		/// what is written.
		/// </summary>
		private long _USR = 0L;
		private long _PC = 0L;
		private long _refNavisionExport = 0L;
		private string _Conta = "";
		private decimal _Debito = 0M;
		private decimal _Credito = 0M;
		
		#endregion
		
		#region Constructors

		public tblNavisionExportConta(Sige3Database Database) : base(Database) {}
		
		#endregion
		
		#region Public properties
		
		[MetaData("ID", "Identificador", true, true, false, 18, 0)]
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		[MetaData("deleted", "Eliminado", false, false, false, 10, 0)]
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		[MetaData("UPD", "Actualizado", false, false, false, 21, 0)]
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}
		[MetaData("USR", "Utilizador", false, false, false, 18, 0)]
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}
		[MetaData("PC", "Computador", false, false, false, 18, 0)]
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}
		[MetaData("refNavisionExport", "tblNavisionExport", false, false, false, 18, 0)]
		public virtual long refNavisionExport
		{
			get { return _refNavisionExport; }
			set { _refNavisionExport = value; }
		}
		[MetaData("Conta", "Conta Contabilistica", false, false, false, 20, 0)]
		public virtual string Conta
		{
			get { return _Conta; }
			set { _Conta = value; }
		}
		[MetaData("Debito", "Debito", false, false, false, 11, 4)]
		public virtual decimal Debito
		{
			get { return _Debito; }
			set { _Debito = value; }
		}
		[MetaData("Credito", "Credito", false, false, false, 11, 4)]
		public virtual decimal Credito
		{
			get { return _Credito; }
			set { _Credito = value; }
		}

		#endregion
		
		#region Private / Protected methods
		
		/// <summary>
		/// Sends seven values in this order: Conta, Credito, Debito, deleted, PC,
		/// refNavisionExport, USR; ID and UPD are not sent. A new column has to go at the same
		/// position here, in FillParametersUpdate, in FillProperties and in FillTypes.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) {
			Parameters.Add(this._Conta);
			Parameters.Add(this._Credito);
			Parameters.Add(this._Debito);
			// Deleteds is sent as its int value, which matches the Int32 entry in FillTypes and
			// the GetInt32 read in InitFromReader.
			Parameters.Add((int)this.deleted);
			Parameters.Add(this.Database.GetPC());
			// The parent key goes through SetReference rather than being sent as the raw long.
			Parameters.Add(this.SetReference(this._refNavisionExport));
			Parameters.Add(this.Database.GetUSR());
		}
		protected override void FillParametersUpdate(List<object> Parameters) {
			Parameters.Add(this._Conta);
			Parameters.Add(this._Credito);
			Parameters.Add(this._Debito);
			Parameters.Add((int)this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.SetReference(this._refNavisionExport));
			Parameters.Add(this.Database.GetUSR());
			// Update sends the same seven values as insert and then ID last, which selects the row
			// to change.
			Parameters.Add(this.ID);
		}
		/// <summary>
		/// Reads columns 0 to 8 in case-insensitive alphabetical order of their names, so the
		/// result set must deliver them in exactly this order. Another order would put values into
		/// the wrong fields or make a typed Get call fail. Returns true in every case.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
			this._Conta = dr.GetString(0);
			this._Credito = dr.GetDecimal(1);
			this._Debito = dr.GetDecimal(2);
			this._deleted = (Deleteds)dr.GetInt32(3);
			this._ID = dr.GetInt64(4);
			this._PC = dr.GetInt64(5);
			this._refNavisionExport = dr.GetInt64(6);
			this._UPD = dr.GetDateTime(7);
			this._USR = dr.GetInt64(8);
			return true;
		}
		/// <summary>
		/// Names pair by index with FillTypes and the insert parameters; for example, index 2 is
		/// Debito with Decimal and index 3 is deleted with Int32.
		/// </summary>
		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("Conta");
			propriedades.Add("Credito");
			propriedades.Add("Debito");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refNavisionExport");
			propriedades.Add("USR");
		}
		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(String));
			tipos.Add(typeof(Decimal));
			tipos.Add(typeof(Decimal));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
		
		#endregion

	}
}
