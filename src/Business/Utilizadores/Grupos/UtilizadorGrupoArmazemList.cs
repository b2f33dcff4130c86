/*
 * Typed list of group-warehouse rows. CreateItem lets the base list build UtilizadorGrupoArmazem
 * items as it loads rows. GetAll reads every row through Sige3AppBase.Database, and SelectByGrupo
 * narrows the selection to one group.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Utilizadores.Grupos
{
    public class UtilizadorGrupoArmazemList : tblUtilizadorGrupoArmazemList<UtilizadorGrupoArmazem>
    {

        public UtilizadorGrupoArmazemList(Sige3Database db) : base(db)
        {
        }

        protected override UtilizadorGrupoArmazem CreateItem(Sige3Database database)
        {
            return new UtilizadorGrupoArmazem(database);
        }

        public static UtilizadorGrupoArmazemList GetAll()
        {
            UtilizadorGrupoArmazemList result = new UtilizadorGrupoArmazemList(Sige3AppBase.Database);
            result.SelectAll();
            return result;
        }

        /// <summary>
        /// With a null group the list is left untouched; it is not cleared.
        /// </summary>
        public void SelectByGrupo(UtilizadorGrupo g)
        {
            if (g == null)
                return;
            SelectRowByGrupo(g.ID);
        }

    }
}
