/*
 * Adds validation, display helpers and a request workflow to the tblRequisicao record. CanUpdate
 * stops at the first failing check, and its result is read back through NoError and ErrorMsg.
 * Pedidos and Produto load related rows on first access. Prices are computed from the linked
 * product for a given user; PrecoLista uses the user stored by SetUser. Requerer records a
 * RequisicaoUtilizador and, when a product is linked, a one-unit sale document, all inside one
 * database transaction that is committed only when every step succeeds.
 */
using QuabeLor.Data.Sige3;
using System;
using QuabeLor.Strings;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.SigeNavision;
using QuabeLor.Data;

namespace QuabeLor.Business.Requisicoes
{
    public class Requisicao : tblRequisicao
    {
        public enum Errors
        {
            none,
            NomeNull,
            ValidadeInvalida,
            ProdutoNull
        }

        /// <summary>
        /// Defaults to none; CanUpdate and CanDelete reset it before checking.
        /// </summary>
        Errors Error;

        public Requisicao(Sige3Database db) : base(db) { }

        public static Requisicao GetByID(long id)
        {
            var o = new Requisicao(MioApplication.Database);
            o.Select(id);
            return o;
        }

        public string ActivaAsStr
        {
            get
            {
                // Only 0 counts as inactive, so any other stored value, such as 1 or 2, shows Sim.
                if (Activa == 0)
                    return MioResources.Nao;
                return MioResources.Sim;
            }
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.É_necessário_preencher_o_nome;
                case Errors.ValidadeInvalida:
                    return MioResources.A_data_inicial_tem_de_ser_inferior_a_final;
                case Errors.ProdutoNull:
                    return MioResources.Tem_de_selecionar_um_produto;
                default:
                    break;
            }
            return "";
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        public override bool CanUpdate()
        {
            // The reset comes first so an earlier failure does not linger. Each NoError guard lets
            // only the first failing check set the code.
            Error = Errors.none;
            if (NoError && string.IsNullOrEmpty(Nome)) Error = Errors.NomeNull;
            // The comparison is strictly less-than, so equal start and end dates pass.
            if (NoError && ValidadeFim < ValidadeInicio) Error = Errors.ValidadeInvalida;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new RequisicaoList(this.Database);
        }

        public override string DisplayName
        {
            get
            {
                return Nome;
            }
        }

        /// <summary>
        /// Filled on first read from the current ID and reused after that; a later change of ID
        /// does not reload it.
        /// </summary>
        RequisicaoUtilizadorList _Pedidos = null;
        public RequisicaoUtilizadorList Pedidos
        {
            get
            {
                if (_Pedidos != null) return _Pedidos;
                _Pedidos = new RequisicaoUtilizadorList(this.Database);
                _Pedidos.SelectByrefRequisicao(ID);
                return _Pedidos;
            }
        }

        public RequisicaoList GetByUtilizador(Utilizador ut, RequisicaoEstados estado)
        {
            return RequisicaoList.GetByUtilizadorEstado(ut, estado);
        }

        /// <summary>
        /// Seeded with an empty Produto on the application database. The getter asks it for the
        /// product matching refProduto, and the setter stores the product and writes its ID back
        /// into refProduto.
        /// </summary>
        QuabeLor.Data.Lazy<QuabeLor.Business.Produtos.Produto> _Produto = new QuabeLor.Data.Lazy<QuabeLor.Business.Produtos.Produto>(new QuabeLor.Business.Produtos.Produto(MioApplication.Database));
        public QuabeLor.Business.Produtos.Produto Produto
        {
            get { return _Produto.GetValue(refProduto); }
            set { _Produto.SetValue(value); refProduto = _Produto.ID; }
        }

        /// <summary>
        /// Stays null unless SetUser is called; PrecoLista then prices with no user.
        /// </summary>
        Utilizador _ut;
        public void SetUser(Utilizador ut)
        {
            _ut = ut;
        }

        public string PrecoLista
        {
            get
            {
                // Gives an empty string rather than a formatted zero when there is no product.
                if (Produto == null) return "";

                return MioConv.ToStr(GetPreco(_ut));
            }
        }

        public decimal GetPreco(Utilizador ut)
        {
            if (Produto == null) return 0;


            // With no user, class 0 is passed. The same price computation is used for the sale
            // line in Requerer, so the listed price and the sold price agree.
            return Produto.GetPrecoProduto(null, ut, ut != null ? ut.refUtilizadorClasse : 0).TotalComIVa;
        }

        /// <summary>
        /// Regista o pedido do utilizador para esta requisição e, havendo produto, faz a respetiva venda
        /// </summary>
        public Result Requerer(Business.Utilizadores.Utilizador ut)
        {
            // Opened before the request row is inserted, so a failed sale also undoes the request.
            MioApplication.Database.StartTransaction();
            try
            {
                var pedido = new RequisicaoUtilizador(MioApplication.Database);
                pedido.Utilizador = ut;
                pedido.Requisicao = this;
                pedido.DataPedido = MioApplication.Now;
                // An Insert result of zero or less counts as failure and returns the request's own
                // error message.
                if (pedido.Insert() <= 0)
                {
                    MioApplication.Database.Rollback();
                    return Result.Error(pedido.ErrorMsg());
                }
                if (Produto != null)
                {
                    // Faz a venda
                    var doc = new Business.Documentos.Documento(MioApplication.Database);
                    var date = MioApplication.Now;
                    // The series is looked up for the same date that is used for the document.
                    doc.FillUtilizador(MioApplication.SIGE.Params.Serie.GetSerie(date, Types.Enums.TipoConfiguracaoSerie.DocVendaUtilizador), date, ut);

                    // One unit at the price for this user and the user's class.
                    doc.Linhas.AddNormal(Produto, 1, Produto.GetPrecoProduto(null, ut, ut != null ? ut.refUtilizadorClasse : 0));

                    // Grava e integra
                    var res = doc.InsertAndIntegrate(false, null, null);
                    // The sale's outcome decides whether the request row is kept as well.
                    if (res.IsOk())
                    {
                        MioApplication.Database.Commit();
                        return Result.NewOk(pedido);
                    }
                    else
                    {
                        MioApplication.Database.Rollback();
                        return Result.Error(res.GetErrorMessage());
                    }
                }
                // When there is no product, only the request row is committed.
                MioApplication.Database.Commit();
                return Result.NewOk(pedido);
            }
            catch (Exception ex)
            {
                // Any exception from the steps above rolls the whole transaction back and is
                // returned as an error result instead of being thrown.
                MioApplication.Database.Rollback();
                return Result.Error(ex);
            }
        }
    }
}
