/*
 * Maps one row of a user's points ledger between the database and this object. A row records when
 * the movement happened (Data), how many points, which bonus, document line, period, product and
 * user it concerns, and until when it is valid (Validade). InitFromReader copies thirteen columns
 * by ordinal, starting with Data ahead of deleted. FillParametersInsert and FillParametersUpdate
 * send eleven values positionally, in the order FillProperties and FillTypes record. UPD is read
 * only, and PC and USR are sent from Database.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblBonificacaoUtilizadorCC: one movement of a user's bonus points (earned, spent or taken back), valid until Validade.
	/// </summary>
	[Serializable]
	public abstract class tblBonificacaoUtilizadorCC : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private DateTime _Data = new DateTime(1800, 1, 1);

		private Deleteds _deleted = Deleteds.NotDeleted;

		private long _PC = 0;

		/// <summary>
		/// Pontos is a signed int and nothing here limits its sign, so a movement can carry a
		/// negative count.
		/// </summary>
		private int _Pontos = 0;

		private long _refBonificacao = 0;

		/// <summary>
		/// refDocumentoLinha is the kind of key that
		/// tblBonificacaoUtilizadorCCList.SelectRowByDocumentoLinha passes to its stored procedure.
		/// </summary>
		private long _refDocumentoLinha = 0;

		private long _refPeriodo = 0;

		private long _refProduto = 0;

		private long _refUtilizador = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		/// <summary>
		/// Validade starts at 1 January 1800 like Data and UPD; nothing here compares it to Data,
		/// so a row may carry a Validade earlier than its Data.
		/// </summary>
		private DateTime _Validade = new DateTime(1800, 1, 1);

		public tblBonificacaoUtilizadorCC(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public virtual DateTime Data
		{
			get {return _Data;}
			set {_Data = value;}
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

		public virtual long refBonificacao
		{
			get {return _refBonificacao;}
			set {_refBonificacao = value;}
		}

		public virtual long refDocumentoLinha
		{
			get {return _refDocumentoLinha;}
			set {_refDocumentoLinha = value;}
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

		public virtual long USR
		{
			get {return _USR;}
			set {_USR = value;}
		}

		public virtual DateTime Validade
		{
			get {return _Validade;}
			set {_Validade = value;}
		}

		/// <summary>
		/// Order must match the insert procedure: Data, deleted, PC, Pontos, refBonificacao, refDocumentoLinha, refPeriodo, refProduto, refUtilizador, USR, Validade.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Data is sent first here, matching its place at ordinal 0 in the reader and first in
			// FillProperties; both dates pass through GetValidDateTime.
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Pontos);
			// The five references go through SetReference in alphabetical order, from
			// refBonificacao to refUtilizador.
			Parameters.Add(SetReference(_refBonificacao));
			Parameters.Add(SetReference(_refDocumentoLinha));
			Parameters.Add(SetReference(_refPeriodo));
			Parameters.Add(SetReference(_refProduto));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(GetValidDateTime(_Validade));
		}

		/// <summary>
		/// Identical to the insert list, eleven values in the same order, with ID appended as the
		/// twelfth.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Pontos);
			Parameters.Add(SetReference(_refBonificacao));
			Parameters.Add(SetReference(_refDocumentoLinha));
			Parameters.Add(SetReference(_refPeriodo));
			Parameters.Add(SetReference(_refProduto));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(GetValidDateTime(_Validade));
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order Data, deleted, ID, PC, Pontos, refBonificacao, refDocumentoLinha, refPeriodo, refProduto, refUtilizador, UPD, USR, Validade.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_PC = dr.GetInt64(3);
			_Pontos = dr.GetInt32(4);
			_refBonificacao = dr.GetInt64(5);
			_refDocumentoLinha = dr.GetInt64(6);
			_refPeriodo = dr.GetInt64(7);
			_refProduto = dr.GetInt64(8);
			_refUtilizador = dr.GetInt64(9);
			// UPD at ordinal 10 is loaded here but sent by neither parameter list.
			_UPD = dr.GetDateTime(10);
			_USR = dr.GetInt64(11);
			_Validade = dr.GetDateTime(12);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("Pontos");
			propriedades.Add("refBonificacao");
			propriedades.Add("refDocumentoLinha");
			propriedades.Add("refPeriodo");
			propriedades.Add("refProduto");
			propriedades.Add("refUtilizador");
			propriedades.Add("USR");
			propriedades.Add("Validade");
		}

		/// <summary>
		/// Eleven entries aligned with the insert parameters; the two DateTime entries sit first
		/// and last, for Data and Validade.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(DateTime));
		}
	}
}
