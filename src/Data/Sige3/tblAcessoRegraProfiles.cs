/*
 * Holds one row that links an access rule to where and when it applies, and maps it to and from
 * stored procedure parameters and reader columns. Apart from deleted, PC and USR, every stored
 * value is a long key to another table, and all six keys go through SetReference before being
 * sent. InitFromReader reads eleven columns. The insert sends nine values, the update sends the
 * same nine plus ID, and FillProperties and FillTypes describe those nine in order.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblAcessoRegraProfiles: where and when an access rule applies (access point or point group, room or room block, time profile).
	/// </summary>
	[Serializable]
	public abstract class tblAcessoRegraProfiles : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		private long _PC = 0;

		/// <summary>
		/// All six ref fields start at 0 until they are read or set. Nothing in this class requires
		/// any one of them to be non-zero.
		/// </summary>
		private long _refAcessoPonto = 0;

		private long _refAcessoPontoGrupo = 0;

		private long _refAcessoRegra = 0;

		private long _refAcessoRegraTimeProfile = 0;

		private long _refSala = 0;

		private long _refSalaBloco = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public tblAcessoRegraProfiles(Sige3Database Database) : base(Database)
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

		public virtual long refAcessoPonto
		{
			get {return _refAcessoPonto;}
			set {_refAcessoPonto = value;}
		}

		public virtual long refAcessoPontoGrupo
		{
			get {return _refAcessoPontoGrupo;}
			set {_refAcessoPontoGrupo = value;}
		}

		public virtual long refAcessoRegra
		{
			get {return _refAcessoRegra;}
			set {_refAcessoRegra = value;}
		}

		public virtual long refAcessoRegraTimeProfile
		{
			get {return _refAcessoRegraTimeProfile;}
			set {_refAcessoRegraTimeProfile = value;}
		}

		public virtual long refSala
		{
			get {return _refSala;}
			set {_refSala = value;}
		}

		public virtual long refSalaBloco
		{
			get {return _refSalaBloco;}
			set {_refSalaBloco = value;}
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
		/// Order must match the insert procedure: deleted, PC, refAcessoPonto, refAcessoPontoGrupo, refAcessoRegra, refAcessoRegraTimeProfile, refSala, refSalaBloco, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			// Sends Database.GetPC(), not the _PC field. USR at the end comes from
			// Database.GetUSR() the same way.
			Parameters.Add(Database.GetPC());
			// Each reference goes through SetReference instead of being added raw, so any
			// conversion of the key happens in that one base method for all six.
			Parameters.Add(SetReference(_refAcessoPonto));
			Parameters.Add(SetReference(_refAcessoPontoGrupo));
			Parameters.Add(SetReference(_refAcessoRegra));
			Parameters.Add(SetReference(_refAcessoRegraTimeProfile));
			Parameters.Add(SetReference(_refSala));
			Parameters.Add(SetReference(_refSalaBloco));
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refAcessoPonto));
			Parameters.Add(SetReference(_refAcessoPontoGrupo));
			Parameters.Add(SetReference(_refAcessoRegra));
			Parameters.Add(SetReference(_refAcessoRegraTimeProfile));
			Parameters.Add(SetReference(_refSala));
			Parameters.Add(SetReference(_refSalaBloco));
			Parameters.Add(Database.GetUSR());
			// The row key is appended last, which makes ten update parameters against nine for the
			// insert.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order deleted, ID, PC, refAcessoPonto, refAcessoPontoGrupo, refAcessoRegra, refAcessoRegraTimeProfile, refSala, refSalaBloco, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Reader ordinals differ from parameter indexes. ID and UPD sit among the columns in
			// name order, but neither is ever sent as a parameter.
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			// References come back as plain Int64 values, with no counterpart of SetReference
			// applied on the way in.
			_refAcessoPonto = dr.GetInt64(3);
			_refAcessoPontoGrupo = dr.GetInt64(4);
			_refAcessoRegra = dr.GetInt64(5);
			_refAcessoRegraTimeProfile = dr.GetInt64(6);
			_refSala = dr.GetInt64(7);
			_refSalaBloco = dr.GetInt64(8);
			_UPD = dr.GetDateTime(9);
			_USR = dr.GetInt64(10);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refAcessoPonto");
			propriedades.Add("refAcessoPontoGrupo");
			propriedades.Add("refAcessoRegra");
			propriedades.Add("refAcessoRegraTimeProfile");
			propriedades.Add("refSala");
			propriedades.Add("refSalaBloco");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			// One Int32 for deleted, then eight longs for PC, the six references and USR, matching
			// the nine names in FillProperties.
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
