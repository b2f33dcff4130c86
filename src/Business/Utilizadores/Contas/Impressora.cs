/*
 * Represents a printer record stored through the tblImpressora data row. Each new instance starts
 * with default audit fields. CanUpdate checks the name, stores any failure in Error, and ErrorMsg
 * turns that into resource text. The printer's product links (ImpressoraProduto) are loaded once
 * through ImpressoraProdutoList and then cached. GetProduto searches that cache by copy type and
 * size, and two static helpers load a printer by ID or by name.
 */
using System;

using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;

using QuabeLor.Strings;

using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Utilizadores.Contas {
    public class Impressora : QuabeLor.Data.Sige3.tblImpressora {

        /// <summary>
        /// Result of the last CanUpdate call; NoError and the parameterless ErrorMsg both read it.
        /// </summary>
        public Errors Error = Errors.none;
        public enum Errors { none,
            NomeNull
        };


        /// <summary>
        /// Starts every instance with deleted 0, timestamp now and USR/PC 0, so a new record has
        /// these columns set before it is saved.
        /// </summary>
        public Impressora(Sige3Database db) : base(db) {
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public new long ID {
            get { return base.ID; }
            set { base.ID = value; }
        }
     

        /// <summary>
        /// Shallow copy: the clone shares the cached _Produtos list reference with the original.
        /// </summary>
        public Impressora Clone() {
            return (Impressora)MemberwiseClone();
        }

        /// <summary>
        /// Equality is by ID only, so two instances with the same ID are equal whatever their other
        /// fields hold; null gives false.
        /// </summary>
        public bool Equals(Impressora item) {
            if (item == null) return false;
            return item.ID == this.ID;
        }

    
        #region Generica
        public override string ErrorMsg() {
            return  ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error) {
            switch (error) {
                case Errors.NomeNull:
                    return MioResources.O_nome_nao_pode_ser_vazio;
            }
            // Errors.none, and any value without a case, gives an empty message.
            return "";
        }

        public override bool NoError {
            get {
                return Error == Errors.none;
            }
        }

        public override bool CanUpdate() {
                // Error is reset first so a failure from an earlier call doesn't linger; a null or
                // "" Nome then yields NomeNull and false.
                Error = Errors.none;

                if (NoError && String.IsNullOrEmpty(Nome)) Error = Errors.NomeNull;
               

                return NoError;
        }

        public override bool CanDelete() {
                return true;
        }
        #endregion
        

        /// <summary>
        /// Filled on first access by GetProdutos and never reset here, so later database changes
        /// are not seen by this instance.
        /// </summary>
        private ImpressoraProdutoList _Produtos;
        public ImpressoraProdutoList Produtos {
            get { return GetProdutos(); }
        }

        /// <summary>
        /// Returns the Produto of the first link that matches both type and size, or null when none
        /// does; the first call loads the link list.
        /// </summary>
        public Produto GetProduto(TiposCopia tipoCopia, TamanhosCopia tamanho) {
            ImpressoraProduto p = Produtos.Find(i => i.TipoImpressao == tipoCopia && i.TamanhoImpressao == tamanho);
            if (p != null) return p.Produto;
            return null;
        }

        public ImpressoraProdutoList GetProdutos() {
            if (this._Produtos != null) return _Produtos;
            this._Produtos = ImpressoraProdutoList.GetByImpressora(Database, this);
            return _Produtos;
        }

      

        /// <summary>
        /// Builds a fresh Impressora on the given database and loads the row with this id into it.
        /// </summary>
        internal static Impressora Select(Sige3Database Database, long id) {
            Impressora i = new QuabeLor.Business.Utilizadores.Contas.Impressora(Database);
            i.Select(id);
            return i;
        }


        public override QuabeLor.Data.IDBEntityListBase GetListInstance() {
            return new ImpressoraList(this.Database);
        }

        public override string DisplayName {
            get { return Nome; }
        }

        /// <summary>
        /// Runs SelectByName and returns the first match, or null when there is none; unlike
        /// ImpressoraList.GetByName, the name is not checked for emptiness first.
        /// </summary>
        public static Impressora GetByNome(Sige3Database sige3Database, string p) {
            ImpressoraList l = new ImpressoraList(sige3Database);
            l.SelectByName(p);
             if (l.Count == 0) return null;
             return l[0];
        }
    }
}
