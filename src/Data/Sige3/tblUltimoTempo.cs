/*
 * Maps one row for a class's last period on a day (date, start, end, teacher id and name, class
 * id) onto fields for loading and saving. Saving sends nine values in the order of FillProperties
 * and FillTypes, and an update appends ID. Loading reads eleven columns by fixed ordinal,
 * including ID and UPD, which are never sent.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblUltimoTempo: the last class period of a class on a day (teacher, start and end).
	/// </summary>
	[Serializable]
	public abstract class tblUltimoTempo : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Backs both ID and UltimoTempoID.
		/// </summary>
		private long _ID = 0;

		/// <summary>
		/// The date fields hold 1800-01-01 until they are set or loaded.
		/// </summary>
		private DateTime _Datas = new DateTime(1800, 1, 1);

		private Deleteds _deleted = Deleteds.NotDeleted;

		private DateTime _Fim = new DateTime(1800, 1, 1);

		private DateTime _Inicio = new DateTime(1800, 1, 1);

		/// <summary>
		/// PC and USR are read from the row, but saving sends Database.GetPC() and
		/// Database.GetUSR(), so setting these properties changes nothing that is stored.
		/// </summary>
		private long _PC = 0;

		/// <summary>
		/// Teacher name text kept beside refProfessor and sent as it is, with no conversion.
		/// </summary>
		private string _Professor1 = "";

		private long _refProfessor = 0;

		private long _refTurma = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public tblUltimoTempo(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public long UltimoTempoID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public virtual DateTime Datas
		{
			get {return _Datas;}
			set {_Datas = value;}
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

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual string Professor1
		{
			get {return _Professor1;}
			set {_Professor1 = value;}
		}

		public virtual long refProfessor
		{
			get {return _refProfessor;}
			set {_refProfessor = value;}
		}

		public virtual long refTurma
		{
			get {return _refTurma;}
			set {_refTurma = value;}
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
		/// Order must match the insert procedure: Datas, deleted, Fim, Inicio, PC, Professor1, refProfessor, refTurma, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// The three dates pass through GetValidDateTime before being sent, and Professor1 and
			// the references fall between them in exactly the procedure's parameter order.
			Parameters.Add(GetValidDateTime(_Datas));
			Parameters.Add((int)deleted);
			Parameters.Add(GetValidDateTime(_Fim));
			Parameters.Add(GetValidDateTime(_Inicio));
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Professor1);
			Parameters.Add(SetReference(_refProfessor));
			Parameters.Add(SetReference(_refTurma));
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Datas));
			Parameters.Add((int)deleted);
			Parameters.Add(GetValidDateTime(_Fim));
			Parameters.Add(GetValidDateTime(_Inicio));
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Professor1);
			Parameters.Add(SetReference(_refProfessor));
			Parameters.Add(SetReference(_refTurma));
			Parameters.Add(Database.GetUSR());
			// ID is the last parameter, after the nine insert values.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order Datas, deleted, Fim, ID, Inicio, PC, Professor1, refProfessor, refTurma, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Reader order differs from parameter order: ID sits at ordinal 3, between Fim and
			// Inicio, and UPD sits at ordinal 9.
			_Datas = dr.GetDateTime(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			_Fim = dr.GetDateTime(2);
			_ID = dr.GetInt64(3);
			_Inicio = dr.GetDateTime(4);
			_PC = dr.GetInt64(5);
			_Professor1 = dr.GetString(6);
			_refProfessor = dr.GetInt64(7);
			_refTurma = dr.GetInt64(8);
			_UPD = dr.GetDateTime(9);
			_USR = dr.GetInt64(10);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Datas");
			propriedades.Add("deleted");
			propriedades.Add("Fim");
			propriedades.Add("Inicio");
			propriedades.Add("PC");
			propriedades.Add("Professor1");
			propriedades.Add("refProfessor");
			propriedades.Add("refTurma");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			// Nine types, one for each name in FillProperties and in the same order: Datas, Fim
			// and Inicio are DateTime, deleted is Int32, Professor1 is string and the rest are
			// long.
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
