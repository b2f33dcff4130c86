/*
 * Holds an editable row with two dates, Data and DataActualizacao, and an Actualizado flag, plus
 * the bookkeeping columns ID, deleted, UPD, PC and USR. InitFromReader reads eight columns
 * alphabetically. FillProperties, FillTypes and the parameter methods share one six-column order,
 * and the update appends ID. On write both dates pass through GetValidDateTime, while on read they
 * are taken as the reader returns them.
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
	public abstract class logForcaActualizacao : DBEntityBase<Sige3Database>
	{
		#region Construtores

		public logForcaActualizacao(Sige3Database Database) : base(Database) {}

		#endregion // Construtores

		#region Campos

		private long _ID = 0L;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 01, 01);
		private long _PC = 0L;
		private long _USR = 0L;
		/// <summary>
		/// Both dates start at 1 January 1800 until they are set or read.
		/// </summary>
		private DateTime _Data = new DateTime(1800, 01, 01);
		private DateTime _DataActualizacao = new DateTime(1800, 01, 01);
		private bool _Actualizado = false;

		#endregion // Campos
		
		
		#region Propriedades de Base de Dados
		
		public override long ID { get { return _ID; } set { _ID = value; } }

		public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }

		public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }

		public virtual long PC { get { return _PC; } set { _PC = value; } }

		public virtual long USR { get { return _USR; } set { _USR = value; } }
		#endregion // Propriedades de Base de Dados
		
		#region Propriedades
		public virtual DateTime Data { get { return _Data; } set { _Data = value; } }

		public virtual DateTime DataActualizacao { get { return _DataActualizacao; } set { _DataActualizacao = value; } }

		public virtual bool Actualizado { get { return _Actualizado; } set { _Actualizado = value; } }

		#endregion // Propriedades

		#region Métodos

		#region Métodos Internos

		/// <summary>
		/// Order: Actualizado, Data, DataActualizacao, deleted, PC, USR. The two dates are sent as
		/// the results of GetValidDateTime, not as the raw fields. PC and USR come from the
		/// Database object.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
            Parameters.Add(_Actualizado);
			Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add(GetValidDateTime(_DataActualizacao));
			Parameters.Add(Convert.ToInt32(deleted));
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Same six values and order as the insert, then ID.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
            Parameters.Add(_Actualizado);
			Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add(GetValidDateTime(_DataActualizacao));
			Parameters.Add(Convert.ToInt32(deleted));
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Positions: 0 Actualizado, 1 Data, 2 DataActualizacao, 3 deleted, 4 ID, 5 PC, 6 UPD, 7
		/// USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
            _Actualizado = dr.GetBoolean(0);
            _Data = dr.GetDateTime(1);
            _DataActualizacao = dr.GetDateTime(2);
			_deleted = (Deleteds) dr.GetInt32(3);
			_ID = dr.GetInt64(4);
			_PC = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Actualizado");
			propriedades.Add("Data");
            propriedades.Add("DataActualizacao");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}

		/// <summary>
		/// bool, two DateTimes, int, then two longs. This matches Actualizado, Data,
		/// DataActualizacao, deleted, PC and USR by index.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(bool));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}

		#endregion // Métodos Internos

		#endregion // Métodos
	}
}
