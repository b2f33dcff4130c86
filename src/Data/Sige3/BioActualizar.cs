/*
 * Holds one BioActualizar row for a terminal: a set of per-kind update times, one long transfer
 * counter, and the deleted flag and audit columns. The overrides supply the orderings the row
 * needs: parameter values for insert and update, column ordinals for reading, and parallel name
 * and type lists. These must stay aligned. FillParametersInsert, FillProperties and FillTypes each
 * cover the same 13 columns in the same order. Update appends ID after them, and InitFromReader
 * reads 15 columns, adding ID and UPD.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of BioActualizar: per terminal, the time of the last sync of each kind of data.
	/// </summary>
	[Serializable]
	public abstract class BioActualizar : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		/// <summary>
		/// Every date field starts at 1800-01-01, so a new object holds a concrete date in each
		/// until it is read or set. A database NULL read back replaces it with DateTime.MinValue.
		/// </summary>
		private DateTime _CodificacaoHorariaUPD = new DateTime(1800, 1, 1);

		private Deleteds _deleted = Deleteds.NotDeleted;

		private DateTime _FeriadoUPD = new DateTime(1800, 1, 1);

		private DateTime _GrupoAcessoUPD = new DateTime(1800, 1, 1);

		/// <summary>
		/// Unlike the other ...UPD fields, this one is a long, so it is written without the date
		/// check and listed as long in FillTypes.
		/// </summary>
		private long _LogAcessoTransferUPD = 0;

		private DateTime _LogAcessoUPD = new DateTime(1800, 1, 1);

		/// <summary>
		/// _PC and _USR only hold what was read. Inserts and updates write Database.GetPC() and
		/// Database.GetUSR() instead, so setting PC or USR does not change what is stored.
		/// </summary>
		private long _PC = 0;

		private DateTime _PerfilAcessoUPD = new DateTime(1800, 1, 1);

		private DateTime _PerfilFeriadoUPD = new DateTime(1800, 1, 1);

		private long _refTerminalID = 0;

		/// <summary>
		/// _UPD is only read, at ordinal 11. It appears in no parameter, property or type list, so
		/// a value set through UPD is never written.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		private DateTime _UtilizadorAcessoTerminalUPD = new DateTime(1800, 1, 1);

		private DateTime _UtilizadorUPD = new DateTime(1800, 1, 1);

		public BioActualizar(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public virtual DateTime CodificacaoHorariaUPD
		{
			get {return _CodificacaoHorariaUPD;}
			set {_CodificacaoHorariaUPD = value;}
		}

		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
		}

		public virtual DateTime FeriadoUPD
		{
			get {return _FeriadoUPD;}
			set {_FeriadoUPD = value;}
		}

		public virtual DateTime GrupoAcessoUPD
		{
			get {return _GrupoAcessoUPD;}
			set {_GrupoAcessoUPD = value;}
		}

		public virtual long LogAcessoTransferUPD
		{
			get {return _LogAcessoTransferUPD;}
			set {_LogAcessoTransferUPD = value;}
		}

		public virtual DateTime LogAcessoUPD
		{
			get {return _LogAcessoUPD;}
			set {_LogAcessoUPD = value;}
		}

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual DateTime PerfilAcessoUPD
		{
			get {return _PerfilAcessoUPD;}
			set {_PerfilAcessoUPD = value;}
		}

		public virtual DateTime PerfilFeriadoUPD
		{
			get {return _PerfilFeriadoUPD;}
			set {_PerfilFeriadoUPD = value;}
		}

		public virtual long refTerminalID
		{
			get {return _refTerminalID;}
			set {_refTerminalID = value;}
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

		public virtual DateTime UtilizadorAcessoTerminalUPD
		{
			get {return _UtilizadorAcessoTerminalUPD;}
			set {_UtilizadorAcessoTerminalUPD = value;}
		}

		public virtual DateTime UtilizadorUPD
		{
			get {return _UtilizadorUPD;}
			set {_UtilizadorUPD = value;}
		}

		/// <summary>
		/// Order must match the insert procedure: CodificacaoHorariaUPD, deleted, FeriadoUPD, GrupoAcessoUPD, LogAcessoTransferUPD, LogAcessoUPD, PC, PerfilAcessoUPD, PerfilFeriadoUPD, refTerminalID, USR, UtilizadorAcessoTerminalUPD, UtilizadorUPD.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// deleted goes as its int value. The dates go through GetValidDateTime and
			// refTerminalID through SetReference, while LogAcessoTransferUPD goes unconverted.
			Parameters.Add(GetValidDateTime(_CodificacaoHorariaUPD));
			Parameters.Add((int)deleted);
			Parameters.Add(GetValidDateTime(_FeriadoUPD));
			Parameters.Add(GetValidDateTime(_GrupoAcessoUPD));
			Parameters.Add(_LogAcessoTransferUPD);
			Parameters.Add(GetValidDateTime(_LogAcessoUPD));
			Parameters.Add(Database.GetPC());
			Parameters.Add(GetValidDateTime(_PerfilAcessoUPD));
			Parameters.Add(GetValidDateTime(_PerfilFeriadoUPD));
			Parameters.Add(SetReference(_refTerminalID));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(GetValidDateTime(_UtilizadorAcessoTerminalUPD));
			Parameters.Add(GetValidDateTime(_UtilizadorUPD));
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_CodificacaoHorariaUPD));
			Parameters.Add((int)deleted);
			Parameters.Add(GetValidDateTime(_FeriadoUPD));
			Parameters.Add(GetValidDateTime(_GrupoAcessoUPD));
			Parameters.Add(_LogAcessoTransferUPD);
			Parameters.Add(GetValidDateTime(_LogAcessoUPD));
			Parameters.Add(Database.GetPC());
			Parameters.Add(GetValidDateTime(_PerfilAcessoUPD));
			Parameters.Add(GetValidDateTime(_PerfilFeriadoUPD));
			Parameters.Add(SetReference(_refTerminalID));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(GetValidDateTime(_UtilizadorAcessoTerminalUPD));
			Parameters.Add(GetValidDateTime(_UtilizadorUPD));
			// ID is the only value update adds, placed after the same 13 values the insert sends.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order CodificacaoHorariaUPD, deleted, FeriadoUPD, GrupoAcessoUPD, ID, LogAcessoTransferUPD, LogAcessoUPD, PC, PerfilAcessoUPD, PerfilFeriadoUPD, refTerminalID, UPD, USR, UtilizadorAcessoTerminalUPD, UtilizadorUPD.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_CodificacaoHorariaUPD = dr.GetDateTime(0);
			// The int is cast as it is, so a stored value outside Deleteds stays a bare number
			// instead of failing.
			_deleted = (Deleteds) dr.GetInt32(1);
			_FeriadoUPD = dr.GetDateTime(2);
			_GrupoAcessoUPD = dr.GetDateTime(3);
			_ID = dr.GetInt64(4);
			_LogAcessoTransferUPD = dr.GetInt64(5);
			_LogAcessoUPD = dr.GetDateTime(6);
			_PC = dr.GetInt64(7);
			_PerfilAcessoUPD = dr.GetDateTime(8);
			_PerfilFeriadoUPD = dr.GetDateTime(9);
			_refTerminalID = dr.GetInt64(10);
			_UPD = dr.GetDateTime(11);
			_USR = dr.GetInt64(12);
			_UtilizadorAcessoTerminalUPD = dr.GetDateTime(13);
			_UtilizadorUPD = dr.GetDateTime(14);
			// Returns true unconditionally, so no row is rejected here.
			return true;
		}

		/// <summary>
		/// Names follow the order of the insert parameters, with ID and UPD left out. FillTypes
		/// must match entry for entry: for example, deleted is the second name and Int32 the second
		/// type.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("CodificacaoHorariaUPD");
			propriedades.Add("deleted");
			propriedades.Add("FeriadoUPD");
			propriedades.Add("GrupoAcessoUPD");
			propriedades.Add("LogAcessoTransferUPD");
			propriedades.Add("LogAcessoUPD");
			propriedades.Add("PC");
			propriedades.Add("PerfilAcessoUPD");
			propriedades.Add("PerfilFeriadoUPD");
			propriedades.Add("refTerminalID");
			propriedades.Add("USR");
			propriedades.Add("UtilizadorAcessoTerminalUPD");
			propriedades.Add("UtilizadorUPD");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(long));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(long));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
		}
	}
}
