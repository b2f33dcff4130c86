/*
 * Models one menu scheduled for a date and period, layered on the tblMenuAgenda row, with its
 * chosen components per course type and the canteens it applies to. The linked menu, period, meal
 * agenda, canteen lists and the five component lists are loaded on first read and cached in
 * private fields. Setting refMenu or refPeriodo drops the matching cache, and ClearAll drops the
 * component caches. SaveTudo is the main write path: in menu meal mode it first writes the linked
 * RefeicaoAgenda and its canteen rows, then this row, its canteen links and every component list.
 * SetNewAgenda and SaveRefeitoriosDatas copy an agenda and its selected components to other dates,
 * and AddIO posts stock movements for selected products, expanding composite products recursively.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.Produtos;
using QuabeLor.Strings;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor;
using QuabeLor.BusinessLayer.IOs;
using QuabeLor.Business.Produtos.Compostos;
using QuabeLor.Sige3.Refeicoes;
using QuabeLor.Sige3.Refeicoes.Agendas;
using QuabeLor.Business;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Pos;

namespace QuabeLor.Business.Menus
{
	/// <summary>
	/// Each cached field below stays null until its property is first read; later reads return the
	/// same object until something resets the field.
	/// </summary>
	public class MenuAgenda : tblMenuAgenda, IMenuAgenda
	{
		/// <summary>
		/// Canteens filtered by this computer's posto and this agenda, built by Refeitorios.
		/// </summary>
		private RefeitorioList _refeitorios;
		/// <summary>
		/// Canteens linked to this agenda, built by RefeitoriosSelected and also used to seed
		/// ForcedRefeitorios.
		/// </summary>
		private RefeitorioList _refeitorioselected;
		/// <summary>
		/// Built from RefeitoriosSelected on first read and then kept, so later changes to
		/// RefeitoriosSelected do not reach it.
		/// </summary>
		private RefeitorioMenuList _forcedrefeitorios;
		/// <summary>
		/// One cached list per MenuComponenteTipos value, each loaded by this.ID and type; the
		/// Forced* properties reset and extend these same lists.
		/// </summary>
		private MenuAgendaComponenteList _Pratos;
		private MenuAgendaComponenteList _Sopas;
		private MenuAgendaComponenteList _Sobremesas;
		private MenuAgendaComponenteList _Bebidas;
		private MenuAgendaComponenteList _Outros;
		private Menu _Menu;
		private Periodo _Periodo;
		private RefeicaoAgenda _refeicaoAgenda;

		public Errors Error;

		public MenuAgenda(Sige3Database db) : base(db)
		{
			this.deleted = Deleteds.NotDeleted;
			this.UPD = Types.MioTime.Now;
			this.USR = 0;
			this.PC = 0;

            this.TodosRefeitorios = true;
		}

		public string DataAsStr
		{
			get { return MioConv.DateToStr(this.Data, ""); }
		}

		public string RefeitoriosNome
		{
			get 
			{
				if (TodosRefeitorios)
					return MioResources.Todos;
				if(RefeitoriosSelected.Count == 0)
					return "";
				string s = "";
				foreach(Refeitorio r in RefeitoriosSelected)
				{
					if (!String.IsNullOrEmpty(s))
						s += ",";
					s += r.Nome;
				}
				return s;
			}
		}

        /// <summary>
        /// The query takes both the current computer's posto and this.ID, so the result depends on
        /// the machine the code runs on.
        /// </summary>
        public RefeitorioList Refeitorios
        {
            get
            {
                if (_refeitorios != null)
                    return _refeitorios;
                _refeitorios = new RefeitorioList(Database);
                _refeitorios.SelectRowByPostoMenu(Sige3AppBase.Info.Computer.PostoID, this.ID);
                return _refeitorios;
            }
        }

        public RefeitorioList RefeitoriosSelected
        {
            get
            {
                if (_refeitorioselected != null)
                    return _refeitorioselected;
                _refeitorioselected = new RefeitorioList(Database);
                _refeitorioselected.SelectRowByMenu(this.ID);
                return _refeitorioselected;
            }
        }

        /// <summary>
        /// Wraps RefeitoriosSelected in a RefeitorioMenuList, the list type that SaveRefeitorios
        /// reads, with its Seleccionado flags.
        /// </summary>
        public RefeitorioMenuList ForcedRefeitorios
        {
            get
            {
                if (_forcedrefeitorios != null)
                    return _forcedrefeitorios;
                _forcedrefeitorios = new RefeitorioMenuList();
                _forcedrefeitorios.SetRefeitorio(this.RefeitoriosSelected);
                return _forcedrefeitorios;
            }
        }


		public MenuAgendaComponenteList Pratos
		{
			get
			{
				if (_Pratos != null)
					return _Pratos;
				_Pratos = new MenuAgendaComponenteList(Database);
				_Pratos.SelectRowByTipo(this.ID, (int)MenuComponenteTipos.Prato);
				return _Pratos;
			}
		}


		/// <summary>
		/// Only the five component caches are dropped; menu, period, meal agenda and canteen caches
		/// are kept.
		/// </summary>
		public void ClearAll()
		{
			_Pratos = null;
			_Sopas = null;
			_Sobremesas = null;
			_Bebidas = null;
			_Outros = null;
		}
		
		public MenuAgendaComponenteList Sopas
		{
			get
			{
				if (_Sopas != null)
					return _Sopas;
				_Sopas = new MenuAgendaComponenteList(Database);
				_Sopas.SelectRowByTipo(this.ID, (int)MenuComponenteTipos.Sopa);
				return _Sopas;
			}
		}

		public MenuAgendaComponenteList Sobremesas
		{
			get
			{
				if (_Sobremesas != null)
					return _Sobremesas;
				_Sobremesas = new MenuAgendaComponenteList(Database);
				_Sobremesas.SelectRowByTipo(this.ID, (int)MenuComponenteTipos.Sobremesa);
				return _Sobremesas;
			}
		}

		public MenuAgendaComponenteList Bebidas
		{
			get
			{
				if (_Bebidas != null)
					return _Bebidas;
				_Bebidas = new MenuAgendaComponenteList(Database);
				_Bebidas.SelectRowByTipo(this.ID, (int)MenuComponenteTipos.Bebida);
				return _Bebidas;
			}
		}

		public MenuAgendaComponenteList Outros
		{
			get
			{
				if (_Outros != null)
					return _Outros;
				_Outros = new MenuAgendaComponenteList(Database);
				_Outros.SelectRowByTipo(this.ID, (int)MenuComponenteTipos.Outro);
				return _Outros;
			}

		}

		/// <summary>
		/// Reloads Outros from the database, then appends an unselected entry for each product of
		/// the linked menu's Outros that the agenda lacks, so the saved items come first and the
		/// extra menu products follow. With no linked menu it is just the reloaded list.
		/// </summary>
		public MenuAgendaComponenteList ForcedOutros
		{
			get
			{
				// Clearing the cache makes the this.Outros read inside GetComponentesMenu load
				// fresh rows into a new _Outros, which is the list extended below.
				_Outros = null;
				if (this.Menu == null)
					return this.Outros;
				MenuAgendaComponenteList acl = GetComponentesMenu(this.Menu.Outros, this.Outros, MenuComponenteTipos.Outro);
				// The extra entries stay in the cached list, so later reads of Outros include them
				// until the cache is reset.
				_Outros.AddRange(acl);
				return _Outros;
			}
		}

		/// <summary>
		/// Builds entries for products in the menu list cl that are missing from the agenda list
		/// acl, matched by refProduto. For example, menu products 1, 2 and 3 with the agenda
		/// holding 2 give new entries for 1 and 3. The entries are not inserted into the database.
		/// </summary>
		private MenuAgendaComponenteList GetComponentesMenu(MenuComponenteList cl, MenuAgendaComponenteList acl, MenuComponenteTipos tipo)
		{
			MenuAgendaComponenteList acl2 = new MenuAgendaComponenteList(Database);
            
            for (int i = 0; i < cl.Count; i++)
            {
                if (acl.IndexOfProduto(cl[i].refProduto) == -1)
                {
                    MenuAgendaComponente ac = new MenuAgendaComponente(Database);
                    // Components start selected by default, so these are cleared to keep them out
                    // of AddIO, InsertComponentes and GetDescricao until chosen.
                    ac.Seleccionado = false;
                    ac.refProduto = cl[i].refProduto;
                    ac.refMenuAgenda = this.ID;
                    ac.Tipo = tipo;
                    acl2.Add(ac);
                }
            }
			return acl2;
		}

		/// <summary>
		/// Same procedure as ForcedOutros, applied to Pratos and the menu's Pratos.
		/// </summary>
		public MenuAgendaComponenteList ForcedPratos
		{
			get
			{
				_Pratos = null;
				if (this.Menu == null)
					return this.Pratos;
				MenuAgendaComponenteList acl = GetComponentesMenu(this.Menu.Pratos, this.Pratos, MenuComponenteTipos.Prato);
				_Pratos.AddRange(acl);
				return _Pratos;
			}
		}

		public MenuAgendaComponenteList ForcedSobremesas
		{
			get
			{
				_Sobremesas = null;
				if (this.Menu == null)
					return this.Sobremesas;
				MenuAgendaComponenteList acl = GetComponentesMenu(this.Menu.Sobremesas, this.Sobremesas, MenuComponenteTipos.Sobremesa);
				_Sobremesas.AddRange(acl);
				return _Sobremesas;
			}

		}

		public MenuAgendaComponenteList ForcedBebidas
		{
			get
			{
				_Bebidas = null;
				if (this.Menu == null)
					return this.Bebidas;
				MenuAgendaComponenteList acl = GetComponentesMenu(this.Menu.Bebidas, this.Bebidas, MenuComponenteTipos.Bebida);
				_Bebidas.AddRange(acl);
				return _Bebidas;
			}
		}

		public MenuAgendaComponenteList ForcedSopas
		{
			get
			{
				_Sopas = null;
				if (this.Menu == null)
					return this.Sopas;
				MenuAgendaComponenteList acl = GetComponentesMenu(this.Menu.Sopas, this.Sopas, MenuComponenteTipos.Sopa);
				_Sopas.AddRange(acl);
				return _Sopas;
			}

		}

		public Menu Menu
		{
			get
			{
				return GetMenu();
			}
			set
			{
				SetMenu(value);
			}
		}
		/// <summary>
		/// A failed Select leaves the cache null, so every later read tries the query again.
		/// </summary>
		private Menu GetMenu()
		{
			if (_Menu != null)
				return _Menu;
			_Menu = new Menu(Database);
			if (!_Menu.Select(this.refMenu))
				_Menu = null;
			return _Menu;
		}

		/// <summary>
		/// A non-null menu is written to base.refMenu, bypassing the override that would clear
		/// _Menu, so the given object stays cached. Null goes through the override and stores
		/// refMenu 0.
		/// </summary>
		private void SetMenu(Menu value)
		{
			if (value == null)
				this.refMenu = 0;
			else
				base.refMenu = value.ID;
			_Menu = value;
		}

		/// <summary>
		/// Any change of the menu reference clears the cached Menu, so the next read loads it by
		/// the new ID.
		/// </summary>
		public override long refMenu
		{
			get
			{
				return base.refMenu;
			}
			set
			{
				base.refMenu = value;
				_Menu = null;
			}
		}

		public string MenuNome
		{
			get
			{
				if (Menu == null)
					return "";
				return Menu.ProdutoNome;
			}
		}

		public Periodo Periodo
		{
			get
			{
				return GetPeriodo();
			}
			set
			{
				SetPeriodo(value);
			}
		}

		private Periodo GetPeriodo()
		{
			if (_Periodo != null)
				return _Periodo;
			_Periodo = new Periodo(Database);
			if (!_Periodo.Select(this.refPeriodo))
				_Periodo = null;
			return _Periodo;
		}
		/// <summary>
		/// Only the ID is stored; going through the refPeriodo override clears _Periodo, so the
		/// next Periodo read selects the record again instead of keeping the given object.
		/// </summary>
		private void SetPeriodo(Periodo value)
		{
			if (value == null)
				this.refPeriodo = 0;
			else
				this.refPeriodo = value.ID;
		}

		public override long refPeriodo
		{
			get
			{
				return base.refPeriodo;
			}
			set
			{
				base.refPeriodo = value;
				_Periodo = null;
			}
		}

		public string PeriodoNome
		{
			get
			{
				if (this.Periodo == null)
					return "";
				return this.Periodo.Nome;
			}
		}

        
        /// <summary>
        /// Loaded once through Sige3AppBase.Database and cached, including a result of null.
        /// </summary>
        public RefeicaoAgenda RefeicaoAgenda
        {
            get
            {
                if (_refeicaoAgenda != null)
                    return _refeicaoAgenda;
                _refeicaoAgenda = RefeicaoAgenda.GetByID(Sige3AppBase.Database, this.refRefeicaoAgenda);
                return _refeicaoAgenda;
            }
        }


		/// <summary>
		/// MemberwiseClone is shallow: the copy shares the cached lists and related objects with
		/// this instance.
		/// </summary>
		public MenuAgenda Clone()
		{
			return (MenuAgenda)this.MemberwiseClone();
		}

		/// <summary>
		/// Equality is by ID only; other field values are not compared.
		/// </summary>
		public bool Equals(MenuAgenda MenuAgenda)
		{
			if (MenuAgenda == null)
				return false;
			return (MenuAgenda.ID == this.ID);
		}

		public override string ErrorMsg()
		{
			return ErrorMsg(this.Error);
		}

		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
                case Errors.PeriodoNULL:
                    return MioResources.É_necessario_selecionar_um_periodo;
                case Errors.MenuNULL:
                    return MioResources.É_necessario_selecionar_um_Menu;
                case Errors.ComRefeicoesMarcadas:
                    return MioResources.Ja_existem_refeicoes_marcadas;
				default:
					return "";
			}
		}

		public override bool NoError
		{
			get { return (this.Error == Errors.none); }
		}

		/// <summary>
		/// The period is checked before the menu, so when both are missing Error is PeriodoNULL.
		/// </summary>
		public override bool CanUpdate()
		{
			this.Error = Errors.none;
			if (NoError && refPeriodo == 0)
                this.Error = Errors.PeriodoNULL;

            if (NoError && refMenu == 0)
                this.Error = Errors.MenuNULL;

			return NoError;
		}

		/// <summary>
		/// Deletion is refused with ComRefeicoesMarcadas only when a linked meal agenda exists and
		/// reports booked meals.
		/// </summary>
		public override bool CanDelete()
		{
			this.Error = Errors.none;
            if (NoError && this.RefeicaoAgenda != null && this.RefeicaoAgenda.TemRefeicoesMarcadas())
                this.Error = Errors.ComRefeicoesMarcadas;
			return NoError;
		}

		public override IDBEntityListBase GetListInstance()
		{
			return new MenuAgendaList(Database);
		}

		public override string DisplayName { get { return ""; } }


        /// <summary>
        /// Returns false without a menu and true when the menu has no active restrictions. In the
        /// KIOSKVD and POSVD session modes it allows the sale when at least one restriction row
        /// matches the menu and the session user's class. Otherwise the menu's own check runs for
        /// the session user, or for userid when no session is given.
        /// </summary>
        public bool PodeVenderPreVenda(PosSession session, long userid = 0)
        {
            if (Menu == null)
                return false;
            if (!this.Menu.RetricoesAtivas)
                return true;
            if(session != null &&
                    (session.Mode == PosSession.Modes.KIOSKVD ||
                         session.Mode == PosSession.Modes.POSVD))
                return (MenuRestricoesList.GetByMenuClasse(this.Menu.ID, session.UtilizadorClasse.ID).Count > 0);

            return Menu.PodeVenderRestricao(session == null ? userid : session.Utilizador.ID);

        }
        /// <summary>
        /// Returns null when no row matches id.
        /// </summary>
        internal static MenuAgenda GetByID(Sige3Database db, long id)
        {
            MenuAgenda us = new MenuAgenda(db);
            if (us.Select(id))
                return us;
            return null;
        }

        /// <summary>
        /// Inserts a new row under this agenda for each selected entry of cc with the given type;
        /// unselected entries are skipped, and the source entries themselves are not changed.
        /// </summary>
        public void InsertComponentes(MenuAgendaComponenteList cc, MenuComponenteTipos tipo)
        {
            for (int i = 0; i < cc.Count; i++)
            {
                if (cc[i].Seleccionado)
                {
                    MenuAgendaComponente mac = new MenuAgendaComponente(Database);
                    mac.refMenuAgenda = this.ID;
                    mac.refProduto = cc[i].refProduto;
                    mac.Tipo = tipo;
                    mac.Insert();
                }
            }
        }


        /// <summary>
        /// Joins the product names of the selected components of type t with commas, for example
        /// selected "Sopa A" and "Sopa B" give "Sopa A,Sopa B". A type not covered by the switch
        /// gives an empty string.
        /// </summary>
        public string GetDescricao(MenuComponenteTipos t)
        {
            MenuAgendaComponenteList l = null;
            string s = "";
            switch(t)
            {
                case MenuComponenteTipos.Prato:
                    l = Pratos;
                    break;
                case MenuComponenteTipos.Sopa:
                    l = Sopas;
                    break;
                case MenuComponenteTipos.Bebida:
                    l = Bebidas;
                    break;
                case MenuComponenteTipos.Sobremesa:
                    l = Sobremesas;
                    break;
                case MenuComponenteTipos.Outro:
                    l = Outros;
                    break;
            }
            string s1 = "";
            if (l != null)
            {
                for (int i = 0; i < l.Count; i++)
                {
                    if (l[i].Seleccionado)
                    {
                        if (!String.IsNullOrEmpty(s1))
                        {
                            s1 += ",";
                        }
                        s1 += l[i].ProdutoNome;
                    }
                }
            }
            return s + s1;
        }

        /// <summary>
        /// Records the movement for p at its average cost, then recurses into each component of a
        /// composite with the quantity multiplied by the component quantity. For example, quant 2
        /// with a component of quantity 0.5 posts 1 unit of that component, and nested composites
        /// multiply again.
        /// </summary>
        private void AddProdutoIO(Produto p, Documento doc, DocumentoLinha line, ProdutoIOTipo tipo, double quant)
        {
            p.AddIO(doc, line, tipo, quant, p.PrecoMedioCusto);
            if (p.IsComposto)
            {
                for (int i = 0; i < p.Componentes.Count; i++)
                {
                    AddProdutoIO(p.Componentes[i].Componente, doc, line, tipo, quant * p.Componentes[i].Quant);
                }
            }
        }

        /// <summary>
        /// Posts quant of each selected product across the five component lists to the same
        /// document line, in the order pratos, bebidas, sopas, sobremesas, outros.
        /// </summary>
        internal void AddIO(Documento doc, DocumentoLinha line, ProdutoIOTipo tipo, double quant)
        {

            for (int i = 0; i < Pratos.Count; i++)
            {
                if (Pratos[i].Seleccionado)
                {
                    AddProdutoIO(Pratos[i].Produto, doc, line, tipo, quant);
                }
            }

            for (int i = 0; i < Bebidas.Count; i++)
            {
                if (Bebidas[i].Seleccionado)
                {
                    AddProdutoIO(Bebidas[i].Produto, doc, line, tipo, quant);
                }
            }

            for (int i = 0; i < this.Sopas.Count; i++)
            {
                if (Sopas[i].Seleccionado)
                {
                    AddProdutoIO(Sopas[i].Produto, doc, line, tipo, quant);
                }
            }

            for (int i = 0; i < this.Sobremesas.Count; i++)
            {
                if (Sobremesas[i].Seleccionado)
                {
                    AddProdutoIO(Sobremesas[i].Produto, doc, line, tipo, quant);
                }
            }

            for (int i = 0; i < this.Outros.Count; i++)
            {
                if (Outros[i].Seleccionado)
                {
                    AddProdutoIO(Outros[i].Produto, doc, line, tipo, quant);
                }
            }
        }

        /// <summary>
        /// Saves the canteen choices for this agenda, then for each date creates a copy through
        /// SetNewAgenda and applies the same canteen choices to it.
        /// </summary>
        public void SaveRefeitoriosDatas(List<DateTime> _datas)
        {
            SaveRefeitorios(this.ForcedRefeitorios, this);
            for (int i = 0; i < _datas.Count; i++)
            {
                // Each copy is saved and receives its components before its canteen links are
                // written.
                MenuAgenda ma = SetNewAgenda(this, _datas[i]);
                SaveRefeitorios(this.ForcedRefeitorios, ma);
            }

        }
        /// <summary>
        /// Brings the stored canteen links of ma in line with rnovo. A selected canteen without a
        /// row is added, a row whose canteen is unselected is deleted, and canteens absent from
        /// rnovo keep their rows.
        /// </summary>
        public static void SaveRefeitorios(RefeitorioMenuList rnovo, MenuAgenda ma)
        {
            // Agendas covering all canteens keep no per-canteen rows, so nothing is written for
            // them.
            if (ma.TodosRefeitorios)
                return;
            MenuAgendaRefeitorioList rantigo = new MenuAgendaRefeitorioList(Sige3AppBase.Database);
            rantigo.SelectRowByAgenda(ma.ID);
            for (int i = 0; i < rnovo.Count; i++)
            {
                MenuAgendaRefeitorio mar = rantigo.Find(p => p.refRefeitorio == rnovo[i].ID);
                if (rnovo[i].Seleccionado && mar == null)
                {
                    MenuAgendaRefeitorio.AddByAgenda(ma, rnovo[i].ID);
                }
                else if (mar != null && !rnovo[i].Seleccionado)
                {
                    mar.Delete();
                }
            }
        }
        /// <summary>
        /// Creates and saves a new agenda on data that copies the menu, rule, limits, period and
        /// canteen mode of Item and points back to it through refMenuAgenda. It is saved before the
        /// components are copied because each inserted component takes ma.ID as its reference. Only
        /// selected components of Item are copied.
        /// </summary>
        public static MenuAgenda SetNewAgenda(MenuAgenda Item, DateTime data)
        {
            MenuAgenda ma = new MenuAgenda(Sige3AppBase.Database);
            ma.refMenu = Item.refMenu;
            ma.refMenuAgenda = Item.ID;
            ma.refRegra = Item.refRegra;
            ma.Limite = Item.Limite;
            ma.LimiteAtivo = Item.LimiteAtivo;
            ma.Data = data;
            ma.refPeriodo = Item.refPeriodo;
            ma.TodosRefeitorios = Item.TodosRefeitorios;
            ma.UpdateOrInsert();
            ma.InsertComponentes(Item.Pratos, MenuComponenteTipos.Prato);
            ma.InsertComponentes(Item.Bebidas, MenuComponenteTipos.Bebida);
            ma.InsertComponentes(Item.Sobremesas, MenuComponenteTipos.Sobremesa);
            ma.InsertComponentes(Item.Sopas, MenuComponenteTipos.Sopa);
            ma.InsertComponentes(Item.Outros, MenuComponenteTipos.Outro);

            return ma;
        }

        public MenuConsumir MenuConsumir { get; set; }
        
        /// <summary>
        /// Returns the first agenda linked to the given meal agenda ID, or null when none is
        /// linked.
        /// </summary>
        public static MenuAgenda GetByRefeicaoAgenda(long id)
        {
            MenuAgendaList l = new MenuAgendaList(Sige3AppBase.Database);
            l.SelectRowByRefeicaoAgenda(id);
            return l.FirstOrDefault();

        }

        /// <summary>
        /// In menu meal mode this first saves a RefeicaoAgenda covering the single day d: the
        /// existing one, or a new one when none is linked. The first canteen in refs goes on that
        /// record and the rest become RefeicaoAgendaRefeitorio rows. Then this agenda, its canteen
        /// links and all five component lists are saved. An error from either save stops the
        /// procedure and returns its message.
        /// </summary>
        public QuabeLor.Result SaveTudo(long regraid, DateTime d, List<Refeitorio> refs, long periodoid, long produtoid, bool limitarmarcacoes, int marcacoes, RefeitorioMenuList refeitorioMenuList)
        {
            if (Business.MioApplication.SIGE.POS.Params.TipoDeRefeicoes == TipoRefeicoes.Menus)
            {
                var ra = RefeicaoAgenda.GetByID(Sige3AppBase.Database, this.refRefeicaoAgenda) ?? new RefeicaoAgenda(Sige3AppBase.Database);
                ra.Inicio = d;
                ra.Fim = d;
                ra.refRefeicaoRegra = regraid;
                ra.refPeriodo = periodoid;
                ra.refProduto = produtoid;
                ra.LimitarMarcacao = limitarmarcacoes;
                ra.NumeroMarcacoes = marcacoes;
                // Only the flag for d's weekday is set to true here; the other day flags keep the
                // values the loaded record already had.
                switch (d.DayOfWeek)
                {
                    case DayOfWeek.Friday: ra.Sex = true; break;
                    case DayOfWeek.Monday: ra.Seg = true; break;
                    case DayOfWeek.Saturday: ra.Sab = true; break;
                    case DayOfWeek.Sunday: ra.Dom = true; break;
                    case DayOfWeek.Thursday: ra.Qui = true; break;
                    case DayOfWeek.Tuesday: ra.Ter = true; break;
                    case DayOfWeek.Wednesday: ra.Qua = true; break;
                }
                if (refs.Count > 0)
                    ra.refRefeitorio = refs[0].ID;
                else
                    ra.refRefeitorio = 0;
                // An ID of 0 or an error reported by the record is treated as a failed save.
                var raid = ra.UpdateOrInsert();
                if (raid == 0 || !ra.NoError)
                {
                    return QuabeLor.Result.Error(ra.ErrorMsg());
                }
                var l = RefeicaoAgendaRefeitorioList.GetByRefeicaoAgenda(ra);

                // Walks backwards so RemoveAt does not shift the entries still to be visited; rows
                // for canteens no longer in refs are deleted and dropped from l.
                for (int i = l.Count-1; i >= 0; i--)
                {
                    if (!refs.Contains(l[i].Refeitorio))
                    {
                        l[i].Delete();
                        l.RemoveAt(i);
                    }
                }

                // The loop stops at index 1 because refs[0] is stored on the RefeicaoAgenda
                // itself; each other canteen gets a row only if l has none for it yet.
                for (int i = refs.Count - 1; i >= 1; i--)
                {
                    if (!l.Exists(x => x.refRefeitorio == refs[i].ID))
                    {
                        RefeicaoAgendaRefeitorio r = new RefeicaoAgendaRefeitorio(Sige3AppBase.Database);
                        r.refRefeitorio = refs[i].ID;
                        r.refRefeicaoAgenda = raid;
                        r.Insert();
                    }
                }
                // Links this agenda to the saved meal agenda before its own row is written below.
                refRefeicaoAgenda = raid;
            }
            var t = this.UpdateOrInsert();

            if (t == 0 || !this.NoError)
                return Result.Error(ErrorMsg());
            // The component lists are saved after the agenda row so they can refer to its stored
            // ID.
            SaveRefeitorios(refeitorioMenuList, this);
            this.Pratos.SaveAll();
            this.Bebidas.SaveAll();
            this.Sobremesas.SaveAll();
            this.Sopas.SaveAll();
            this.Outros.SaveAll();
            return Result.NewOk();

        }

        /// <summary>
        /// After the row is deleted, the linked meal agenda and all component rows are deleted too;
        /// a failed base delete stops before any of them.
        /// </summary>
        public override bool Delete()
        {
            if (!base.Delete())
                return false;
            if (this.RefeicaoAgenda != null)
                RefeicaoAgenda.Delete();
            DeleteAll(false);
            return true;
        }
        /// <summary>
        /// Deletes every cached component of the five lists. With tudo true it then calls Delete,
        /// which removes the agenda row and the linked meal agenda.
        /// </summary>
        internal void DeleteAll(bool tudo = true)
        {
            foreach (MenuAgendaComponente m in Pratos)
            {
                m.Delete();
            }
            foreach (MenuAgendaComponente m in Bebidas)
            {
                m.Delete();
            }
            foreach (MenuAgendaComponente m in Sobremesas)
            {
                m.Delete();
            }
            foreach (MenuAgendaComponente m in Sopas)
            {
                m.Delete();
            }
            foreach (MenuAgendaComponente m in Outros)
            {
                m.Delete();
            }
            if(tudo)
                Delete();
        }

		/// <summary>
		/// Values stored in Error by CanUpdate and CanDelete and turned into text by ErrorMsg.
		/// </summary>
		public enum Errors
		{
			none,
            PeriodoNULL,
            MenuNULL,
            ComRefeicoesMarcadas,
		}
	}

}
