/*
 * Holds an entity with only the bookkeeping columns ID, deleted, UPD, USR and PC, and no data
 * fields of its own. InitFromReader reads five columns by alphabetical position. The writable list
 * is deleted, PC and USR, and the update adds ID. PC and USR are taken from the Database object,
 * not from this instance, and UPD is read but never written.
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
	public abstract class enumCartaoTipoTecnologia : DBEntityBase<Sige3Database>
	{
		#region Construtores

		public enumCartaoTipoTecnologia(Sige3Database Database) : base(Database) {}

		#endregion // Construtores

		#region Campos

		private long _ID = 0L;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 01, 01);
		private long _USR = 0L;
		private long _PC = 0L;

		#endregion // Campos
		
		
		#region Propriedades de Base de Dados
		
		public override long ID { get { return _ID; } set { _ID = value; } }

		public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }

		public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }

		public virtual long USR { get { return _USR; } set { _USR = value; } }

		public virtual long PC { get { return _PC; } set { _PC = value; } }

		#endregion // Propriedades de Base de Dados

		#region Métodos

		#region Métodos Internos

		/// <summary>
		/// Order: deleted as int, then PC and USR from the Database object.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(Convert.ToInt32(deleted));
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// The same three values, then ID.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(Convert.ToInt32(deleted));
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Positions: 0 deleted, 1 ID, 2 PC, 3 UPD, 4 USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_UPD = dr.GetDateTime(3);
			_USR = dr.GetInt64(4);
			
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}

		/// <summary>
		/// An int for deleted and two longs for PC and USR, parallel to FillProperties.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}

		#endregion // Métodos Internos

		#endregion // Métodos
	}
}
