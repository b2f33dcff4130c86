/*
 * Maps one tblMenuRestricoes row holding a menu reference and three further references:
 * refClasseUtilizador, refEscalao and refUtilizadorGrupo. InitFromReader reads nine columns by
 * ordinal. The Fill methods give the seven written values in one order shared by insert
 * parameters, property names and types, and update appends ID. All four references are long and
 * pass through SetReference, so swapping two of them in one list would not fail a type check;
 * their order must be kept identical across methods.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblMenuRestricoes: a user class, escalão or group a restricted menu may be sold to.
	/// </summary>
	[Serializable]
	public abstract class tblMenuRestricoes : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		/// <summary>
		/// Only InitFromReader fills _PC and _USR. Writes send Database.GetPC() and
		/// Database.GetUSR() instead, so assigning these properties does not change what is saved.
		/// </summary>
		private long _PC = 0;

		private long _refClasseUtilizador = 0;

		private long _refEscalao = 0;

		private long _refMenu = 0;

		private long _refUtilizadorGrupo = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public tblMenuRestricoes(Sige3Database Database) : base(Database)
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

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual long refClasseUtilizador
		{
			get {return _refClasseUtilizador;}
			set {_refClasseUtilizador = value;}
		}

		public virtual long refEscalao
		{
			get {return _refEscalao;}
			set {_refEscalao = value;}
		}

		public virtual long refMenu
		{
			get {return _refMenu;}
			set {_refMenu = value;}
		}

		public virtual long refUtilizadorGrupo
		{
			get {return _refUtilizadorGrupo;}
			set {_refUtilizadorGrupo = value;}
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
		/// Order must match the insert procedure: deleted, PC, refClasseUtilizador, refEscalao, refMenu, refUtilizadorGrupo, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			// Four references follow in a row, each through SetReference. Their order,
			// refClasseUtilizador, refEscalao, refMenu, refUtilizadorGrupo, matches FillProperties
			// and reader ordinals 3 to 6.
			Parameters.Add(SetReference(_refClasseUtilizador));
			Parameters.Add(SetReference(_refEscalao));
			Parameters.Add(SetReference(_refMenu));
			Parameters.Add(SetReference(_refUtilizadorGrupo));
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refClasseUtilizador));
			Parameters.Add(SetReference(_refEscalao));
			Parameters.Add(SetReference(_refMenu));
			Parameters.Add(SetReference(_refUtilizadorGrupo));
			Parameters.Add(Database.GetUSR());
			// ID is the eighth update parameter, at index 7.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order deleted, ID, PC, refClasseUtilizador, refEscalao, refMenu, refUtilizadorGrupo, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds) dr.GetInt32(0);
			// ID at ordinal 1 and UPD at ordinal 7 are the two columns that are read but not
			// written.
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refClasseUtilizador = dr.GetInt64(3);
			_refEscalao = dr.GetInt64(4);
			_refMenu = dr.GetInt64(5);
			_refUtilizadorGrupo = dr.GetInt64(6);
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refClasseUtilizador");
			propriedades.Add("refEscalao");
			propriedades.Add("refMenu");
			propriedades.Add("refUtilizadorGrupo");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			// There are seven types for seven names: Int32 for deleted, then six longs for PC, the
			// four references and USR.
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
