using QuabeLor.Sige3.Business;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;


namespace QuabeLor.Business.LastImports
{
    /// <summary>
    /// Lista de LastImports
    /// </summary>
    public class LastImportList : tblLastImportList<LastImport>
    {
        #region Construtores

        /// <summary>
        /// Inicializa a instância de LastImportList
        /// </summary>
        /// <param name="db"></param>
        public LastImportList(Sige3Database db)
            : base(db)
        { }
        #endregion

        /// <summary>
        /// Implementa CreateItem
        /// </summary>
        protected override LastImport CreateItem(Sige3Database database)
        {
            // Items use the database passed in, not the global one, so they stay on the same
            // connection as the list.
            return new LastImport(database);
        }

        #region Métodos Estáticos

        /// <summary>
        /// Retorna uma lista com todos os Imports
        /// </summary>
        /// <returns></returns>
        public static LastImportList GetAll()
        {
            LastImportList w = new LastImportList(Sige3AppBase.Database);
            w.SelectAll();
            return w;
        }

        #endregion
    }
}
