/*
 * Order record that adds user and product objects on top of its key fields, plus a FillData method
 * that sets every column and the audit stamps in one call. Each property getter loads its object
 * by key on first read and then caches it. Each setter writes the key and the cache together, so
 * the two stay in step. The overrides report every record as deletable, updatable and error-free
 * with an empty display name, and name tblEncomendaOrder_List as the list type.
 */
using System;
using QuabeLor.Business;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using System.ComponentModel;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Sige3.Data
{
    class tblEncomendaOrder : QuabeLor.Data.Sige3.tblEncomendaOrder
    {
        #region Constructors
        public tblEncomendaOrder(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        { 
            
        }

        internal tblEncomendaOrder()
            : this(Sige3AppBase.Database)
        {
        }
        #endregion

        #region Properties

        private Utilizador _utilizador;
        public Utilizador Utilizador
        {
            get
            {
                // Loaded once and then cached, so a later direct assignment to refUtilizador is
                // not seen through this property.
                if (_utilizador == null)
                    _utilizador = Utilizador.GetByID(refUtilizador);
                return _utilizador;
            }
            internal set
            {
                // A null user is stored as key 0 and clears the cache.
                if (value == null)
                    base.refUtilizador = 0;
                else
                    base.refUtilizador = value.ID;

                _utilizador = value;
            }
        }

        private Produto _produto;
        public Produto Produto
        {
            get
            {
                // Same caching as Utilizador: a direct change to refProduto after the first read
                // is not picked up here.
                if (_produto == null)
                    _produto = Produto.GetByID(refProduto);

                return _produto;
            }
            internal set
            {
                // A null product is stored as key 0.
                if (value == null)
                    base.refProduto = 0;
                else
                    base.refProduto = value.ID;
                _produto = value;
            }
        }
        #endregion

        #region Public Methods
        #endregion
        internal void FillData(long utilizadorID, long planoID, long produtoID, DateTime data, string descricao, double quant, decimal valorEntregue, long documentoLinhaID)
        {
            this.refUtilizador = utilizadorID;
            this.refPlano = planoID;
            this.refProduto = produtoID;
            this.Data = data;
            this.Descricao = descricao;
            // The double is cast to int, which truncates toward zero: 2.7 becomes 2 and -1.5
            // becomes -1.
            this.Quant = (int)quant;
            this.ValorEntregue = valorEntregue;
            this.refDocumentoLinha = documentoLinhaID;
            // These are the same three audit stamps that Standard.FillUpd sets, here set inline.
            this.UPD = Sige3AppBase.Now;
            this.USR = Sige3AppBase.Info.Operator.OperadorID;
            this.PC = MioApplication.PostoPC.PostoID;
        }

        #region Overrides
        public override bool CanDelete()
        {
            return true;
        }

        public override bool CanUpdate()
        {
            return true;
        }

        public override string ErrorMsg()
        {
            return "";
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new tblEncomendaOrder_List();
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        public override bool NoError
        {
            get { return true; }
        }

        #endregion

    }
}
