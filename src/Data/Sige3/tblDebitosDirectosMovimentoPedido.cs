/*
 * Entity mapping for one tblDebitosDirectosMovimentoPedido row. The row holds eleven string
 * fields, the decimal Importancia, and three long references. InitFromReader fills seventeen
 * fields from fixed column positions, ordered alphabetically by name ignoring case. The insert and
 * update methods send fifteen values in that same order, which FillProperties and FillTypes
 * follow. PC and USR are sent from the Database rather than from the fields, and UPD is never
 * sent.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblDebitosDirectosMovimentoPedido : QuabeLor.Data.DBEntityBase<Sige3Database>
    {
		#region Private
		private long _ID = 0;
		Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private string _Refer = "";
		private string _TipoReg = "";
		private string _TipoOperacao = "";
		private string _SituacaoConta = "";
		private string _SituacaoRegisto = "";
		private string _NIBDevedor = "";
		/// <summary>
		/// Kept as decimal end to end: it is read with GetDecimal, sent as a decimal and typed
		/// decimal in FillTypes, so no floating-point conversion happens in this class.
		/// </summary>
		private decimal _Importancia = 0;
		private string _RefEmpresa = "";
		private string _RefTransferencia = "";
		private long _refDDMovimentoRetorno = 0;
		private long _refTerceiro = 0;
		private long _refDebitoDirectoProcessamento = 0;

		#endregion

		#region Contrutor
		public tblDebitosDirectosMovimentoPedido(Sige3Database Database)
			: base(Database)
        {
        }
        #endregion

        #region Propriedades

		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}
		public virtual string  Refer
		{
			get { return _Refer; }

			set { _Refer = value; }
		}
		public virtual string  TipoReg
		{
			get { return _TipoReg; }

			set { _TipoReg = value; }
		}
		public virtual string  TipoOperacao
		{
			get { return _TipoOperacao; }

			set { _TipoOperacao = value; }
		}
		public virtual string  SituacaoConta
		{
			get { return _SituacaoConta; }

			set { _SituacaoConta = value; }
		}
		public virtual string  SituacaoRegisto
		{
			get { return _SituacaoRegisto; }

			set { _SituacaoRegisto = value; }
		}
		public virtual string  NIBDevedor
		{
			get { return _NIBDevedor; }

			set { _NIBDevedor = value; }
		}
		public virtual decimal  Importancia
		{
			get { return _Importancia; }

			set { _Importancia = value; }
		}
		public virtual string  RefEmpresa
		{
			get { return _RefEmpresa; }

			set { _RefEmpresa = value; }
		}
		public virtual string  RefTransferencia
		{
			get { return _RefTransferencia; }

			set { _RefTransferencia = value; }
		}
		public virtual long  refDDMovimentoRetorno
		{
			get { return _refDDMovimentoRetorno; }

			set { _refDDMovimentoRetorno = value; }
		}
		public virtual long  refTerceiro
		{
			get { return _refTerceiro; }

			set { _refTerceiro = value; }
		}
		public virtual long  refDebitoDirectoProcessamento
		{
			get { return _refDebitoDirectoProcessamento; }

			set { _refDebitoDirectoProcessamento = value; }
		}

		#endregion

        #region List Functions

        /// <summary>
        /// Adds fifteen values, and position N must match entry N of FillProperties and FillTypes.
        /// For example, position 1 is Importancia, typed decimal, and position 3 is the Database's
        /// PC, typed Int64.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
			Parameters.Add((int)deleted);
			Parameters.Add(_Importancia);
			Parameters.Add(_NIBDevedor);
			Parameters.Add(Database.GetPC());
			// The three long references are added as raw values here, not through SetReference as
			// in the copier mappings.
			Parameters.Add(_refDDMovimentoRetorno);
			Parameters.Add(_refDebitoDirectoProcessamento);
			Parameters.Add(_RefEmpresa);
			Parameters.Add(_Refer);
			Parameters.Add(_refTerceiro);
			Parameters.Add(_RefTransferencia);
			Parameters.Add(_SituacaoConta);
			Parameters.Add(_SituacaoRegisto);
			Parameters.Add(_TipoOperacao);
			Parameters.Add(_TipoReg);
			Parameters.Add(Database.GetUSR());
		}

        /// <summary>
        /// Sends the same fifteen values as the insert list, then ID as the sixteenth argument.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Importancia);
			Parameters.Add(_NIBDevedor);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refDDMovimentoRetorno);
			Parameters.Add(_refDebitoDirectoProcessamento);
			Parameters.Add(_RefEmpresa);
			Parameters.Add(_Refer);
			Parameters.Add(_refTerceiro);
			Parameters.Add(_RefTransferencia);
			Parameters.Add(_SituacaoConta);
			Parameters.Add(_SituacaoRegisto);
			Parameters.Add(_TipoOperacao);
			Parameters.Add(_TipoReg);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Reads seventeen columns at indexes 0 to 16, with deleted first and ID second. Inserting
		/// a column shifts every later index, so the reads, both parameter lists, FillProperties
		/// and FillTypes must all change together.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// The int is cast to Deleteds without a range check, so an unmatched value passes
			// through unchanged.
			_deleted 						= (Deleteds)dr.GetInt32(00); 
			_ID 							= dr.GetInt64(01); 
			_Importancia 					= dr.GetDecimal(02); 
			_NIBDevedor 					= dr.GetString(03); 
			_PC 							= dr.GetInt64(04); 
			_refDDMovimentoRetorno 			= dr.GetInt64(05); 
			_refDebitoDirectoProcessamento 	= dr.GetInt64(06); 
			_RefEmpresa 					= dr.GetString(07); 
			_Refer 							= dr.GetString(08); 
			_refTerceiro 					= dr.GetInt64(09); 
			_RefTransferencia 				= dr.GetString(10); 
			_SituacaoConta 					= dr.GetString(11); 
			_SituacaoRegisto 				= dr.GetString(12); 
			_TipoOperacao 					= dr.GetString(13); 
			_TipoReg 						= dr.GetString(14); 
			_UPD 							= dr.GetDateTime(15); 
			_USR 							= dr.GetInt64(16); 
					return true;
		}

        #endregion

        #region Types
		/// <summary>
		/// Lists the same fifteen names as the parameter lists; ID and UPD are left out because
		/// they are only read.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Importancia");
			propriedades.Add("NIBDevedor");
			propriedades.Add("PC");
			propriedades.Add("refDDMovimentoRetorno");
			propriedades.Add("refDebitoDirectoProcessamento");
			propriedades.Add("RefEmpresa");
			propriedades.Add("Refer");
			propriedades.Add("refTerceiro");
			propriedades.Add("RefTransferencia");
			propriedades.Add("SituacaoConta");
			propriedades.Add("SituacaoRegisto");
			propriedades.Add("TipoOperacao");
			propriedades.Add("TipoReg");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(System.Int32));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(string));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(System.Int64));
		}
		#endregion
	}
}
