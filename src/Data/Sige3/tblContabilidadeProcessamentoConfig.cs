/*
 * Maps one configuration row for the accounting export between the database and this object. The
 * row holds a LancManuaisActive flag, two account strings, NaoQuadradosContaCre and
 * NaoQuadradosContaDeb, and an int NaoQuadradosTipo. InitFromReader reads nine columns by ordinal.
 * FillParametersInsert and FillParametersUpdate send seven values positionally, in the order
 * FillProperties and FillTypes record. Nothing in the class interprets the values; they are stored
 * and sent as given.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblContabilidadeProcessamentoConfig: how the accounting export treats unbalanced entries and manual postings.
	/// </summary>
	[Serializable]
	public abstract class tblContabilidadeProcessamentoConfig : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		private bool _LancManuaisActive = false;

		/// <summary>
		/// Both account strings start empty rather than null, and nothing here checks them against
		/// tblContabilidadeProcessamentoConfigConta codes.
		/// </summary>
		private string _NaoQuadradosContaCre = "";

		private string _NaoQuadradosContaDeb = "";

		/// <summary>
		/// NaoQuadradosTipo is a plain int; no set of allowed values is defined or enforced in this
		/// class.
		/// </summary>
		private int _NaoQuadradosTipo = 0;

		private long _PC = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public tblContabilidadeProcessamentoConfig(Sige3Database Database) : base(Database)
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

		public virtual bool LancManuaisActive
		{
			get {return _LancManuaisActive;}
			set {_LancManuaisActive = value;}
		}

		public virtual string NaoQuadradosContaCre
		{
			get {return _NaoQuadradosContaCre;}
			set {_NaoQuadradosContaCre = value;}
		}

		public virtual string NaoQuadradosContaDeb
		{
			get {return _NaoQuadradosContaDeb;}
			set {_NaoQuadradosContaDeb = value;}
		}

		public virtual int NaoQuadradosTipo
		{
			get {return _NaoQuadradosTipo;}
			set {_NaoQuadradosTipo = value;}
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
		/// Order must match the insert procedure: deleted, LancManuaisActive, NaoQuadradosContaCre, NaoQuadradosContaDeb, NaoQuadradosTipo, PC, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_LancManuaisActive);
			// The Cre string comes before the Deb string in every list here; both are strings, so
			// swapping them would go unnoticed by FillTypes.
			Parameters.Add(_NaoQuadradosContaCre);
			Parameters.Add(_NaoQuadradosContaDeb);
			Parameters.Add(_NaoQuadradosTipo);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Seven insert values in the same order, then ID as the eighth.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_LancManuaisActive);
			Parameters.Add(_NaoQuadradosContaCre);
			Parameters.Add(_NaoQuadradosContaDeb);
			Parameters.Add(_NaoQuadradosTipo);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order deleted, ID, LancManuaisActive, NaoQuadradosContaCre, NaoQuadradosContaDeb, NaoQuadradosTipo, PC, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_LancManuaisActive = dr.GetBoolean(2);
			_NaoQuadradosContaCre = dr.GetString(3);
			_NaoQuadradosContaDeb = dr.GetString(4);
			_NaoQuadradosTipo = dr.GetInt32(5);
			_PC = dr.GetInt64(6);
			_UPD = dr.GetDateTime(7);
			// USR at ordinal 8 holds the value read from the row; a save sends Database.GetUSR()
			// instead.
			_USR = dr.GetInt64(8);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("LancManuaisActive");
			propriedades.Add("NaoQuadradosContaCre");
			propriedades.Add("NaoQuadradosContaDeb");
			propriedades.Add("NaoQuadradosTipo");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Seven entries (Int32, bool, string, string, Int32, long, long), aligned with deleted
		/// through USR in the insert list.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
