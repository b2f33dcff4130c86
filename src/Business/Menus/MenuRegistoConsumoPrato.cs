using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Business.Config;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Menus
{

    /// <summary>
    /// Lista de Registos de consumo.
    /// </summary>
    public class MenuRegistoConsumoPratoList : tblMenuRegistoConsumoPratoList<MenuRegistoConsumoPrato>
    {
        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public MenuRegistoConsumoPratoList(Sige3Database db)
            : base(db)
        {
        }

        protected override MenuRegistoConsumoPrato CreateItem(Sige3Database database)
        {
            return new MenuRegistoConsumoPrato(database);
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
        /// <returns>MenuRegistoConsumoPratoList com os mesmos valores.</returns>
        public MenuRegistoConsumoPratoList Clone()
        {
            // Shallow copy that shares the underlying item storage with the original list.
            return (MenuRegistoConsumoPratoList)MemberwiseClone();
        }

        /// <summary>
        /// Indica se o objecto recebido existe na lista.
        /// </summary>
        /// <param name="item">Valores do MenuRegistoConsumoPrato a comparar com os da lista.</param>
        /// <returns>True se existir, False caso contrário.</returns>
        public bool Contains(MenuRegistoConsumoPrato item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Indica qual o index do objecto na lista utilizando o ID do MenuRegistoConsumoPrato.
        /// </summary>
        /// <param name="ID">ID da entidade a procurar.</param>
        /// <returns>Index do MenuRegistoConsumoPrato na lista, -1 caso não exista.</returns>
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
        /// <param name="item">Valores do MenuRegistoConsumoPrato a procurar na lista.</param>
        /// <returns>Index do MenuRegistoConsumoPrato na lista, -1 caso não exista.</returns>
        public int IndexOf(MenuRegistoConsumoPrato item)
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
                // Always returns an empty string, unlike ItemType.
                return "";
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
                return typeof(MenuRegistoConsumoPrato);
            }
        }
    }

    /// <summary>
    /// Entidade que representa a tabela Registo de consumo.
    /// </summary>
    public class MenuRegistoConsumoPrato : tblMenuRegistoConsumoPrato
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
        /// The value null means "not yet looked up"; the empty string means the lookup found no
        /// class.
        /// </summary>
        private string _Nome = null;
        
        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="db">Base de dados em que a classe vai ser criada.</param>
        public MenuRegistoConsumoPrato(Sige3Database db)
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
        /// <returns>MenuRegistoConsumoPrato com os mesmos valores.</returns>
        public MenuRegistoConsumoPrato Clone()
        {
            // Shallow copy; the cached _Nome comes along with it.
            return (MenuRegistoConsumoPrato)MemberwiseClone();
        }

        /// <summary>
        /// Indica se o objecto recebido é igual ao objecto instânciado.
        /// </summary>
        /// <param name="Menu">Valores do Menu a comparar com o objecto instanciado da classe MenuRegistoConsumoPrato.</param>
        /// <returns>True se forem iguais, False caso contrário.</returns>
        public bool Equals(MenuRegistoConsumoPrato Menu)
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
        /// Obtém uma nova MenuRegistoConsumoPratoList.
        /// </summary>
        /// <returns>IDBEntityListBase</returns>
        public override IDBEntityListBase GetListInstance()
        {
            return new MenuRegistoConsumoPratoList(Database);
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
        internal static MenuRegistoConsumoPrato GetByID(Sige3Database db,long id)
        {
            MenuRegistoConsumoPrato ret = new MenuRegistoConsumoPrato(db);
            if (ret.Select(id))
                return ret;
            else
                return null;
        }

        /// <summary>
        /// Nome da Classe para consulta
        /// </summary>
        public string Nome
        {
            get
            {
                // Looked up once and then cached, so later changes to refUtilizadorClasse do not
                // refresh the name.
                if (_Nome == null)
                {
                    // Uses the application-wide database, not this entity's Database.
                    UtilizadorClasse Classe = UtilizadorClasse.GetByID(Sige3AppBase.Database, refUtilizadorClasse);
                    if (Classe == null) _Nome = "";
                    else _Nome = Classe.Nome;
                }
                return _Nome;
            }
        }
    }
}
