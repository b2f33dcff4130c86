/*
 * Links a product to an order schedule and decides whether, and at what price, that product can be
 * sold to a user. Schedule, product and price bands are loaded on first use and kept for the
 * object's life. Pricing tries the schedule's bands first and falls back to the product's own
 * price. Sale checks combine an account-type match with the product's CanSell rules, and
 * validation always allows update and delete.
 */
using System;

using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Sige3.Encomendas;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores.Contas;
using System.Web;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Sige3.Data
{
    internal class tblEncomendasScheduleProduto : QuabeLor.Data.Sige3.tblEncomendaScheduleProduto
    {
        private EncomendaSchedule _EncomendaSchedule;
        private EncomendaScheduleEscalao_List _escaloes;
        private Produto _produto = null;

        public tblEncomendasScheduleProduto(Sige3Database db)
            : base(db)
        {

        }

        internal tblEncomendasScheduleProduto()
            : this(Sige3AppBase.Database)
        {
        }

        public EncomendaSchedule EncomendaSchedule
        {
            get
            {
                // Loaded through the application database, not this record's Database.
                if (_EncomendaSchedule == null)
                    _EncomendaSchedule = EncomendaSchedule.GetByID(Sige3AppBase.Database, refEncomendaSchedule);
                return _EncomendaSchedule;
            }
        }
        public Produto Produto
        {
            get
            {
                // Loaded without a database argument. There is no setter, so this cache is never
                // cleared.
                if (_produto == null)
                    _produto = Produto.GetByID(refProduto);
                return _produto;
            }
        }
        public string ProdutoNome
        {
            get
            {
                // Reads Produto without a null check, so refProduto must resolve to a product.
                return Produto.Descricao;
            }
        }
        public DatePeriod Periodo
        {
            get
            {
                // Period of the whole schedule, loading the schedule if needed.
                return new DatePeriod(EncomendaSchedule.Inicio, EncomendaSchedule.Fim);
            }
        }
        public EncomendaScheduleEscalao_List Escaloes
        {
            get
            {
                // Bands are selected by this record's ID and cached, so later database changes are
                // not seen.
                if (_escaloes == null)
                {
                    _escaloes = new EncomendaScheduleEscalao_List();
                    _escaloes.SelectBySheduleID(ID);
                }
                return _escaloes;
            }
        }
        /// <summary>
        /// Sale check for one unit using the product's basic CanSell rules.
        /// </summary>
        internal bool IsValidForSale(Utilizador ut)
        {
            if (!Produto.GetBusiness().CanSell(ut, 1).IsOk())
                return false;

            return true;
        }
        /// <summary>
        /// Rejects first on account type, then runs the fuller CanSell for one unit with the user's
        /// Particular account and product band. The given account is used only for the type check.
        /// </summary>
        internal bool IsValidForSale(Utilizador ut, UtilizadorConta conta)
        {
            if (!VerificaConta(conta,Produto))
                return false;
            if (!Produto.GetBusiness().CanSell(ut, ut.GetConta(ContaTipos.Particular), ut.GetBusiness().GetEscalaoProduto(), 1, false,true).IsOk())
                return false;


            return true;
        }



        /// <summary>
        /// A null account fails. Books, canteen, study-visit and service accounts each need the
        /// product's matching flag; any other account type passes.
        /// </summary>
        private bool VerificaConta(UtilizadorConta conta,Produto Produto)
        {
            if (conta == null)
                return false;
            if (conta.Tipo == ContaTipos.Livros && !Produto.SubLivro_Active)
                return false;
            if (conta.Tipo == ContaTipos.Refeitorio && !Produto.Sub_Active)
                return false;
            if (conta.Tipo == ContaTipos.VisitaEstudo && !Produto.VisitaEstudo_Active )
                return false;
            if (conta.Tipo == ContaTipos.Servico && !Produto.Apoio_Active)
                return false;
            if (conta.Tipo ==  ContaTipos.VisitaEstudo && !Produto.VisitaEstudo_Active)
                return false;

            return true;
        }

        /// <summary>
        /// A band price of zero or more is used directly, so 2.50 gives PrecoProduto(2.50, 0). A
        /// negative result falls back to the product price for the user, with user class 0 when
        /// there is no user.
        /// </summary>
        internal PrecoProduto GetPreco(DateTime dt, Utilizador ut)
        {
            decimal price = Escaloes.GetPreco(dt, ut);
            if (price >= 0)
                return new PrecoProduto(price,0);
            
            return Produto.GetPrecoProduto(null, ut, ut != null ? ut.refUtilizadorClasse : 0L);
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new tblEncomendasScheduleProduto_List();
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        public override string ErrorMsg()
        {
            return "";
        }
        public override bool CanDelete()
        {
            return true;
        }
        public override bool CanUpdate()
        {
            return true;
        }
        public override bool NoError
        {
            get
            {
                return true;
            }
        }
    }
}
