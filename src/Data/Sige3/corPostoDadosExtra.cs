/*
 * Holds an editable row with three references, refPosto, refLocal and refPontoEntrega, plus the
 * bookkeeping columns ID, deleted, UPD, PC and USR. InitFromReader loads all eight columns by
 * position, in alphabetical order. FillProperties and FillTypes publish the six writable columns
 * as parallel name and type lists. FillParametersInsert and FillParametersUpdate emit their values
 * in that same order, and the update adds ID last. PC and USR are written from the Database
 * object's current values, not from this instance's properties, and UPD is read but never written.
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
	public abstract class corPostoDadosExtra : DBEntityBase<Sige3Database>
	{
		#region Construtores

		public corPostoDadosExtra(Sige3Database Database) : base(Database) {}

		#endregion // Construtores

		#region Campos

		private long _ID = 0L;
		/// <summary>
		/// New instances start as Deleteds.NotDeleted. The value is stored as its integer form and
		/// cast back to the enum on read.
		/// </summary>
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 01, 01);
		private long _PC = 0L;
		private long _USR = 0L;
		private long _refPosto = 0L;
		private long _refLocal = 0L;
		private long _refPontoEntrega = 0L;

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

		public virtual long refLocal { get { return _refLocal; } set { _refLocal = value; } }

		public virtual long refPontoEntrega { get { return _refPontoEntrega; } set { _refPontoEntrega = value; } }

		#endregion // Propriedades

		#region Métodos

		#region Métodos Internos

		/// <summary>
		/// Must follow FillProperties order: deleted, PC, refLocal, refPontoEntrega, refPosto, USR.
		/// Only refPontoEntrega goes through SetReference; refLocal and refPosto are sent as raw
		/// longs. Neither ID nor UPD is sent.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(Convert.ToInt32(deleted));
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refLocal);
			Parameters.Add(SetReference( _refPontoEntrega ));
			Parameters.Add(_refPosto);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Sends the same six values in the same order as the insert, then ID as the seventh
		/// parameter.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(Convert.ToInt32(deleted));
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refLocal);
			Parameters.Add(SetReference(_refPontoEntrega));
			Parameters.Add(_refPosto);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Expects the columns alphabetically: 0 deleted, 1 ID, 2 PC, 3 refLocal, 4
		/// refPontoEntrega, 5 refPosto, 6 UPD, 7 USR. The integer for deleted is cast straight to
		/// Deleteds, so a number with no named member still loads without error.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refLocal = dr.GetInt64(3);
			_refPontoEntrega = dr.GetInt64(4);
			_refPosto = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refLocal");
			propriedades.Add("refPontoEntrega");
			propriedades.Add("refPosto");
			propriedades.Add("USR");
		}

		/// <summary>
		/// An int for deleted, then five longs, matching FillProperties index for index.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}

		#endregion // Métodos Internos

		#endregion // Métodos
	}
}
