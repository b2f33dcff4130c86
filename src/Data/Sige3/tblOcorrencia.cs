/*
 * Maps a tblOcorrencia row to an object through the overrides DBEntityBase uses to write and read
 * it. The row holds a registration date, long Estado and Numero values, and two references. Eight
 * values go to insert and nine to update with ID last, and ten columns come back by ordinal. Every
 * list keeps case-insensitive alphabetical order, so DataRegisto is first and refAnolectivo
 * precedes refutilizadorParticipante.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblOcorrencia: a disciplinary occurrence, numbered per school year.
	/// </summary>
	[Serializable]
	public abstract class tblOcorrencia : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private DateTime _DataRegisto = new DateTime(1800, 1, 1);

		private Deleteds _deleted = Deleteds.NotDeleted;

		private long _Estado = 0;

		/// <summary>
		/// Numero is written exactly as held; nothing in this class assigns or increments it, so
		/// the caller must supply the number.
		/// </summary>
		private long _Numero = 0;

		private long _PC = 0;

		private long _refAnolectivo = 0;

		/// <summary>
		/// Defaults to 0 like refAnolectivo; both stay plain longs until they are written through
		/// SetReference.
		/// </summary>
		private long _refutilizadorParticipante = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public tblOcorrencia(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public virtual DateTime DataRegisto
		{
			get {return _DataRegisto;}
			set {_DataRegisto = value;}
		}

		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
		}

		public virtual long Estado
		{
			get {return _Estado;}
			set {_Estado = value;}
		}

		public virtual long Numero
		{
			get {return _Numero;}
			set {_Numero = value;}
		}

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual long refAnolectivo
		{
			get {return _refAnolectivo;}
			set {_refAnolectivo = value;}
		}

		public virtual long refutilizadorParticipante
		{
			get {return _refutilizadorParticipante;}
			set {_refutilizadorParticipante = value;}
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
		/// Order must match the insert procedure: DataRegisto, deleted, Estado, Numero, PC, refAnolectivo, refutilizadorParticipante, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// DataRegisto passes through GetValidDateTime, so its 1800-01-01 default goes through
			// that call rather than straight into the parameters.
			Parameters.Add(GetValidDateTime(_DataRegisto));
			Parameters.Add((int)deleted);
			// Estado and Numero are long, are declared typeof(long) in FillTypes, and are sent
			// unconverted.
			Parameters.Add(_Estado);
			Parameters.Add(_Numero);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refAnolectivo));
			Parameters.Add(SetReference(_refutilizadorParticipante));
			// USR is taken from the Database, not from _USR, just as PC is above.
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_DataRegisto));
			Parameters.Add((int)deleted);
			Parameters.Add(_Estado);
			Parameters.Add(_Numero);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refAnolectivo));
			Parameters.Add(SetReference(_refutilizadorParticipante));
			Parameters.Add(Database.GetUSR());
			// ID is the ninth and last update argument.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order DataRegisto, deleted, Estado, ID, Numero, PC, refAnolectivo, refutilizadorParticipante, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_DataRegisto = dr.GetDateTime(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			_Estado = dr.GetInt64(2);
			// ID is ordinal 3, between Estado and Numero, while index 3 of the parameter lists
			// holds Numero.
			_ID = dr.GetInt64(3);
			_Numero = dr.GetInt64(4);
			_PC = dr.GetInt64(5);
			_refAnolectivo = dr.GetInt64(6);
			_refutilizadorParticipante = dr.GetInt64(7);
			_UPD = dr.GetDateTime(8);
			_USR = dr.GetInt64(9);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("DataRegisto");
			propriedades.Add("deleted");
			propriedades.Add("Estado");
			propriedades.Add("Numero");
			propriedades.Add("PC");
			propriedades.Add("refAnolectivo");
			propriedades.Add("refutilizadorParticipante");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Aligned by index with FillProperties: DateTime for DataRegisto, Int32 for deleted, and
		/// long for the remaining six.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
