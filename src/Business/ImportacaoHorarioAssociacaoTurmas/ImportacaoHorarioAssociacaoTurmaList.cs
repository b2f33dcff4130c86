/*
 * Collection of ImportacaoHorarioAssociacaoTurma rows, with a load-all helper and a bulk delete
 * built on it.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.ImportacaoHorarioAssociacaoTurmas
{
    public class ImportacaoHorarioAssociacaoTurmaList : tblImportacaoHorarioAssociacaoTurmaList<ImportacaoHorarioAssociacaoTurma>
    {
        #region Constructor and Destructor

        public ImportacaoHorarioAssociacaoTurmaList(Sige3Database db) : base(db) { }

        protected override ImportacaoHorarioAssociacaoTurma CreateItem(Sige3Database database)
        {
            return new ImportacaoHorarioAssociacaoTurma(database);
        }
        #endregion

        #region System Tasks

        public static ImportacaoHorarioAssociacaoTurmaList GetAll()
        {
            ImportacaoHorarioAssociacaoTurmaList list = new ImportacaoHorarioAssociacaoTurmaList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }
        #endregion

        #region Others

        /// <summary>
        /// Loads the full table, then deletes it row by row through each item's Delete, so each row
        /// costs one delete call. The boolean each Delete returns is discarded, and on an empty
        /// table nothing happens.
        /// </summary>
        public static void DeleteAll()
        {
            ImportacaoHorarioAssociacaoTurmaList list = GetAll();
            list.ForEach(t => t.Delete());
        }

        #endregion
    }
}
