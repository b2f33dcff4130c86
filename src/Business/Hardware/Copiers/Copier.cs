/*
 * Represents one copier record. It wraps the stored integer type as a `CopierTypes` value and
 * keeps a cached default product that is dropped whenever `refProduto` changes. A per-size and
 * per-colour product list is rebuilt on each access and used for product and price lookups.
 * `CanUpdate` checks name, product and port in that order, and `ErrorMsg` turns the resulting
 * `Error` into a resource string.
 */
using System;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Disciplinas;
using QuabeLor.Business.Produtos;
using QuabeLor.Hardware;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Types;

namespace QuabeLor.Business.Hardware.Copiers
{
    public class Copier : tblCopier
    {
        public enum Errors
        {
            none=0,
            NomeNULL=1,
            ProdutoNULL=2,
            PortaNULL=3
        }

        public Errors Error;

        private Produto _produto;
        private CopierProdutoList _produtos;

        /// <summary>
        /// A new copier starts not deleted and stamped with the current time, with an empty name,
        /// product 0 and port 0, so it fails `CanUpdate` until name, product and port are all
        /// filled in.
        /// </summary>
        public Copier(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;

            Nome = "";
            Tipo = (CopierTypes)(-1000);
            EnderecoIP = "";
            PortaTCP = 0;
            refProduto = 0;
        }


        /// <summary>
        /// Hides the base integer column and casts both ways without a range check, so any stored
        /// integer comes back as a `CopierTypes` value even if no member has that value.
        /// </summary>
        new public CopierTypes Tipo
        {
            get
            {
                return (CopierTypes)base.Tipo;
            }
            set
            {
                base.Tipo = (int)value;
            }
        }

        /// <summary>
        /// Reads and writes the raw stored integer directly, skipping the enum cast.
        /// </summary>
        public int TipoAsInt
        {
            get
            {
                return base.Tipo;
            }
            set
            {
                base.Tipo = value;
            }
        }

        public string TipoAsStr
        {
            get
            {
                return Tipo.ToString();
            }
        }

        public Produto ProdutoDefault
        {
            get
            {
                return GetProduto();
            }
            set
            {
                SetProduto(value);
            }
        }
        
        /// <summary>
        /// Lazy load: the product is fetched once by `refProduto` and reused; if `GetByID` returns
        /// null, `_produto` stays null and the next call queries again.
        /// </summary>
        public Produto GetProduto()
        {
            if (_produto == null) _produto = Produto.GetByID(Database, refProduto);

            return _produto;
        }

        /// <summary>
        /// Only the ID is stored; the `refProduto` setter clears the cache, so the next
        /// `GetProduto` reloads from the database instead of returning the object passed here.
        /// </summary>
        public void SetProduto(Produto value)
        {
            if (value == null) refProduto = 0;
            else refProduto = value.ProdutoID;
        }

        /// <summary>
        /// Clearing `_produto` on every write keeps `GetProduto` from returning the product of a
        /// previous ID.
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

        public CopierProdutoList Produtos
        {
            get { return GetProdutos(); }
            
        }

        /// <summary>
        /// A new `CopierProdutoList` is built on every call, so each read of `Produtos`, including
        /// every loop test and index in the price methods, constructs a fresh list.
        /// </summary>
        public CopierProdutoList GetProdutos()
        {

            _produtos = new CopierProdutoList(this);

            return _produtos;
        }

        /// <summary>
        /// `MemberwiseClone` copies fields by reference, so the clone shares the cached product and
        /// product list objects with the original.
        /// </summary>
        public Copier Clone()
        {
            return (Copier)this.MemberwiseClone();
        }

        /// <summary>
        /// Equality is by `CopierID` alone, so two copiers with the same ID are equal whatever
        /// their other fields hold.
        /// </summary>
        public bool Equals(Copier obj)
        {
            if (obj == null) return false;
            return obj.CopierID == this.CopierID;
        }

