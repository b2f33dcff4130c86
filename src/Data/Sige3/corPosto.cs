/*
 * Maps a posto record: name, IP text, description, a numeric Codigo and links to an establishment
 * and a warehouse, plus the audit fields. FillProperties, FillTypes and both FillParameters
 * methods are nine-entry parallel lists in name order, and an update adds ID as a tenth value.
 * InitFromReader reads eleven columns by ordinal, adding ID and UPD. No list class is declared for
 * this entity.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace QuabeLor.Data.Sige3
{
	#region corPosto saving class
	[Serializable()]
	public abstract class corPosto : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Backs both ID and PostoID.
		/// </summary>
		private long _ID = 0;
		private Deleteds _deleted = default(Deleteds);
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private string _Nome = "";
		private string _IP = "";
		private string _Descricao = "";
		private long _refEstablecimento = 0;
		private long _refArmazem = 0;
		/// <summary>
		/// Codigo is a long that is saved first and read at ordinal 0.
		/// </summary>
		private long _Codigo = 0;

		public corPosto(Sige3Database Database):base(Database){}

		public override long ID { get{ return _ID; } set { _ID = value; } }

		public long PostoID { get{ return _ID; } set { _ID = value; } }

		public override Deleteds deleted { get{ return _deleted; } set { _deleted = value; } }

		public virtual DateTime UPD { get{ return _UPD; } set { _UPD = value; } }

		public virtual long USR { get{ return _USR; } set { _USR = value; } }

		public virtual long PC { get{ return _PC; } set { _PC = value; } }

		public virtual string Nome { get{ return _Nome; } set { _Nome = value; } }

		public virtual string IP { get{ return _IP; } set { _IP = value; } }

		public virtual string Descricao { get{ return _Descricao; } set { _Descricao = value; } }

		public virtual long refEstablecimento { get{ return _refEstablecimento; } set { _refEstablecimento = value; } }

		public virtual long refArmazem { get{ return _refArmazem; } set { _refArmazem = value; } }

		public virtual long Codigo { get{ return _Codigo; } set { _Codigo = value; } }

		#region Properties and Methods

		/// <summary>
		/// Nine values matching FillProperties by position. refArmazem is sent raw while
		/// refEstablecimento goes through SetReference. PC and USR come from Database.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_Codigo);
			Parameters.Add((int)deleted);
			Parameters.Add(_Descricao);
			Parameters.Add(_IP);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refArmazem);
			Parameters.Add(SetReference(_refEstablecimento));
			Parameters.Add(Database.GetUSR());

		}

		/// <summary>
		/// The insert values followed by ID as the tenth and final entry.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_Codigo);
			Parameters.Add((int)deleted);
			Parameters.Add(_Descricao);
			Parameters.Add(_IP);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refArmazem);
			Parameters.Add(SetReference(_refEstablecimento));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);

		}

		/// <summary>
		/// ID is at ordinal 6, between PC and refArmazem, and UPD is at 9. Neither takes part in
		/// saving.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Codigo = dr.GetInt64 (0);
			_deleted =  (Deleteds)dr.GetInt32 (1);
			_Descricao = dr.GetString (2);
			_IP = dr.GetString (3);
			_Nome = dr.GetString (4);
			_PC = dr.GetInt64 (5);
			_ID = dr.GetInt64 (6);
			_refArmazem = dr.GetInt64 (7);
			_refEstablecimento = dr.GetInt64 (8);
			_UPD = dr.GetDateTime (9);
			_USR = dr.GetInt64 (10);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Codigo");
			propriedades.Add("deleted");
			propriedades.Add("Descricao");
			propriedades.Add("IP");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("refArmazem");
			propriedades.Add("refEstablecimento");
			propriedades.Add("USR");
		}

		/// <summary>
		/// The first entry is long for Codigo and the second is int for deleted. Three strings
		/// follow for Descricao, IP and Nome, then four longs.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}

		#endregion

	}
	#endregion

}
