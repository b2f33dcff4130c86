/*
 * Maps a tblMultaFaturacao row, a day range with an int Tipo and a double Valor, to an object
 * through the overrides DBEntityBase uses to write and read it. The insert and update arguments,
 * the property names and the types are all built in the same case-insensitive alphabetical order,
 * so DiaFim comes before DiaIni. The reader uses that order too, but ID and UPD also appear among
 * its columns.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblMultaFaturacao: the late fee for a range of overdue days (Tipo: percentage or daily value).
	/// </summary>
	[Serializable]
	public abstract class tblMultaFaturacao : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		private int _DiaFim = 0;

		private int _DiaIni = 0;

		private long _PC = 0;

		private int _Tipo = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		private double _Valor = 0;

		public tblMultaFaturacao(Sige3Database Database) : base(Database)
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

		public virtual int DiaFim
		{
			get {return _DiaFim;}
			set {_DiaFim = value;}
		}

		public virtual int DiaIni
		{
			get {return _DiaIni;}
			set {_DiaIni = value;}
		}

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual int Tipo
		{
			get {return _Tipo;}
			set {_Tipo = value;}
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

		public virtual double Valor
		{
			get {return _Valor;}
			set {_Valor = value;}
		}

		/// <summary>
		/// Order must match the insert procedure: deleted, DiaFim, DiaIni, PC, Tipo, USR, Valor.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			// Example: days 1 to 30 with Tipo 2 and Valor 1.5 give the insert list (int)deleted,
			// 30, 1, GetPC(), 2, GetUSR(), 1.5, with the end day first.
			Parameters.Add(_DiaFim);
			Parameters.Add(_DiaIni);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Valor);
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_DiaFim);
			Parameters.Add(_DiaIni);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Valor);
			// ID is appended as the eighth update argument, after Valor.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order deleted, DiaFim, DiaIni, ID, PC, Tipo, UPD, USR, Valor.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds) dr.GetInt32(0);
			_DiaFim = dr.GetInt32(1);
			_DiaIni = dr.GetInt32(2);
			// ID is ordinal 3 here, while index 3 of the parameter lists holds PC, because ID is
			// never among the written values.
			_ID = dr.GetInt64(3);
			_PC = dr.GetInt64(4);
			_Tipo = dr.GetInt32(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			_Valor = dr.GetDouble(8);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("DiaFim");
			propriedades.Add("DiaIni");
			propriedades.Add("PC");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
			propriedades.Add("Valor");
		}

		/// <summary>
		/// Aligned by index with FillProperties: Int32 for deleted, DiaFim, DiaIni and Tipo, long
		/// for PC and USR, and double for Valor.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(double));
		}
	}
}
