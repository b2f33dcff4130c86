/*
 * Maps one row linking a product and a period to a number of points between the database and this
 * object. Reads go through InitFromReader by column ordinal. Saves go through FillParametersInsert
 * or FillParametersUpdate, whose positional lists must keep the order that FillProperties and
 * FillTypes describe. UPD is read but never sent, and PC and USR are sent from Database rather
 * than from the fields.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblBonificacao: the bonus points a product earns when sold, for a period.
	/// </summary>
	[Serializable]
	public abstract class tblBonificacao : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		private long _PC = 0;

		/// <summary>
		/// Pontos is an int with no range check here, so zero or negative counts are stored as
		/// given.
		/// </summary>
		private int _Pontos = 0;

		private long _refPeriodo = 0;

		private long _refProduto = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public tblBonificacao(Sige3Database Database) : base(Database)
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

		public virtual int Pontos
		{
			get {return _Pontos;}
			set {_Pontos = value;}
		}

		public virtual long refPeriodo
		{
			get {return _refPeriodo;}
			set {_refPeriodo = value;}
		}

		public virtual long refProduto
		{
			get {return _refProduto;}
			set {_refProduto = value;}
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
		/// Order must match the insert procedure: deleted, PC, Pontos, refPeriodo, refProduto, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Pontos);
			// Both references pass through SetReference, and refPeriodo comes before refProduto
			// here and in every other list of this class.
			Parameters.Add(SetReference(_refPeriodo));
			Parameters.Add(SetReference(_refProduto));
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Repeats the six insert values in the same order and appends ID as the seventh.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Pontos);
			Parameters.Add(SetReference(_refPeriodo));
			Parameters.Add(SetReference(_refProduto));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order deleted, ID, PC, Pontos, refPeriodo, refProduto, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_Pontos = dr.GetInt32(3);
			_refPeriodo = dr.GetInt64(4);
			_refProduto = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

		/// <summary>
		/// One name per insert parameter, in the same order; ID and UPD are absent because neither
		/// is sent on insert.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("Pontos");
			propriedades.Add("refPeriodo");
			propriedades.Add("refProduto");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
