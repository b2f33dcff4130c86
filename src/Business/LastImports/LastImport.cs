using System;

using QuabeLor.Sige3.Business;

using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.LastImports
{
    /// <summary>
    /// A single-row record of the last import. Validation never fails, because the only error code
    /// is none.
    /// </summary>
    public class LastImport : tblLastImport
    {
        #region Enum
        
        public enum Errors
        {
            none = 0,
        }

        #endregion

        #region Campos

        // Campo interno que armazena o último erro
        Errors Error;

        #endregion

        #region Construtores

        /// <summary>
        /// Inicializa uma nova instância da classe LastImport
        /// </summary>
        /// <param name="db">Uma instância de QuabeLor.Data.Sige3.Sige3Database, contendo os dados da conexão à Base de Dados do SIGE3.</param>
        public LastImport(Sige3Database db)
            : base(db)
        {

        }

        #endregion

        #region Métodos

        /// <summary>
        /// Retorna a ficha de uma LastImport a partir do seu id
        /// </summary>
        /// <param name="id">O id da LastImport para obter os dados</param>
        /// <returns>Uma instância de LastImport</returns>
        public static LastImport GetByID(long id)
        {
            LastImport import = new LastImport(Sige3AppBase.Database);
            // Returns null when no row exists with this id, so callers must check for it.
            if (import.Select(id))
                return import;
            else
                return null;
        }

        /// <summary>
        /// Devolve a mensagem de último erro em forma de string
        /// </summary>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }

        }
        

        /// <summary>
        /// Indica se a última operação foi bem sucedida.
        /// </summary>
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// Indica se a LastImport pode ser actualizada, com base nas validações comuns.
        /// </summary>
        public override bool CanUpdate()
        {
            // reset do erro
            Error = Errors.none;

            return NoError;
        }

        /// <summary>
        /// Indica se a LastImport pode ser apagada
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new LastImportList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        #endregion

        #region Métodos Estáticos

        /// <summary>
        /// Acts as a singleton accessor. It returns the first row, or inserts a blank row when the
        /// table is empty. With several rows, which one comes back depends on SelectAll's order.
        /// </summary>
        public static LastImport Get()
        {
            LastImportList li = new LastImportList(Sige3AppBase.Database);
            li.SelectAll();
            if (li.Count == 0)
            {
                LastImport li2 = new LastImport(Sige3AppBase.Database);
                li2.Insert();
                return li2;
            }
            else
                return li[0];
        }
        #endregion
    }
}
