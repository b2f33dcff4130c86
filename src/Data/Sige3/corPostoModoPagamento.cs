/*
 * Holds an editable row with the references refPosto and refModoPagamento, plus the bookkeeping
 * columns ID, deleted, UPD, PC and USR. InitFromReader loads seven columns by alphabetical
 * position. FillProperties and FillTypes list the five writable columns in parallel, and both
 * parameter methods emit values in that same order, with the update appending ID. PC and USR are
 * sent from the Database object, not from this instance, and UPD is never written.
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
	public abstract class corPostoModoPagamento : DBEntityBase<Sige3Database>
	{
		#region Construtores

		public corPostoModoPagamento(Sige3Database Database) : base(Database) {}

		#endregion // Construtores

		#region Campos

		private long _ID = 0L;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 01, 01);
		private long _PC = 0L;
		private long _USR = 0L;
		private long _refPosto = 0L;
		private long _refModoPagamento = 0L;

		#endregion // Campos
		
		
		#region Propriedades de Base de Dados
		
		public override long ID { get { return _ID; } set { _ID = value; } }

		public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }

		public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }

		public virtual long PC { get { return _PC; } set { _PC = value; } }

		public virtual long USR { get { return _USR; } set { _USR = value; } }
		#endregion // Propriedades de Base de Dados
		
		#region Propriedades
		public virtual long refPosto { get { return _refPosto; } set { _refPosto = value; } }

		public virtual long refModoPagamento { get { return _refModoPagamento; } set { _refModoPagamento = value; } }

		#endregion // Propriedades

		#region Métodos

		#region Métodos Internos

		/// <summary>
		/// Order: deleted, PC, refModoPagamento, refPosto, USR. Both references are sent as raw
		/// longs, without SetReference.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(Convert.ToInt32(deleted));
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refModoPagamento);
			Parameters.Add(_refPosto);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Same five values as the insert, followed by ID so the sixth parameter identifies the
		/// row.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(Convert.ToInt32(deleted));
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refModoPagamento);
			Parameters.Add(_refPosto);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Positions: 0 deleted, 1 ID, 2 PC, 3 refModoPagamento, 4 refPosto, 5 UPD, 6 USR. A result
		/// set that omits a column or orders the columns differently shifts every later read.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refModoPagamento = dr.GetInt64(3);
			_refPosto = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refModoPagamento");
			propriedades.Add("refPosto");
			propriedades.Add("USR");
		}

		/// <summary>
		/// An int for deleted, then four longs, matching FillProperties by index.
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
