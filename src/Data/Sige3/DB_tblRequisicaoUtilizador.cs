/*
 * Maps one tblRequisicaoUtilizador row onto an abstract entity with four ref fields, the
 * DataPedido, DataConclusao and DataLevantamento dates and the AlertaEnviado flag, besides the
 * common columns. The generic list class loads these entities by each single reference or through
 * a parameterless procedure. Writes build a positional list in alphabetical column order: dates
 * pass through GetValidDateTime, each ref field passes through SetReference, and PC and USR come
 * from Database. Update appends ID to that list. InitFromReader restores all thirteen columns by
 * ordinal in the same order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	// tblRequisicaoUtilizador
    [Serializable]
    public abstract class tblRequisicaoUtilizador : DBEntityBase<Sige3Database>
    {
        #region Variáveis Locais

        private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private Int64 _USR =  0;
		private Int64 _PC =  0;
		/// <summary>
		/// The four ref fields default to 0 and are wrapped by SetReference on both insert and
		/// update.
		/// </summary>
		private Int64 _refUtilizador =  0;
		private Int64 _refProduto =  0;
		private Int64 _refRequisicao =  0;
		/// <summary>
		/// The three dates keep their default until set or read, and they pass through
		/// GetValidDateTime before each write.
		/// </summary>
		private DateTime _DataPedido = new DateTime(1800, 1, 1);
		private Int64 _refRequisicaoUtilizadorEstado =  0;
		private DateTime _DataConclusao = new DateTime(1800, 1, 1);
		private DateTime _DataLevantamento = new DateTime(1800, 1, 1);
		/// <summary>
		/// AlertaEnviado is the only Boolean field and is read with GetBoolean at ordinal 0.
		/// </summary>
		private Boolean _AlertaEnviado = false;
		#endregion

		#region Constructors

        public tblRequisicaoUtilizador(Sige3Database Database) : base(Database)
        {
		}
		#endregion

		#region Propriedades

		public override Int64 ID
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
        public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR = value; }
        }
        public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC = value; }
        }
        public virtual Int64 refUtilizador
		{
			get { return _refUtilizador; }
			set { _refUtilizador = value; }
        }
        public virtual Int64 refProduto
		{
			get { return _refProduto; }
			set { _refProduto = value; }
        }
        public virtual Int64 refRequisicao
		{
			get { return _refRequisicao; }
			set { _refRequisicao = value; }
        }
        public virtual DateTime DataPedido
		{
			get { return _DataPedido; }
			set { _DataPedido = value; }
        }
        public virtual Int64 refRequisicaoUtilizadorEstado
		{
			get { return _refRequisicaoUtilizadorEstado; }
			set { _refRequisicaoUtilizadorEstado = value; }
        }
        public virtual DateTime DataConclusao
		{
			get { return _DataConclusao; }
			set { _DataConclusao = value; }
        }
        public virtual DateTime DataLevantamento
		{
			get { return _DataLevantamento; }
			set { _DataLevantamento = value; }
        }
        public virtual Boolean AlertaEnviado
		{
			get { return _AlertaEnviado; }
			set { _AlertaEnviado = value; }
		}


		#endregion

		#region Load Data From DB

		protected override void FillParametersInsert(List<Object> Parameters)
        {
			// Eleven values in FillProperties order, received by position. A new column must go in
			// at the same place in both write methods, InitFromReader, FillProperties and
			// FillTypes.
			Parameters.Add(_AlertaEnviado);
			Parameters.Add(GetValidDateTime(_DataConclusao));
			Parameters.Add(GetValidDateTime(_DataLevantamento));
			Parameters.Add(GetValidDateTime(_DataPedido));
			Parameters.Add((int)deleted);
			// PC and USR come from Database, not from _PC and _USR, so setting those properties
			// does not change what is saved.
			Parameters.Add(Database.GetPC());
			// The refs sort as refProduto, refRequisicao, refRequisicaoUtilizadorEstado,
			// refUtilizador, so refUtilizador comes last even though it is declared first.
			Parameters.Add(SetReference(_refProduto));
			Parameters.Add(SetReference(_refRequisicao));
			Parameters.Add(SetReference(_refRequisicaoUtilizadorEstado));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<Object> Parameters)
        {
			Parameters.Add(_AlertaEnviado);
			Parameters.Add(GetValidDateTime(_DataConclusao));
			Parameters.Add(GetValidDateTime(_DataLevantamento));
			Parameters.Add(GetValidDateTime(_DataPedido));
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refProduto));
			Parameters.Add(SetReference(_refRequisicao));
			Parameters.Add(SetReference(_refRequisicaoUtilizadorEstado));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(Database.GetUSR());
			// Adding ID last gives twelve parameters for update, against eleven for insert.
			Parameters.Add(ID);
		}

        protected override bool InitFromReader(IMioDataReader dr)
        {
				// Ordinals 0 to 12 follow alphabetical column order, with ID at 5 between deleted
				// and PC, and UPD at 11 before USR.
				_AlertaEnviado = dr.GetBoolean(0);
				_DataConclusao = dr.GetDateTime(1);
				_DataLevantamento = dr.GetDateTime(2);
				_DataPedido = dr.GetDateTime(3);
				_deleted = (Deleteds)dr.GetInt32(4);
				_ID = dr.GetInt64(5);
				_PC = dr.GetInt64(6);
				_refProduto = dr.GetInt64(7);
				_refRequisicao = dr.GetInt64(8);
				_refRequisicaoUtilizadorEstado = dr.GetInt64(9);
				_refUtilizador = dr.GetInt64(10);
				_UPD = dr.GetDateTime(11);
				_USR = dr.GetInt64(12);
				return true;
		  }

		  /// <summary>
		  /// This list omits ID and UPD, the two columns the write methods do not take from fields.
		  /// </summary>
		  protected override void FillProperties(List<String> propriedades)
		  {
				propriedades.Add("AlertaEnviado");
				propriedades.Add("DataConclusao");
				propriedades.Add("DataLevantamento");
				propriedades.Add("DataPedido");
				propriedades.Add("deleted");
				propriedades.Add("PC");
				propriedades.Add("refProduto");
				propriedades.Add("refRequisicao");
				propriedades.Add("refRequisicaoUtilizadorEstado");
				propriedades.Add("refUtilizador");
				propriedades.Add("USR");
		  }

		  protected override void FillTypes(List<Type> tipos)
		  {
				// Eleven types pair by position with FillProperties: one Boolean, three DateTime,
				// int for deleted, then six Int64 for PC, the four refs and USR.
				tipos.Add(typeof(Boolean));
				tipos.Add(typeof(DateTime));
				tipos.Add(typeof(DateTime));
				tipos.Add(typeof(DateTime));
				tipos.Add(typeof(int));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(Int64));
		  }

		#endregion
    } // Fim Classe

	// tblRequisicaoUtilizadorList
    [Serializable]
    public abstract class tblRequisicaoUtilizadorList<T> :DBEntityListBase<T, Sige3Database>
        where T : tblRequisicaoUtilizador
    {
        #region Constructors
        public tblRequisicaoUtilizadorList(Sige3Database Database) : base(Database)
        {

        }
        #endregion


        public void SelectByrefUtilizador(long refUtilizador)
        {
            // Each SelectBy method sends its single id to the procedure of the matching name.
            base.LoadFromSP("tblRequisicaoUtilizador_SelectByrefUtilizador",
              new Object[] { refUtilizador });
        }

        public void SelectByrefProduto(long refProduto)
        {
            base.LoadFromSP("tblRequisicaoUtilizador_SelectByrefProduto",
              new Object[] { refProduto });
        }

        public void SelectByrefRequisicao(long refRequisicao)
        {
            base.LoadFromSP("tblRequisicaoUtilizador_SelectByrefRequisicao",
              new Object[] { refRequisicao });
        }

        public void SelectByrefRequisicaoUtilizadorEstado(long refRequisicaoUtilizadorEstado)
        {
            base.LoadFromSP("tblRequisicaoUtilizador_SelectByrefRequisicaoUtilizadorEstado",
              new Object[] { refRequisicaoUtilizadorEstado });
        }

        public void SelectRowByPedidoParaAlerta()
        {
            // The argument array is empty, so which rows come back is decided entirely by the
            // procedure.
            base.LoadFromSP("tblRequisicaoUtilizador_clist_SelectRowByPedidoParaAlerta",
              new Object[] {  });
        }

    }
}
