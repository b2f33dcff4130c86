/*
 * Product slot configured on a vending machine, tying a code and name on the machine to a stock
 * product. Vending and Produto load lazily from refVending and refProduto, and the cached objects
 * are dropped when those IDs are reassigned. CanUpdate requires a code, a name, a product and a
 * machine. It then rejects a code or name that another slot on the same machine already maps to a
 * different product, and keeps the first failing rule in Error for ErrorMsg.
 */
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using MioType = QuabeLor.Types;
using QuabeLor.Strings;
using QuabeLor.Data;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.Produtos;


namespace QuabeLor.Business.Config.RedeSIGE.Vendings
{
    public class VendingProduto : tblVendingProduto
    {
        public enum Errors
        {
            none, VendingNull, ProdutoError, NomeNull, ProdutoNull, CodigoNull
        }
        public Errors Error;

        /// <summary>
        /// A new slot starts with an empty code and zero references, so CanUpdate fails with
        /// CodigoNull until these are filled.
        /// </summary>
        public VendingProduto(Sige3Database db)
            : base(db)
        {
            //Initializer --only when object is created first time. Not on select.
            deleted = (Deleteds)0;
            UPD = MioType.MioTime.Now;
            USR = 0;
            PC = 0;
            refVending = 0;
            refProduto = 0;
            Codigo = "";
            Nome = "";
        }

        Vending _vending;

        public Vending Vending
        {
            get { return GetVending(); }
            set { SetVending(value); }
        }

        /// <summary>
        /// Loads the machine by refVending through Vending.GetByID on this entity's database. A
        /// null result is not cached, so a missing machine is queried again on each read.
        /// </summary>
        private Vending GetVending()
        {
            if (_vending != null)
                return _vending;
            _vending = Vending.GetByID(Database, refVending);
            return _vending;
        }

        /// <summary>
        /// Keeps only the ID. The refVending setter then clears the cache, so the next read reloads
        /// the machine by ID.
        /// </summary>
        private void SetVending(Vending value)
        {
            if (value == null)
                this.refVending = 0;
            else
                this.refVending = value.VendingID;
        }

        /// <summary>
        /// Overridden so that _vending is invalidated whenever the reference changes.
        /// </summary>
        public override long refVending
        {
            get
            {
                return base.refVending;
            }
            set
            {
                base.refVending = value;
                _vending = null;
            }
        }

        /// <summary>
        /// Produto que e' retirado do stock
        /// </summary>
        Produto _produto;

        public Produto Produto
        {
            get { return GetProduto(); }
            set { SetProduto(value); }
        }

        /// <summary>
        /// Unlike Vending.GetProduto, this lookup passes this entity's database to Produto.GetByID.
        /// </summary>
        private Produto GetProduto()
        {
            if (_produto != null)
                return _produto;
            _produto = Produto.GetByID(Database, refProduto);
            return _produto;
        }

        private void SetProduto(Produto value)
        {
            if (value == null)
                refProduto = 0;
            else
                refProduto = value.ProdutoID;
        }

        /// <summary>
        /// Overridden so that _produto is invalidated whenever the reference changes.
        /// </summary>
        public override long refProduto
        {
            get
            {
                return base.refProduto;
            }
            set
            {
                base.refProduto = value;
                _produto = null;
            }
        }

        /// <summary>
        /// Shallow copy: the clone shares the cached _vending and _produto objects with the
        /// original.
        /// </summary>
        public VendingProduto Clone()
        {
            return (VendingProduto)MemberwiseClone();
        }

        public bool Equals(VendingProduto VendingProduto)
        {
            if (VendingProduto == null)
                return false;
            else
                return VendingProduto.VendingProdutoID == VendingProdutoID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.ProdutoError:
                    return MioResources.Este_produto_já_se_encontra_configurado_com_diferentes_detalhes;
                case Errors.VendingNull:
                    return MioResources.Tem_de_indicar_a_máquina_de_vending;
                case Errors.NomeNull:
                    return MioResources.É_necessário_preencher_o_nome;
                case Errors.ProdutoNull:
                    return MioResources.É_necessário_selecionar_um_produto;
                case Errors.CodigoNull:
                    return MioResources.O_código_nao_pode_ser_vazio;
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// The order matters. The duplicate check runs last because it loads the machine's slots
        /// through the Vending property, which depends on refVending already being set.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && Codigo == "")
                Error = Errors.CodigoNull;
            if (NoError && string.IsNullOrEmpty(Nome))
                Error = Errors.NomeNull;
            if (NoError && refProduto == 0)
                Error = Errors.ProdutoNull;
            if (NoError && refVending == 0)
                Error = Errors.VendingNull;
            if (NoError && ExisteErroProduto())
                Error = Errors.ProdutoError;

            return NoError;
        }

        /// <summary>
        /// Loads every slot of the same machine and reports a conflict when another slot (different
        /// VendingProdutoID) shares the code or the name but points to a different product.
        /// Example: slot 7 has code 'A1' for product 10. Saving a new slot with code 'A1' for
        /// product 12 fails, while code 'A1' for product 10 passes.
        /// </summary>
        private bool ExisteErroProduto()
        {
            VendingProdutoList lst = new VendingProdutoList(Database);
            lst.SelectByVending(Vending);
            for (int i = 0; i < lst.Count; i++)
            {
                if (lst[i].Codigo == Codigo || lst[i].Nome==Nome)
                {
                    if (lst[i].VendingProdutoID != this.VendingProdutoID)
                        if (lst[i].refProduto != this.refProduto)
                            return true;
                }
            }
            return false;
        }

        /// <summary>
        /// There is no delete rule: Error is reset and the check passes.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new VendingProdutoList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }

        /// <summary>
        /// Reads through the Produto property, so the first access may query the database. Returns
        /// an empty string when no product is loaded.
        /// </summary>
        public string ProdutoNome
        {
            get { return Produto == null ? "" : Produto.Descricao; }
        }
    }
}
