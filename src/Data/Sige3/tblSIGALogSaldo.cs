/*
 * Maps a balance log row of the Sige3 database, an IDSiga with a Saldo and a Data, onto an
 * abstract entity, with a list type for loading collections of it. Writes send six alphabetically
 * ordered values, with ID added as a seventh on update, and reads take eight columns by ordinal.
 * FillProperties and FillTypes describe the same six written columns in the same order, so a new
 * column must go at one consistent position across all five override methods.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
	public abstract class tblSIGALogSaldo : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Until loaded, IDSiga is empty, Saldo is zero and both dates hold 1 January 1800.
		/// </summary>
		private string _IDSiga = "";
		private DateTime _Data = new DateTime(1800, 1, 1);
		private decimal _Saldo = 0;
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private long _USR = 0;
		private long _PC = 0;
		private DateTime _UPD = new DateTime(1800, 1, 1);

		public tblSIGALogSaldo(Sige3Database Database) : base (Database)
        {
        }

		#region Propriedades

		public virtual string IDSiga
		{
			get { return _IDSiga; }
			set { _IDSiga = value; }
		}

		public virtual DateTime Data
		{
			get { return _Data; }
			set { _Data = value; }
		}

		public virtual decimal Saldo
		{
			get { return _Saldo; }
			set { _Saldo = value; }
		}

		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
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

		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		#endregion

		#region Funções de apoio

		/// <summary>
		/// Data goes through GetValidDateTime, and PC and USR come from the database object, not
		/// from the entity; ID and UPD are not sent.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(this.Data));
			Parameters.Add((System.Int32)this.deleted);
			Parameters.Add(this.IDSiga);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Saldo);
			Parameters.Add(this.Database.GetUSR());
		}

		/// <summary>
		/// Identical to the insert list with ID appended last, giving seven values.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(this.Data));
			Parameters.Add((System.Int32)this.deleted);
			Parameters.Add(this.IDSiga);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Saldo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
		}


		/// <summary>
		/// Expected ordinals 0 to 7 are Data, deleted, ID, IDSiga, PC, Saldo, UPD, USR; a select
		/// procedure returning another order would put values into the wrong fields.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
            _Data = dr.GetDateTime(0);
            _deleted = (Deleteds)dr.GetInt32(1);
            _ID = dr.GetInt64(2);
            _IDSiga = dr.GetString(3);
            _PC = dr.GetInt64(4);
            _Saldo = dr.GetDecimal(5);
            _UPD = dr.GetDateTime(6);
            _USR = dr.GetInt64(7);
			return true;
		}

		/// <summary>
		/// Six names, index-aligned with FillTypes below: Data with DateTime, deleted with Int32,
		/// IDSiga with string, PC with long, Saldo with decimal, USR with long.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("IDSiga");
            propriedades.Add("PC");
            propriedades.Add("Saldo");
            propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(long));
		}

		#endregion
    }

	/// <summary>
	/// Declares no select methods; collections are loaded only through what the base list type
	/// provides.
	/// </summary>
	[Serializable]
	public abstract class tblSIGALogSaldoList<T> : DBEntityListBase<T, Sige3Database> where T : tblSIGALogSaldo
	{
		public tblSIGALogSaldoList(Sige3Database Database) : base(Database)
		{ 
		}
	}
}
