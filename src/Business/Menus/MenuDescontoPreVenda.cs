using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using System.Data.Common;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Business.Config;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Escaloes;

namespace QuabeLor.Business.Menus
{

    /// <summary>
    /// Lista de Registos de Desconto Pre Venda.
    /// </summary>
    public class MenuDescontoPreVendaList : tblMenuDescontoPreVendaList<MenuDescontoPreVenda>
    {
        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public MenuDescontoPreVendaList(Sige3Database db)
            : base(db)
        {
        }

        protected override MenuDescontoPreVenda CreateItem(Sige3Database database)
        {
            return new MenuDescontoPreVenda(database);
        }
        /// <summary>
        /// Obtém os dados contidos na lista como List de objects genéricos.
        /// </summary>
        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }

        /// <summary>
        /// Builds a new list each call; the items themselves are shared with this list.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> Ret = new List<object>();
            for (int i = 0; i < Count; i++)
                Ret.Add(this[i]);
            return Ret;
        }

        /// <summary>
        /// Obtém uma cópia do objecto.
        /// </summary>
        /// <returns>MenuDescontoPreVendaList com os mesmos valores.</returns>
        public MenuDescontoPreVendaList Clone()
        {
            // Shallow copy that shares the underlying item storage with the original list.
            return (MenuDescontoPreVendaList)MemberwiseClone();
        }

        /// <summary>
        /// Indica se o objecto recebido existe na lista.
        /// </summary>
        /// <param name="item">Valores do MenuDescontoPreVenda a comparar com os da lista.</param>
        /// <returns>True se existir, False caso contrário.</returns>
        public bool Contains(MenuDescontoPreVenda item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Indica qual o index do objecto na lista utilizando o ID do  MenuDescontoPreVenda.
        /// </summary>
        /// <param name="ID">ID da entidade a procurar.</param>
        /// <returns>Index do  MenuDescontoPreVenda na lista, -1 caso não exista.</returns>
        public int IndexOfID(long ID)
        {
            int ret = -1;
            // Linear scan that stops at the first match; with duplicate IDs the lowest index is
            // returned.
            for (int i = 0; i < Count && ret == -1; i++)
                if (this[i].ID == ID)
                    ret = i;
            return ret;
        }

        /// <summary>
        /// Indica qual o index do objecto na lista.
        /// </summary>
        /// <param name="item">Valores do MenuDescontoPreVenda a procurar na lista.</param>
        /// <returns>Index do MenuDescontoPreVenda na lista, -1 caso não exista.</returns>
        public int IndexOf(MenuDescontoPreVenda item)
        {
            // A null item is reported as absent instead of throwing.
            if (item == null)
                return -1;
            else
                return IndexOfID(item.ID);
        }

        /// <summary>
        /// Indica se o ID recebido existe na lista.
        /// </summary>
        /// <param name="ID">ID a procurar.</param>
        /// <returns>True se existir, False caso contrário.</returns>
        public bool Contains(long ID)
        {
            return IndexOfID(ID) >= 0;
        }

        /// <summary>
        /// Obtém o nome do tipo de objecto da interface.
        /// </summary>
        /// <returns>String com o nome do tipo.</returns>
        public string ItemTypeName
        {
            get
            {
                // The short type name, for example "MenuDescontoPreVenda".
                return ItemType.Name;
            }
        }

        /// <summary>
        /// Obtém o tipo de objecto da interface.
        /// </summary>
        /// <returns>Type.</returns>
        public Type ItemType
        {
            get
            {
                return typeof(MenuDescontoPreVenda);
            }
        }

        /// <summary>
        /// Returns the first discount matching menu, bracket and class, or null when there is no
        /// match; if several match, which one is returned depends on the selection order.
        /// </summary>
        public static MenuDescontoPreVenda GetDesconto(long MenuID, long EscalaoID, long ClasseID)
        {
            // Queries the application-wide database, not one passed in by the caller.
            MenuDescontoPreVendaList l = new MenuDescontoPreVendaList(Sige3AppBase.Database);
            l.SelectEscalaoClasse(MenuID, EscalaoID,ClasseID);
            return l.FirstOrDefault();
        }

        /// <summary>
        /// Returns every discount for the menu; the list is empty, never null, when there are none.
        /// </summary>
        public static MenuDescontoPreVendaList GetDesconto(long MenuID)
        {
            MenuDescontoPreVendaList l = new MenuDescontoPreVendaList(Sige3AppBase.Database);
            l.SelectByMeny(MenuID);
            return l;
        }
    }

    /// <summary>
    /// Entidade que representa a tabela Registo de Desconto Pre Venda.
    /// </summary>
    public class MenuDescontoPreVenda : tblMenuDescontoPreVenda
    {
        /// <summary>
        /// Enumeração que contém os tipos de erro possíveis.
        /// </summary>
        public enum Errors : int
        {
            /// <summary>
            /// Sem erros.
            /// </summary>
            none
        }

        /// <summary>
        /// Erro da última operação.
        /// </summary>
        public Errors Error;
        /// <summary>
        /// Cached menu; it is filled on first read and cleared by the Menu setter.
        /// </summary>
        private Menu _menu;

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="db">Base de dados em que a classe vai ser criada.</param>
        public MenuDescontoPreVenda(Sige3Database db)
            : base(db)
        {
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// Obtém uma cópia do objecto.
        /// </summary>
        /// <returns>MenuDescontoPreVenda com os mesmos valores.</returns>
        public MenuDescontoPreVenda Clone()
        {
            // Shallow copy; the cached _menu is shared with the original.
            return (MenuDescontoPreVenda)MemberwiseClone();
        }

        /// <summary>
        /// Indica se o objecto recebido é igual ao objecto instânciado.
        /// </summary>
        /// <param name="Menu">Valores do Menu a comparar com o objecto instanciado da classe MenuDescontoPreVenda.</param>
        /// <returns>True se forem iguais, False caso contrário.</returns>
        public bool Equals(MenuDescontoPreVenda Menu)
        {
            // Equality is by ID only.
            if (Menu == null)
                return false;
            else
                return Menu.ID == ID;
        }

        /// <summary>
        /// Retorna uma cadeia de caracteres que representa o erro actual.
        /// </summary>
        /// <returns>String do erro actual.</returns>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Retorna uma cadeia de caracteres que representa o erro recebido.
        /// </summary>
        /// <param name="error">Erro prento a converter em string.</param>
        /// <returns>String do erro.</returns>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }
        }

        /// <summary>
        /// Obtém um valor que indica se não ocorreu qualquer erro.
        /// </summary>
        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        /// <summary>
        /// Obtém um valor que indica se é possível actualizar a bd com os dados actuais.
        /// </summary>
        /// <returns>True se sim, False caso contrário.</returns>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            
            return NoError;
        }

        /// <summary>
        /// Obtém um valor que indica se é possível apagar a entidade.
        /// </summary>
        /// <returns>True se sim, False caso contrário.</returns>
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// Obtém uma nova MenuDescontoPreVendaList.
        /// </summary>
        /// <returns>IDBEntityListBase</returns>
        public override IDBEntityListBase GetListInstance()
        {
            return new MenuDescontoPreVendaList(Database);
        }

        /// <summary>
        /// Obtém a propriedade a ser apresentada na apresentação.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Returns null when no row with this ID is selected.
        /// </summary>
        internal static MenuDescontoPreVenda GetByID(Sige3Database db,long id)
        {
            MenuDescontoPreVenda ret = new MenuDescontoPreVenda(db);
            if (ret.Select(id))
                return ret;
            else
                return null;
        }

        public string TipoNome
        {
            get
            {
                // TipoDesconto 1 means a fixed value; every other value, including 0, is treated
                // as a percentage.
                if(TipoDesconto==1)
                return MioResources.Valor;
                else
                    return MioResources.Percentagem;
            }
        }
        public string TipoDestinatario 
        { get 
        { 
            // Class takes precedence over bracket; when neither is set the result is an empty
            // string.
            if(refClasse!=0)
                return MioResources.ClassesUtilizador;
            else if (refEscalao != 0)
                return MioResources.Escalao;
            else
                return"";
        } }

        public string Destinatario
        {
            get
            {
                
                
                // Same precedence as TipoDestinatario; it reads the database on every call, with
                // no caching.
                if (refClasse != 0)
                {
                    // Returns an empty string when the referenced class or bracket no longer
                    // exists.
                    UtilizadorClasse classe = UtilizadorClasse.GetByID(Sige3AppBase.Database, refClasse);
                    return (classe == null ? "" : classe.Nome );
                }
                else if (refEscalao != 0)
                {
                    dbEscalao escalao = dbEscalao.GetByID(Sige3AppBase.Database, refEscalao);
                    return (escalao == null ? "" : escalao.Nome);
                }
                else
                    return "";
                    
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

        private Menu GetMenu()
        {
            // Once the menu has loaded, later reads return the cached object even if refMenu has
            // changed.
            if (_menu != null)
                return _menu;
            // A failed select leaves _menu null, so the next read queries again.
            _menu = new Menu(Database);
            if (!_menu.Select(refMenu))
                _menu = null;
            return _menu;
        }

        private void SetMenu(Menu value)
        {
            // A null menu clears the reference to 0. _menu is reset, so the next read loads the
            // menu for the new reference.
            _menu = null;
            if (value == null)
                refMenu = 0;
            else
                refMenu = value.ID;
        }
    }
}
