/*
 * Wraps a per-user order row with lazily loaded user and product objects and their display names.
 * It also provides a list that selects a user's orders not yet delivered. Setting Utilizador or
 * Produto writes the reference ID, and the ID setters clear the cached object so the next read
 * loads the matching one. Parameterless constructors use the application-wide database.
 */
using QuabeLor.Business;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using System.Collections.Generic;

namespace QuabeLor.Sige3.Books
{
    public class EncomendaUt : QuabeLor.Data.Sige3.EncomendaUtilizador
    {
        private Utilizador _Utilizador;

        private Produto _Produto;

        public EncomendaUt(Sige3Database db) : base(db) { }
        public EncomendaUt()
            : this(Sige3AppBase.Database)
        {

        }
        public Utilizador Utilizador
        {
            get
            {
                // Loaded once per ID through the record's own database; refUtilizador's setter
                // clears it.
                if (_Utilizador == null)
                    _Utilizador = Utilizador.GetByID(base.Database, refUtilizador);
                return _Utilizador;
            }
            set
            {
                if (value == null)
                    refUtilizador = 0;
                else
                    refUtilizador = value.ID;
            }
        }
        /// <summary>
        /// Empty string when no user is found.
        /// </summary>
        public string UtilizadorNome
        {
            get
            {
                if (Utilizador != null)
                    return Utilizador.NomeCompleto;
                return "";
            }
        }
        public override long refUtilizador
        {
            set
            {
                base.refUtilizador = value;
                _Utilizador = null;
            }
            get
            {
                return base.refUtilizador;
            }
        }
        public Produto Produto
        {
            get
            {
                // Loaded once per ID through the record's own database; refProduto's setter clears
                // it.
                if (_Produto == null)
                    _Produto = Produto.GetByID(Database,refProduto);
                return _Produto;
            }
            set
            {
                if (value == null)
                    refProduto = 0;
                else
                    refProduto = value.ID;
            }
        }
        public string ProdutoNome
        {
            get
            {
                if (Produto != null)
                    return Produto.Descricao;
                return "";
            }
        }
        public override long refProduto
        {
            set
            {
                base.refProduto = value;
                _Produto = null;
            }
            get
            {
                return base.refProduto;
            }
        }
    }
    public class EncomendaUtList : QuabeLor.Data.Sige3.EncomendaUtilizadorList<EncomendaUt>
    {
        public EncomendaUtList(Sige3Database db) : base(db) { }
        public EncomendaUtList()
            : this(Sige3AppBase.Database)
        {

        }
        /// <summary>
        /// Lets the generic base list build EncomendaUt items on the given database.
        /// </summary>
        protected override EncomendaUt CreateItem(Sige3Database database)
        {
            return new EncomendaUt(database);
        }

        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }

        /// <summary>
        /// Copies the items into a new List&lt;object&gt; on every call, so changing the copy
        /// leaves the list unchanged.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> result = new List<object>();
            for (int i = 0; i < Count; i++)
                result.Add(this[i]);
            return result;
        }
        /// <summary>
        /// A null user leaves the list untouched. Otherwise it selects by the user's UtilizadorID
        /// through SelectByNotDelivered.
        /// </summary>
        public void SelectByUtilizadorNotDelivered(Utilizador FilterUtilizador)
        {
            if (FilterUtilizador == null)
                return;
            SelectByNotDelivered(FilterUtilizador.UtilizadorID);

        }

        /// <summary>
        /// For a null user the selection is skipped and the new list is returned unselected.
        /// </summary>
        public static EncomendaUtList GetByUser(Utilizador p)
        {
            EncomendaUtList result = new EncomendaUtList(Sige3AppBase.Database);
            result.SelectByUtilizadorNotDelivered(p);
            return result;
        }
    }
}
