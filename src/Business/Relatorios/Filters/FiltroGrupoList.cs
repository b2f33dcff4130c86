/*
 * Typed list of FiltroGrupo entities with ID-based lookup and a static helper that loads every
 * row.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Relatorios.Filters
{
    public class FiltroGrupoList : QuabeLor.Data.Sige3.rptFiltroGrupoList<FiltroGrupo>
    {
        public FiltroGrupoList()
            : this(Sige3AppBase.Database)
        {
        }

        public FiltroGrupoList(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// Override that makes items FiltroGrupo instances bound to the database passed in.
        /// </summary>
        protected override FiltroGrupo CreateItem(Sige3Database database)
        {
            return new FiltroGrupo(database);
        }

        public FiltroGrupoList Clone()
        {
            return (FiltroGrupoList)MemberwiseClone();
        }

        /// <summary>
        /// Membership is by ID, not by reference; null is never contained.
        /// </summary>
        public bool Contains(FiltroGrupo item)
        {
            return (IndexOf(item) != -1);
        }

        public void SelectAll()
        {
            base.SelectAll();
        }

        public int IndexOf(FiltroGrupo item)
        {
            if (item == null)
                return -1;
            return IndexOfID(item.ID);
        }

        /// <summary>
        /// Compares each group's own ID. The loop stops at the first hit, so for IDs [4, 9, 9] and
        /// valorID 9 it returns 1.
        /// </summary>
        public int IndexOfFiltroID(long valorID)
        {
            int indice = -1;
            for (int x = 0; x < Count && indice == -1; x++)
                if (this[x].ID == valorID)
                    indice = x;
            return indice;
        }

        /// <summary>
        /// Creates a list on rb and loads every row into it.
        /// </summary>
        public static FiltroGrupoList SelectAll(Sige3Database rb)
        {
            FiltroGrupoList relatorios = new FiltroGrupoList(rb);
            relatorios.SelectAll();
            return relatorios;
        }
    }
}
