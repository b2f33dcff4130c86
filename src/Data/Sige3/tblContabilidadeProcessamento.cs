/*
 * Maps one processing row, with a name and an Inicio and Fim date, between the database and this
 * object. InitFromReader reads eight columns by ordinal, with Fim at ordinal 1 ahead of Inicio.
 * FillParametersInsert and FillParametersUpdate send six values positionally, and FillProperties
 * and FillTypes name and type those same six in order.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblContabilidadeProcessamento: one monthly accounting processing, its name and the period (Inicio..Fim) it closed.
	/// </summary>
	[Serializable]
	public abstract class tblContabilidadeProcessamento : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		/// <summary>
		/// Fim and Inicio both start at 1 January 1800 and are sent as set; nothing here checks
		/// that Inicio falls on or before Fim.
		/// </summary>
		private DateTime _Fim = new DateTime(1800, 1, 1);

		private DateTime _Inicio = new DateTime(1800, 1, 1);

		private string _Nome = "";

		private long _PC = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public tblContabilidadeProcessamento(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
		}

		public virtual DateTime Fim
		{
			get {return _Fim;}
			set {_Fim = value;}
		}

		public virtual DateTime Inicio
		{
			get {return _Inicio;}
			set {_Inicio = value;}
		}

		public virtual string Nome
		{
			get {return _Nome;}
			set {_Nome = value;}
		}

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual DateTime UPD
		{
			get {return _UPD;}
			set {_UPD = value;}
		}

		public virtual long USR
		{
			get {return _USR;}
			set {_USR = value;}
		}

		/// <summary>
		/// Order must match the insert procedure: deleted, Fim, Inicio, Nome, PC, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			// Fim is sent before Inicio. Swapping these two lines would hand each date to the
			// other's parameter, and since both are DateTime the types alone would not reveal the
			// swap.
			Parameters.Add(GetValidDateTime(_Fim));
			Parameters.Add(GetValidDateTime(_Inicio));
			Parameters.Add(_Nome);
			// PC and USR come from Database at save time, not from the fields.
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Same six values as the insert, then ID.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(GetValidDateTime(_Fim));
			Parameters.Add(GetValidDateTime(_Inicio));
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order deleted, Fim, ID, Inicio, Nome, PC, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds) dr.GetInt32(0);
			_Fim = dr.GetDateTime(1);
			_ID = dr.GetInt64(2);
			_Inicio = dr.GetDateTime(3);
			_Nome = dr.GetString(4);
			_PC = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Fim");
			propriedades.Add("Inicio");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Entries two and three are both DateTime, so their order here must follow Fim then
		/// Inicio, as in FillProperties.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
