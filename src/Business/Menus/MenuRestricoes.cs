using System;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using System.Data.Common;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Business.Config;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Business.Escaloes;

namespace QuabeLor.Business.Menus
{
    /// <summary>
    /// Entidade que representa a tabela Registo de Restrições.
    /// </summary>
    public class MenuRestricoes : tblMenuRestricoes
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
        /// Construtor da classe.
        /// </summary>
        /// <param name="db">Base de dados em que a classe vai ser criada.</param>
        public MenuRestricoes(Sige3Database db)
            : base(db)
        {
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// Tipo de Restrição
        /// </summary>
        public string Tipo
        {
            get
            {
                // Precedence is class, then bracket, then group; the first non-zero reference
                // decides the type.
                if (refClasseUtilizador != 0)
                    return MioResources.ClassesUtilizador;
                else if (refEscalao != 0)
                    return MioResources.Escalao;
                else if (refUtilizadorGrupo != 0)
                    return MioResources.UtilizadorGrupo;
                else
                    return "";
            }
        }

        /// <summary>
        /// Nome da Restrição
        /// </summary>
        public string Nome
        {
            get
            {
                // Uses the same precedence as Tipo, so the name always matches the reported type.
                if (refClasseUtilizador != 0)
                    return Classe;
                else if (refEscalao != 0)
                    return Escalao;
                else if (refUtilizadorGrupo != 0)
                    return Grupo;
                else
                    return "";
            }
        }
        /// <summary>
        /// Obtém uma cópia do objecto.
        /// </summary>
        /// <returns>MenuRestricoes com os mesmos valores.</returns>
        public MenuRestricoes Clone()
        {
            // Shallow copy; the cached names are copied along with it.
            return (MenuRestricoes)MemberwiseClone();
        }

        /// <summary>
        /// Indica se o objecto recebido é igual ao objecto instânciado.
        /// </summary>
        /// <param name="Menu">Valores do Menu a comparar com o objecto instanciado da classe MenuRestricoes.</param>
        /// <returns>True se forem iguais, False caso contrário.</returns>
        public bool Equals(MenuRestricoes Menu)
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
            // There are no checks, so update is always allowed.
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
        /// Obtém uma nova MenuRestricoesList.
        /// </summary>
        /// <returns>IDBEntityListBase</returns>
        public override IDBEntityListBase GetListInstance()
        {
            return new MenuRestricoesList(Database);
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
        internal static MenuRestricoes GetByID(Sige3Database db,long id)
        {
            MenuRestricoes ret = new MenuRestricoes(db);
            if (ret.Select(id))
                return ret;
            else
                return null;
        }

        /// <summary>
        /// Each name is looked up once in the application-wide database and cached; a missing row
        /// caches an empty string, and later reference changes are not seen.
        /// </summary>
        public string Escalao { get { if (_Escalao == null) { dbEscalao escalao = dbEscalao.GetByID(Sige3AppBase.Database, refEscalao); if (escalao == null) _Escalao = ""; else _Escalao = escalao.Nome; } return _Escalao; } }
        public string Grupo { get { if (_Grupo == null) { UtilizadorGrupo grupo = UtilizadorGrupo.GetByID(Sige3AppBase.Database, refUtilizadorGrupo); if (grupo == null) _Grupo = ""; else _Grupo = grupo.Nome; } return _Grupo; } }
        public string Classe { get { if (_Classe == null) { UtilizadorClasse classe = UtilizadorClasse.GetByID(Sige3AppBase.Database, refClasseUtilizador); if (classe == null) _Classe = ""; else _Classe = classe.Nome; } return _Classe; } }

        #region var privadas
        /// <summary>
        /// The value null means "not yet looked up"; the empty string means the lookup found
        /// nothing.
        /// </summary>
        private string _Escalao = null;
        private string _Grupo = null;
        private string _Classe = null;
        #endregion
    }
}
