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

namespace QuabeLor.Business.Menus
{
    /// <summary>
    /// Entidade que representa a tabela Registo de Marcacao de menus.
    /// </summary>
    public class MenuAgendaMarcacao : tblMenuAgendaMarcacao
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
        public MenuAgendaMarcacao(Sige3Database db)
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
        /// <returns>MenuAgendaMarcacao com os mesmos valores.</returns>
        public MenuAgendaMarcacao Clone()
        {
            // Shallow copy: fields holding objects are shared with the original.
            return (MenuAgendaMarcacao)MemberwiseClone();
        }

        /// <summary>
        /// Indica se o objecto recebido é igual ao objecto instânciado.
        /// </summary>
        /// <param name="Menu">Valores do Menu a comparar com o objecto instanciado da classe MenuAgendaMarcacao.</param>
        /// <returns>True se forem iguais, False caso contrário.</returns>
        public bool Equals(MenuAgendaMarcacao Menu)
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
        /// Obtém uma nova MenuAgendaMarcacaoList.
        /// </summary>
        /// <returns>IDBEntityListBase</returns>
        public override IDBEntityListBase GetListInstance()
        {
            return new MenuAgendaMarcacaoList(Database);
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
        internal static MenuAgendaMarcacao GetByID(Sige3Database db,long id)
        {
            MenuAgendaMarcacao ret = new MenuAgendaMarcacao(db);
            if (ret.Select(id))
                return ret;
            else
                return null;
        }
    }
}
