/*
 * Models one product chosen for a scheduled menu, layered on the tblMenuAgendaComponente row. The
 * product and the owning MenuAgenda are loaded on first read and cached, and writing refProduto or
 * refMenuAgenda clears the matching cache. Seleccionado is held in the object and defaults to
 * true, so loaded rows count as chosen. MenuAgenda clears it on entries it adds from the menu and
 * reads it to decide what to insert, describe and post to stock.
 */
using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Produtos;
using QuabeLor.Strings;
using QuabeLor.Sige3.Refeicoes.Agendas;
using QuabeLor.Sige3.Business;
using QuabeLor.Data;

namespace QuabeLor.Business.Menus
{
	public class MenuAgendaComponente : tblMenuAgendaComponente
	{
        private Produto _produto;
		private MenuAgenda _MenuAgenda;

        public Errors Error;

        /// <summary>
        /// MenuAgenda.InsertComponentes, GetDescricao and AddIO act only on entries where this flag
        /// is true.
        /// </summary>
        private bool _Seleccionado = true;

        public MenuAgendaComponente(Sige3Database db)
            : base(db)
		{
			this.deleted = Deleteds.NotDeleted;
			this.UPD = Types.MioTime.Now;
			this.USR = 0;
			this.PC = 0;
		}

        public bool Seleccionado
        {
            get { return _Seleccionado; }
            set
            {
                _Seleccionado = value;
            }
        }

        
        /// <summary>
        /// Typed view of the integer Tipo column; TipoAsInt gives the raw value of the same column.
        /// </summary>
        public MenuComponenteTipos Tipo
        {
            get { return (MenuComponenteTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }
        
        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo =value; }
        }

        public Produto Produto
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
        /// A failed Select leaves the cache null, so later reads retry the query; ProdutoCodigo and
        /// ProdutoNome then yield empty strings.
        /// </summary>
        private Produto GetProduto()
        {
            if (_produto != null)
                return _produto;
            _produto = new Produto(Database);
            if (!_produto.Select(this.refProduto))
                _produto = null;
            return _produto;
        }
        /// <summary>
        /// A non-null product is stored by its ProdutoID through base.refProduto, so the cache
        /// keeps the given object; null stores 0 through the override.
        /// </summary>
        private void SetProduto(Produto value)
        {
            _produto = value;
            if (value == null)
                this.refProduto = 0;
            else
                base.refProduto = value.ProdutoID;
        }
        /// <summary>
        /// Writing the product reference clears the cached Produto, so the next read loads the new
        /// product.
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

        public string ProdutoCodigo
        {
            get
            {
                if (Produto == null)
                    return "";
                return Produto.Codigo;
            }
        }
        public string ProdutoNome
        {
            get
            {
                return GetProdutoNome();
            }
        }
        private string GetProdutoNome()
        {
            if (this.Produto == null)
                return "";
            return this.Produto.Descricao;
        }
        public MenuAgenda Agenda
        {
            get
            {
                if (_MenuAgenda == null)
                    _MenuAgenda = MenuAgenda.GetByID(Database, this.refMenuAgenda);
                return _MenuAgenda;
            }
            // The setter caches the agenda, but storing the ID through the refMenuAgenda override
            // clears that cache again, so the next read loads the agenda by ID.
            set
            {
                _MenuAgenda = value;
                if (value == null)
                {
                    this.refMenuAgenda = 0;
                }
                else
                    this.refMenuAgenda = value.ID;
            }
        }
        public override long refMenuAgenda
        {
            get
            {
                return base.refMenuAgenda;
            }
            set
            {
                base.refMenuAgenda = value;
                _MenuAgenda = null;
            }
        }

        public bool Consumo { get; set; }

		/// <summary>
		/// Shallow copy: the clone shares the cached Produto and MenuAgenda objects.
		/// </summary>
		public MenuAgendaComponente Clone()
		{
			return (MenuAgendaComponente)this.MemberwiseClone();
		}

		/// <summary>
		/// Components are equal when their IDs match; unsaved components with the same ID also
		/// compare equal.
		/// </summary>
		public bool Equals(MenuAgendaComponente MenuAgendaComponente)
		{
			if (MenuAgendaComponente == null)
				return false;
			return (MenuAgendaComponente.ID == this.ID);
		}

		public override string ErrorMsg()
		{
			return ErrorMsg(this.Error);
		}

		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
				default:
					return "";
			}
		}

		public override bool NoError
		{
			get { return (this.Error == Errors.none); }
		}
		/// <summary>
		/// With only the none error defined, updates and deletes always pass these checks.
		/// </summary>
		public override bool CanUpdate()
		{
			this.Error = Errors.none;
			return NoError;
		}

		public override bool CanDelete()
		{
			this.Error = Errors.none;
			return NoError;
		}

		public override IDBEntityListBase GetListInstance()
		{
			return new MenuAgendaComponenteList(Database);
		}

		public override string DisplayName { get { return ""; } }

		public enum Errors
		{
			none,
		}

	}

}