        /// <summary>
        /// Looks up the entry for this size and colour type; when `IndexOf` gives -1 the default
        /// product is used instead, so a copier with no specific entries prices everything at its
        /// default product.
        /// </summary>
        public Produto GetProduto(QuabeLor.Types.Enums2.TamanhosCopia tamanho, QuabeLor.Types.Enums2.TiposCopia tipo)
        {
            int i = Produtos.IndexOf(tamanho,tipo);
            if (i == -1) return ProdutoDefault;
            return Produtos[i].Produto;
        }

        /// <summary>
        /// The default product's price is the starting maximum and each list entry can only raise
        /// it. Example: default 0.05 with entries 0.03 and 0.10 gives 0.10; with no entries the
        /// result is the default's price.
        /// </summary>
        internal decimal GetMaxPreco()
        {
            decimal preco;
            decimal maximo = ProdutoDefault.GetPrecoProduto(null).Valor;
            for (int i = 0; i < Produtos.Count; i++)
            {
                preco = Produtos[i].Produto.GetPrecoProduto(null).Valor;
                if (preco > maximo)
                    maximo = preco;
            }

            return maximo;
        }

        /// <summary>
        /// Same maximum search as the overload above, but each price is computed for the given
        /// account through the three-argument `GetPrecoProduto`, so account-specific prices are
        /// compared.
        /// </summary>
        internal decimal GetMaxPreco(UtilizadorConta conta)
        {
            decimal preco;
            decimal maximo = ProdutoDefault.GetPrecoProduto(conta, null, 0).Valor;
            for (int i = 0; i < Produtos.Count; i++)
            {
                preco = Produtos[i].Produto.GetPrecoProduto(conta, null, 0).Valor;
                if (preco > maximo)
                    maximo = preco;
            }

            return maximo;
        }


        /// <summary>
        /// Prices the black A4 product for the account, which is the default product when no black
        /// A4 entry exists.
        /// </summary>
        internal PrecoProduto GetPrecoA4P(UtilizadorConta conta)
        {
            Produto PrecoA4P = GetA4P();
            return PrecoA4P.GetPrecoProduto(conta, null, 0);
        }

        /// <summary>
        /// Chooses the black A4 entry if there is one, otherwise the default product.
        /// </summary>
        internal Produto GetA4P()
        {
            Produto PrecoA4P;
            int id = Produtos.IndexOf(Types.Enums2.TamanhosCopia.A4, Types.Enums2.TiposCopia.Preto);
            if (id == -1) PrecoA4P = ProdutoDefault;
            else PrecoA4P = Produtos[id].Produto;
            return PrecoA4P;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Maps each error to its resource message; `none` and any unlisted value give an empty
        /// string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNULL:
                    return Strings.MioResources.É_necessário_preencher_o_nome;
                case Errors.ProdutoNULL:
                    return Strings.MioResources.ENecessarioEscolherUmProduto;
                case Errors.PortaNULL:
                    return Strings.MioResources.É_necessario_preencher_a_porta;
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        /// <summary>
        /// `Error` is reset first, and each later check runs only while `NoError` holds, so only
        /// the first failure is kept. Example: an empty name with product 0 leaves `NomeNULL`, not
        /// `ProdutoNULL`.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = 0;
            if (NoError && string.IsNullOrEmpty(Nome)) Error = Errors.NomeNULL;
            if (NoError && refProduto == 0) Error = Errors.ProdutoNULL;
            if (NoError && PortaTCP == 0) Error = Errors.PortaNULL;

            return NoError;
        }

        /// <summary>
        /// There are no delete checks: `Error` is reset to `none`, so this returns true.
        /// </summary>
        public override bool CanDelete()
        {
            Error = 0;

            return NoError;
        }

        /// <summary>
        /// Returns null when `Select` finds no row for the ID; otherwise it returns the loaded
        /// copier.
        /// </summary>
        public static Copier GetById(Sige3Database db, long ID)
        {
            Copier tm = new Copier(db);
            if (!tm.Select(ID))
                return null;
            else
                return tm;
        }

        /// <summary>
        /// Declared with `new`, so a caller holding a base-typed reference gets the base version,
        /// not this `CopierList`.
        /// </summary>
        new public IDBEntityListBase GetListInstance()
        {
            return new CopierList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
