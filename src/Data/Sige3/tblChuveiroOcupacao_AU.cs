/*
 * Maps one row holding refChuveiro and refUtilizador references, a Status code, a Tempo count and
 * three dates to an entity, and supplies a list type that loads such rows by user ID or by
 * chuveiro ID. InitFromReader reads twelve columns by position. Saving builds ten positional
 * values for insert or eleven for update, and FillProperties and FillTypes name and type the same
 * ten written columns. Every list is ordered alphabetically by column name, and the three written
 * DateTime values pass through GetValidDateTime before going out.
 */
namespace QuabeLor.Data.Sige3
{
	// THIS IS AUTO-GENERATED CODE!!! PLEASE DON'T CHANGE THIS FILE!
	// IF YOU WANT TO MAKE MANUAL CHANGES, UPDATE THE FILE tblChuveiroOcupacao.cs
	// (It won't be overwritten)

	using System;
	using System.Collections.Generic;
	using System.Data;
	using Newtonsoft.Json;


	[Serializable()]
	public abstract class tblChuveiroOcupacao : DBEntityBase<Sige3Database>
	{
		public tblChuveiroOcupacao(Sige3Database Database) : base(Database) { }

		private long _ID = 0;
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// Every date field starts at 1 January 1800 until it is set or loaded.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		private long _USR = 0;
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

		private long _PC = 0;
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

		private Deleteds _deleted;
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		private long _refChuveiro = 0;
		public virtual long refChuveiro
		{
			get { return _refChuveiro; }
			set { _refChuveiro = value; }
		}

		private long _refUtilizador = 0;
		public virtual long refUtilizador
		{
			get { return _refUtilizador; }
			set { _refUtilizador = value; }
		}

		private int _Status = 0;
		public virtual int Status
		{
			get { return _Status; }
			set { _Status = value; }
		}

		/// <summary>
		/// Data, Inicio and Fim are the only values filtered through GetValidDateTime on save; UPD
		/// is never written.
		/// </summary>
		private DateTime _Data = new DateTime(1800, 1, 1);
		public virtual DateTime Data
		{
			get { return _Data; }
			set { _Data = value; }
		}

		private int _Tempo = 0;
		public virtual int Tempo
		{
			get { return _Tempo; }
			set { _Tempo = value; }
		}

		private DateTime _Inicio = new DateTime(1800, 1, 1);
		public virtual DateTime Inicio
		{
			get { return _Inicio; }
			set { _Inicio = value; }
		}

		private DateTime _Fim = new DateTime(1800, 1, 1);
		public virtual DateTime Fim
		{
			get { return _Fim; }
			set { _Fim = value; }
		}



		protected override void FillParametersInsert(List<object> Parameters)
		{
			// GetValidDateTime wraps each date on the way out, so a field still at its 1800
			// default goes through that helper rather than being sent unchanged.
			Parameters.Add(this.GetValidDateTime(this.Data));
			Parameters.Add(this.deleted);
			Parameters.Add(this.GetValidDateTime(this.Fim));
			Parameters.Add(this.GetValidDateTime(this.Inicio));
			// PC and USR come from the Database at save time, not from this entity's fields.
			Parameters.Add(this.Database.GetPC());
			// Both references are passed as plain longs, without SetReference.
			Parameters.Add(this.refChuveiro);
			Parameters.Add(this.refUtilizador);
			Parameters.Add(this.Status);
			Parameters.Add(this.Tempo);
			Parameters.Add(this.Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(this.Data));
			Parameters.Add(this.deleted);
			Parameters.Add(this.GetValidDateTime(this.Fim));
			Parameters.Add(this.GetValidDateTime(this.Inicio));
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.refChuveiro);
			Parameters.Add(this.refUtilizador);
			Parameters.Add(this.Status);
			Parameters.Add(this.Tempo);
			Parameters.Add(this.Database.GetUSR());
			// ID follows all ten insert values, making eleven update parameters.
			Parameters.Add(this.ID);
		}

		protected override bool InitFromReader(IMioDataReader dr)
		{
			// The twelve reader columns add ID (column 3) and UPD (column 10) to the ten written
			// ones, which shifts indexes: Status is parameter 7 but column 8.
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			_Fim = dr.GetDateTime(2);
			_ID = dr.GetInt64(3);
			_Inicio = dr.GetDateTime(4);
			_PC = dr.GetInt64(5);
			_refChuveiro = dr.GetInt64(6);
			_refUtilizador = dr.GetInt64(7);
			_Status = dr.GetInt32(8);
			_Tempo = dr.GetInt32(9);
			_UPD = dr.GetDateTime(10);
			_USR = dr.GetInt64(11);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("Fim");
			propriedades.Add("Inicio");
			propriedades.Add("PC");
			propriedades.Add("refChuveiro");
			propriedades.Add("refUtilizador");
			propriedades.Add("Status");
			propriedades.Add("Tempo");
			propriedades.Add("USR");
		}


		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			// deleted is listed as int in second place, matching its position among the property
			// names.
			tipos.Add(typeof(int));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
		}
	}



	[Serializable()]
	public abstract class tblChuveiroOcupacaoList<T> : DBEntityListBase<T, Sige3Database> where T : tblChuveiroOcupacao
	{
		public tblChuveiroOcupacaoList(Sige3Database Database) : base(Database) { }



		public void SelectByUtilizador(long UtilizadorID)
		{
			// The user ID is the only argument passed to the stored procedure.
			LoadFromSP("tblChuveiroOcupacao_clist_SelectByUtilizador", new object[] {UtilizadorID});
		}

		public void SelectRowByChuveiroOcupado(long chuveiroid)
		{
			// chuveiroid is the only argument passed to
			// tblChuveiroOcupacao_clist_SelectRowByChuveiroOcupado.
			LoadFromSP("tblChuveiroOcupacao_clist_SelectRowByChuveiroOcupado", new object[] {chuveiroid});
		}
	}
}
