/*
 * Maps one tblRestricaoAcessoAplicacao row onto an abstract entity with six ref fields plus the
 * common ID, PC, UPD, USR and deleted columns. A generic list class loads such rows by any single
 * ref, by refAplicacao and refPosto together, or through a procedure that takes no arguments.
 * Insert and update send deleted, PC, the six refs through SetReference, and USR, all in
 * alphabetical column order; update adds ID last. InitFromReader reads eleven columns by ordinal
 * in the same order. FillProperties and FillTypes describe the nine written columns position by
 * position.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	// tblRestricaoAcessoAplicacao
    [Serializable]
    public abstract class tblRestricaoAcessoAplicacao : DBEntityBase<Sige3Database>
    {
        #region Variáveis Locais

        /// <summary>
        /// Field declaration order differs from the alphabetical order used by every write and read
        /// method; only the method order matters to the procedures.
        /// </summary>
        private Int64 _ID = 0;
		private Int64 _PC =  0;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// Each ref defaults to 0 and is wrapped by SetReference before every write.
		/// </summary>
		private Int64 _refAplicacao =  0;
		private Int64 _refPosto =  0;
		private Int64 _refUtilizadorGrupo =  0;
		private Int64 _USR =  0;
		private Int64 _refVending =  0;
		private Int64 _refCopier =  0;
		private Int64 _refRestricaoAcessoTipo =  0;
		#endregion

		#region Constructors

        public tblRestricaoAcessoAplicacao(Sige3Database Database) : base(Database)
        {
		}
		#endregion

		#region Propriedades

		public override Int64 ID
		{
			get { return _ID; }
			set { _ID = value; }
        }
        public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC = value; }
        }
        public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
        }
        public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
        }
        public virtual Int64 refAplicacao
		{
			get { return _refAplicacao; }
			set { _refAplicacao = value; }
        }
        public virtual Int64 refPosto
		{
			get { return _refPosto; }
			set { _refPosto = value; }
        }
        public virtual Int64 refUtilizadorGrupo
		{
			get { return _refUtilizadorGrupo; }
			set { _refUtilizadorGrupo = value; }
        }
        public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR = value; }
        }
        public virtual Int64 refVending
		{
			get { return _refVending; }
			set { _refVending = value; }
        }
        public virtual Int64 refCopier
		{
			get { return _refCopier; }
			set { _refCopier = value; }
        }
        public virtual Int64 refRestricaoAcessoTipo
		{
			get { return _refRestricaoAcessoTipo; }
			set { _refRestricaoAcessoTipo = value; }
		}


		#endregion

		#region Load Data From DB

		protected override void FillParametersInsert(List<Object> Parameters)
        {
			// refCopier follows refAplicacao and precedes refPosto because parameters go in
			// alphabetical column order, not declaration order, and the procedure matches them by
			// position.
			Parameters.Add((int)deleted);
			// PC and USR come from Database, not from _PC and _USR, so setting those properties
			// has no effect on what is saved.
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refAplicacao));
			Parameters.Add(SetReference(_refCopier));
			Parameters.Add(SetReference(_refPosto));
			Parameters.Add(SetReference(_refRestricaoAcessoTipo));
			Parameters.Add(SetReference(_refUtilizadorGrupo));
			Parameters.Add(SetReference(_refVending));
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<Object> Parameters)
        {
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refAplicacao));
			Parameters.Add(SetReference(_refCopier));
			Parameters.Add(SetReference(_refPosto));
			Parameters.Add(SetReference(_refRestricaoAcessoTipo));
			Parameters.Add(SetReference(_refUtilizadorGrupo));
			Parameters.Add(SetReference(_refVending));
			Parameters.Add(Database.GetUSR());
			// ID is appended only for update, giving ten parameters against nine for insert.
			Parameters.Add(ID);
		}

        protected override bool InitFromReader(IMioDataReader dr)
        {
				// Ordinals 0 to 10 follow alphabetical column order; ID at 1 and UPD at 9 are read
				// here but never written.
				_deleted = (Deleteds)dr.GetInt32(0);
				_ID = dr.GetInt64(1);
				_PC = dr.GetInt64(2);
				_refAplicacao = dr.GetInt64(3);
				_refCopier = dr.GetInt64(4);
				_refPosto = dr.GetInt64(5);
				_refRestricaoAcessoTipo = dr.GetInt64(6);
				_refUtilizadorGrupo = dr.GetInt64(7);
				_refVending = dr.GetInt64(8);
				_UPD = dr.GetDateTime(9);
				_USR = dr.GetInt64(10);
				return true;
		  }

		  protected override void FillProperties(List<String> propriedades)
		  {
				// Nine names, listed in the same order as the insert parameters.
				propriedades.Add("deleted");
				propriedades.Add("PC");
				propriedades.Add("refAplicacao");
				propriedades.Add("refCopier");
				propriedades.Add("refPosto");
				propriedades.Add("refRestricaoAcessoTipo");
				propriedades.Add("refUtilizadorGrupo");
				propriedades.Add("refVending");
				propriedades.Add("USR");
		  }

		  protected override void FillTypes(List<Type> tipos)
		  {
				// int for deleted, then eight Int64 for PC, the six refs and USR, pairing by
				// position with FillProperties.
				tipos.Add(typeof(int));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(Int64));
		  }

		#endregion
    } // Fim Classe

	// tblRestricaoAcessoAplicacaoList
    [Serializable]
    public abstract class tblRestricaoAcessoAplicacaoList<T> :DBEntityListBase<T, Sige3Database>
        where T : tblRestricaoAcessoAplicacao
    {
        #region Constructors
        public tblRestricaoAcessoAplicacaoList(Sige3Database Database) : base(Database)
        {

        }
        #endregion


        public void SelectByrefAplicacao(long refAplicacao)
        {
            // Each single-ref select hands one id to its procedure of the matching name.
            base.LoadFromSP("tblRestricaoAcessoAplicacao_SelectByrefAplicacao",
              new Object[] { refAplicacao });
        }

        public void SelectByrefPosto(long refPosto)
        {
            base.LoadFromSP("tblRestricaoAcessoAplicacao_SelectByrefPosto",
              new Object[] { refPosto });
        }

        public void SelectByrefUtilizadorGrupo(long refUtilizadorGrupo)
        {
            base.LoadFromSP("tblRestricaoAcessoAplicacao_SelectByrefUtilizadorGrupo",
              new Object[] { refUtilizadorGrupo });
        }

        public void SelectByrefVending(long refVending)
        {
            base.LoadFromSP("tblRestricaoAcessoAplicacao_SelectByrefVending",
              new Object[] { refVending });
        }

        public void SelectByrefCopier(long refCopier)
        {
            base.LoadFromSP("tblRestricaoAcessoAplicacao_SelectByrefCopier",
              new Object[] { refCopier });
        }

        public void SelectByrefRestricaoAcessoTipo(long refRestricaoAcessoTipo)
        {
            base.LoadFromSP("tblRestricaoAcessoAplicacao_SelectByrefRestricaoAcessoTipo",
              new Object[] { refRestricaoAcessoTipo });
        }

        public void SelectRowAll1()
        {
            // The procedure is called with an empty argument array.
            base.LoadFromSP("tblRestricaoAcessoAplicacao_clist_SelectRowAll1",
              new Object[] {  });
        }

        public void SelectRowByAplicacaoPosto(long Aplicacao, long Posto)
        {
            // Aplicacao goes first and Posto second; swapping them would send each id to the other
            // parameter.
            base.LoadFromSP("tblRestricaoAcessoAplicacao_clist_SelectRowByAplicacaoPosto",
              new Object[] { Aplicacao, Posto });
        }

    }
}
