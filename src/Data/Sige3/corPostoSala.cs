/*
 * Holds an editable row with the references refPosto and refSala, plus the bookkeeping columns ID,
 * deleted, UPD, USR and PC. InitFromReader reads seven columns in alphabetical order.
 * FillProperties, FillTypes and the two parameter methods share one five-column order, and the
 * update adds ID last. PC and USR come from the Database object when writing, and UPD is only ever
 * read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;

using QuabeLor.Copyright;
using QuabeLor.Data;

			

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class corPostoSala : DBEntityBase<Sige3Database>
	{
		#region Construtores

		public corPostoSala(Sige3Database Database) : base(Database) {}

		#endregion // Construtores

		#region Campos

		private long _ID = 0L;
		private long _refPosto = 0L;
		private long _refSala = 0L;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 01, 01);
		private long _USR = 0L;
		private long _PC = 0L;

		#endregion // Campos
		
		
		#region Propriedades de Base de Dados
		
		public override long ID { get { return _ID; } set { _ID = value; } }
		
		public virtual long refPosto { get { return _refPosto; } set { _refPosto = value; } }

		public virtual long refSala { get { return _refSala; } set { _refSala = value; } }

		public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }

		public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }

		public virtual long USR { get { return _USR; } set { _USR = value; } }

		public virtual long PC { get { return _PC; } set { _PC = value; } }

		#endregion // Propriedades de Base de Dados

		#region Métodos

		#region Métodos Internos

		/// <summary>
		/// Order: deleted, PC, refPosto, refSala, USR. Here refPosto comes before refSala because
		/// the order is alphabetical.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(Convert.ToInt32(deleted));
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refPosto);
			Parameters.Add(_refSala);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Repeats the insert values in the same order and appends ID.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(Convert.ToInt32(deleted));
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refPosto);
			Parameters.Add(_refSala);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Positions: 0 deleted, 1 ID, 2 PC, 3 refPosto, 4 refSala, 5 UPD, 6 USR. A change to the
		/// procedure's column list must keep this order.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refPosto = dr.GetInt64(3);
			_refSala = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);

			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refPosto");
			propriedades.Add("refSala");
			propriedades.Add("USR");
		}

		/// <summary>
		/// An int for deleted, then four longs, one per FillProperties entry.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}

		#endregion // Métodos Internos

		#endregion // Métodos
	}
}
