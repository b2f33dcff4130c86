/*
 * Maps one tblTerceiroDependente row linking refTerceiro to refUtilizador, with a Percentagem, two
 * dates and a UsaDatas flag. This class stores and sends all three whatever the flag's value.
 * InitFromReader reads eleven columns by ordinal, the writes send nine values in FillProperties
 * order, and the update appends ID. PC and USR are taken from Database when writing, and
 * TerceiroDependenteID is another accessor for the ID field.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblTerceiroDependente: a user whose documents a third party pays, in part (Percentagem) and optionally for a period.
	/// </summary>
	[Serializable]
	public abstract class tblTerceiroDependente : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private DateTime _DataFim = new DateTime(1800, 1, 1);

		private DateTime _DataInicio = new DateTime(1800, 1, 1);

		private Deleteds _deleted = Deleteds.NotDeleted;

		private long _PC = 0;

		/// <summary>
		/// Percentagem is a double sent as it is, and no range or scale is checked here.
		/// </summary>
		private double _Percentagem = 0;

		private long _refTerceiro = 0;

		private long _refUtilizador = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		/// <summary>
		/// UsaDatas is stored beside the dates but does not change what is written: both dates are
		/// sent whatever its value.
		/// </summary>
		private bool _UsaDatas = false;

		private long _USR = 0;

		public tblTerceiroDependente(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		/// <summary>
		/// Non-virtual alias for the same _ID backing field as ID.
		/// </summary>
		public long TerceiroDependenteID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public virtual DateTime DataFim
		{
			get {return _DataFim;}
			set {_DataFim = value;}
		}

		public virtual DateTime DataInicio
		{
			get {return _DataInicio;}
			set {_DataInicio = value;}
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

		public virtual double Percentagem
		{
			get {return _Percentagem;}
			set {_Percentagem = value;}
		}

		public virtual long refTerceiro
		{
			get {return _refTerceiro;}
			set {_refTerceiro = value;}
		}

		public virtual long refUtilizador
		{
			get {return _refUtilizador;}
			set {_refUtilizador = value;}
		}

		public virtual DateTime UPD
		{
			get {return _UPD;}
			set {_UPD = value;}
		}

		public virtual bool UsaDatas
		{
			get {return _UsaDatas;}
			set {_UsaDatas = value;}
		}

		public virtual long USR
		{
			get {return _USR;}
			set {_USR = value;}
		}

		/// <summary>
		/// Order must match the insert procedure: DataFim, DataInicio, deleted, PC, Percentagem, refTerceiro, refUtilizador, UsaDatas, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// The parameter order is alphabetical by name, which puts DataFim before DataInicio,
			// and it must match the procedure; both dates pass through GetValidDateTime.
			Parameters.Add(GetValidDateTime(_DataFim));
			Parameters.Add(GetValidDateTime(_DataInicio));
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			// Percentagem sits at position 4 as a double, matching typeof(double) at FillTypes
			// index 4.
			Parameters.Add(_Percentagem);
			Parameters.Add(SetReference(_refTerceiro));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_UsaDatas);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_DataFim));
			Parameters.Add(GetValidDateTime(_DataInicio));
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Percentagem);
			Parameters.Add(SetReference(_refTerceiro));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_UsaDatas);
			Parameters.Add(Database.GetUSR());
			// The update appends ID as a tenth value.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order DataFim, DataInicio, deleted, ID, PC, Percentagem, refTerceiro, refUtilizador, UPD, UsaDatas, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Ordinals follow the same name order as the writes, with ID added at 3 and UPD at 8,
			// so UsaDatas at 9 falls between UPD and USR.
			_DataFim = dr.GetDateTime(0);
			_DataInicio = dr.GetDateTime(1);
			_deleted = (Deleteds) dr.GetInt32(2);
			_ID = dr.GetInt64(3);
			_PC = dr.GetInt64(4);
			// Percentagem is read with GetDouble, so the column must map to a double for this
			// reader.
			_Percentagem = dr.GetDouble(5);
			_refTerceiro = dr.GetInt64(6);
			_refUtilizador = dr.GetInt64(7);
			_UPD = dr.GetDateTime(8);
			_UsaDatas = dr.GetBoolean(9);
			_USR = dr.GetInt64(10);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("DataFim");
			propriedades.Add("DataInicio");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("Percentagem");
			propriedades.Add("refTerceiro");
			propriedades.Add("refUtilizador");
			propriedades.Add("UsaDatas");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(double));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
		}
	}
}
