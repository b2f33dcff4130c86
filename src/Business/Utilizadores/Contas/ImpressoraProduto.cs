/*
 * Links a printer to a product for one copy type and size. ImpressoraProdutoList loads these links
 * for a printer ID, which is how Impressora.GetProdutos fills its cache. ImpressoraProduto keeps
 * the type and size as integer columns and exposes them both raw and as TiposCopia/TamanhosCopia.
 * It loads its Produto lazily and caches it. CanUpdate requires a product, a printer, a type and a
 * size, recording the first missing one in Error.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;

using QuabeLor.Strings;

using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Utilizadores.Contas {
    public class ImpressoraProdutoList : QuabeLor.Data.Sige3.tblImpressoraProdutoList<ImpressoraProduto> {

        public ImpressoraProdutoList(Sige3Database db) : base(db) { }

        protected override ImpressoraProduto CreateItem(Sige3Database database) {
            return new ImpressoraProduto(database);
        }

        public List<object> AsGeneric {
            get {
                return GetAsGeneric();
            }
        }

        private List<object> GetAsGeneric() {
            List<object> lst = new List<object>();
            for (int i = 0; i < this.Count; i++)
                lst.Add(this[i]);
            return lst;
        }

        public ImpressoraProduto CreateItemInstance() {
            return new ImpressoraProduto(this.Database);
        }

        public ImpressoraProdutoList Clone() {
            return (ImpressoraProdutoList)MemberwiseClone();
        }
        public bool Contains(ImpressoraProduto item) {
            return IndexOf(item) != -1;
        }

        public void SelectAll() {
            this.Clear();
            base.SelectAll();
        }

        /// <summary>
        /// Always clears first; a null printer leaves the list empty, otherwise rows for
        /// impressora.ID are loaded.
        /// </summary>
        public void SelectByImpressora(Impressora impressora) {
            this.Clear();
            if (impressora == null) return;
            base.SelectByImpressora(impressora.ID);
        }

        /// <summary>
        /// A null printer returns an empty list without a query. The call with a long argument
        /// resolves to the base ID overload, which skips the Clear of the instance overload; the
        /// list is new, so there is nothing to clear.
        /// </summary>
        public static ImpressoraProdutoList GetByImpressora(Sige3Database db, Impressora impressora) {
            ImpressoraProdutoList l = new ImpressoraProdutoList(db);
            if(impressora == null) return l;

            l.SelectByImpressora(impressora.ID);
            return l;

        }

        public int IndexOf(ImpressoraProduto item) {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }
        /// <summary>
        /// Same first-match linear scan as in ImpressoraList, returning -1 when no item has the ID.
        /// </summary>
        public int IndexOfID(long ID) {
            int i = -1;
            for (int t = 0; t < this.Count && i == -1; t++)
                if (this[t].ID == ID)
                    i = t;
            return i;
        }
        
        /// <summary>
        /// Uses the application-wide Sige3AppBase.Database instead of a passed database; a null
        /// printer gives an empty list through SelectByImpressora.
        /// </summary>
        public static ImpressoraProdutoList GetByImpressora(Impressora i) {
            ImpressoraProdutoList l = new ImpressoraProdutoList(Sige3AppBase.Database);
            l.SelectByImpressora(i);
            return l;
        }
    }

    public class ImpressoraProduto : QuabeLor.Data.Sige3.tblImpressoraProduto {

        /// <summary>
        /// Set by each read of NomeImpressora.
        /// </summary>
        private Impressora impressora;
        /// <summary>
        /// Cache for the Produto property, filled on its first read or by its setter.
        /// </summary>
        private Produto _Produto;
        /// <summary>
        /// Result of the last CanUpdate call, read by NoError and ErrorMsg.
        /// </summary>
        public Errors Error = Errors.none;

        public enum Errors {
            none,
            ProdutoNull,
            TipoNull,
            TamanhoNull,
            ImpressoraNull
        }

        /// <summary>
        /// Same defaults as Impressora: deleted 0, timestamp now, USR and PC 0.
        /// </summary>
        public ImpressoraProduto(Sige3Database db) : base(db) {
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// Each read builds a new Impressora and selects refImpressora into it; unlike Produto,
        /// nothing is kept between reads.
        /// </summary>
        public string NomeImpressora {
            get {
                impressora = new Impressora(Database);
                impressora.Select(refImpressora);
                return impressora.Nome;
            }
        }


        public new long ID {
            get { return base.ID; }
            set { base.ID = value; }
        }

        public Produto Produto {
            get {
                // Once cached, changing refProduto directly on the row does not refresh the
                // product returned here.
                if (_Produto != null) return _Produto;
                _Produto = new Produto(Database);
                _Produto.Select(this.refProduto);
                return _Produto;
            }
            // Assigning a product copies its ID into refProduto; null clears the
            // reference, to 0.
            set {
                _Produto = value;
                if (value == null) this.refProduto = 0;
                else this.refProduto = value.ID;
            }
        }
        public string NomeProduto {
            get {
                if (Produto == null) return "";
                return Produto.Descricao;
            }
        }

        /// <summary>
        /// Raw integer columns; CanUpdate checks these values against -1000 to detect a missing
        /// type or size.
        /// </summary>
        public int TipoImpressaoAsInt {
            get { return base.TipoImpressao; }
            set { base.TipoImpressao = value; }

        }
        public int TamanhoImpressaoAsInt {
            get { return base.TamanhoImpressao; }
            set { base.TamanhoImpressao = value; }
        }

        /// <summary>
        /// Casts the stored int without a range check, so an int with no named TiposCopia member
        /// comes back as an unnamed enum value.
        /// </summary>
        public TiposCopia TipoImpressao {
            get { return (TiposCopia)base.TipoImpressao; }
            set { base.TipoImpressao = (int)value; }
        }
        public TamanhosCopia TamanhoImpressao {
            get { return (TamanhosCopia)base.TamanhoImpressao; }
            set { base.TamanhoImpressao = (int)value; }
        }


        public ImpressoraProduto Clone() {
            return (ImpressoraProduto)MemberwiseClone();
        }

        /// <summary>
        /// Equality is by ID only; null gives false.
        /// </summary>
        public bool Equals(ImpressoraProduto item) {
            if (item == null) return false;
            return item.ID == this.ID;
        }

        #region Generica

        public override string ErrorMsg() {
            return  ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error) {
            // Each error maps to its resource text, and none falls to the default empty string.
            switch (error ) {
                case Errors.ProdutoNull: return MioResources.O_produto_nao_pode_ser_vazio;
                case Errors.TamanhoNull: return MioResources.O_tamanho_nao_pode_ser_vazio;
                case Errors.TipoNull: return MioResources.O_tipo_nao_pode_ser_vazio;
                case Errors.ImpressoraNull: return MioResources.A_impressora_nao_pode_ser_vazia;
                default: return "";
            }
        }

        public override bool NoError {
            get {
                return Error == Errors.none;
            }
        }

        public override bool CanUpdate() {
               Error = Errors.none;

                // Each check runs only while NoError holds, so the first failure wins, e.g.
                // refProduto 0 and refImpressora 0 gives ProdutoNull only.
                if (NoError && refProduto == 0) Error = Errors.ProdutoNull;
                if (NoError && refImpressora == 0) Error = Errors.ImpressoraNull;
                if (NoError && TipoImpressaoAsInt == -1000) Error = Errors.TipoNull;
                if (NoError && TamanhoImpressaoAsInt == -1000) Error = Errors.TamanhoNull;


                return NoError;
        }

        public override bool CanDelete() {
                return true;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance() {
            return new ImpressoraProdutoList(Database);
        }

        #endregion

        /// <summary>
        /// Links have no display name of their own, so this is always empty.
        /// </summary>
        public override string DisplayName {
            get { return ""; }
        }
    }
}
