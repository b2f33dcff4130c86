/*
 * Maps one tblRequisicao row onto an abstract entity with defaulted fields, and pairs it with a
 * generic list class that loads such entities through three named stored procedures. Insert and
 * update build positional parameter lists in alphabetical column order. PC and USR are taken from
 * Database rather than from the fields, and the two validity dates pass through GetValidDateTime;
 * update adds ID at the end. InitFromReader reads all twelve columns by ordinal in the same
 * alphabetical order. FillProperties and FillTypes list the ten writable columns, pairing each
 * name with its type by position.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	// tblRequisicao
    [Serializable]
    public abstract class tblRequisicao : DBEntityBase<Sige3Database>
    {
        #region Variáveis Locais

        private Int64 _ID = 0;
		private String _Nome = "";
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private Int64 _USR =  0;
		private Int64 _PC =  0;
		private String _Descricao = "";
		private Int64 _refProduto =  0;
		/// <summary>
		/// Activa is an Int64, not a Boolean; it is written, read with GetInt64 and listed in
		/// FillTypes as Int64.
		/// </summary>
		private Int64 _Activa =  0;
		/// <summary>
		/// Both validity dates share UPD's default and pass through GetValidDateTime before every
		/// write.
		/// </summary>
		private DateTime _ValidadeInicio = new DateTime(1800, 1, 1);
		private DateTime _ValidadeFim = new DateTime(1800, 1, 1);
		private Int32 _DiasDePreparacao =  0;
		#endregion

		#region Constructors

        public tblRequisicao(Sige3Database Database) : base(Database)
        {
		}
		#endregion

		#region Propriedades

		public override Int64 ID
		{
			get { return _ID; }
			set { _ID = value; }
        }
        public virtual String Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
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
        public virtual String Descricao
		{
			get { return _Descricao; }
			set { _Descricao = value; }
        }
        public virtual Int64 refProduto
		{
			get { return _refProduto; }
			set { _refProduto = value; }
        }
        public virtual Int64 Activa
		{
			get { return _Activa; }
			set { _Activa = value; }
        }
        public virtual DateTime ValidadeInicio
		{
			get { return _ValidadeInicio; }
			set { _ValidadeInicio = value; }
        }
        public virtual DateTime ValidadeFim
		{
			get { return _ValidadeFim; }
			set { _ValidadeFim = value; }
        }
        public virtual Int32 DiasDePreparacao
		{
			get { return _DiasDePreparacao; }
			set { _DiasDePreparacao = value; }
		}


		#endregion

		#region Load Data From DB

		protected override void FillParametersInsert(List<Object> Parameters)
        {
			// Values are matched to the procedure by position, so they must keep the
			// FillProperties order, with Activa first and USR just before the two dates.
			Parameters.Add(_Activa);
			Parameters.Add((int)deleted);
			Parameters.Add(_Descricao);
			Parameters.Add(_DiasDePreparacao);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			// refProduto is sent as the raw field value, without SetReference, so an unset
			// reference reaches the procedure as 0.
			Parameters.Add(_refProduto);
			Parameters.Add(Database.GetUSR());
			// ValidadeFim comes before ValidadeInicio because Fim sorts before Inicio
			// alphabetically.
			Parameters.Add(GetValidDateTime(_ValidadeFim));
			Parameters.Add(GetValidDateTime(_ValidadeInicio));
		}

		protected override void FillParametersUpdate(List<Object> Parameters)
        {
			Parameters.Add(_Activa);
			Parameters.Add((int)deleted);
			Parameters.Add(_Descricao);
			Parameters.Add(_DiasDePreparacao);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refProduto);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(GetValidDateTime(_ValidadeFim));
			Parameters.Add(GetValidDateTime(_ValidadeInicio));
			// Update is the insert list plus ID, giving eleven values.
			Parameters.Add(ID);
		}

        protected override bool InitFromReader(IMioDataReader dr)
        {
				// Ordinals 0 to 11 cover all twelve fields alphabetically; ID at 4 and UPD at 8
				// are read here but never written.
				_Activa = dr.GetInt64(0);
				_deleted = (Deleteds)dr.GetInt32(1);
				_Descricao = dr.GetString(2);
				_DiasDePreparacao = dr.GetInt32(3);
				_ID = dr.GetInt64(4);
				_Nome = dr.GetString(5);
				_PC = dr.GetInt64(6);
				_refProduto = dr.GetInt64(7);
				_UPD = dr.GetDateTime(8);
				_USR = dr.GetInt64(9);
				_ValidadeFim = dr.GetDateTime(10);
				_ValidadeInicio = dr.GetDateTime(11);
				return true;
		  }

		  protected override void FillProperties(List<String> propriedades)
		  {
				propriedades.Add("Activa");
				propriedades.Add("deleted");
				propriedades.Add("Descricao");
				propriedades.Add("DiasDePreparacao");
				propriedades.Add("Nome");
				propriedades.Add("PC");
				propriedades.Add("refProduto");
				propriedades.Add("USR");
				propriedades.Add("ValidadeFim");
				propriedades.Add("ValidadeInicio");
		  }

		  protected override void FillTypes(List<Type> tipos)
		  {
				// Ten types pair by position with FillProperties: Activa is Int64, deleted is int
				// and DiasDePreparacao is int.
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(int));
				tipos.Add(typeof(String));
				tipos.Add(typeof(int));
				tipos.Add(typeof(String));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(DateTime));
				tipos.Add(typeof(DateTime));
		  }

		#endregion
    } // Fim Classe

	// tblRequisicaoList
    [Serializable]
    public abstract class tblRequisicaoList<T> :DBEntityListBase<T, Sige3Database>
        where T : tblRequisicao
    {
        #region Constructors
        public tblRequisicaoList(Sige3Database Database) : base(Database)
        {

        }
        #endregion


        public void SelectByUtilizadorEstado(long UtilizadorID, long Estado)
        {
            // UtilizadorID goes first and Estado second, both as long.
            base.LoadFromSP("tblRequisicao_clist_SelectByUtilizadorEstado",
              new Object[] { UtilizadorID, Estado });
        }

        public void SelectComValidade()
        {
            // The procedure is called with an empty argument array, so row selection rests
            // entirely with the procedure.
            base.LoadFromSP("tblRequisicao_clist_SelectComValidade",
              new Object[] {  });
        }

        public void SelectComValidadeByUtilizador(long UtilizadorID)
        {
            // Takes only UtilizadorID, in contrast to the parameterless SelectComValidade.
            base.LoadFromSP("tblRequisicao_clist_SelectComValidadeByUtilizador",
              new Object[] { UtilizadorID });
        }

    }
}
