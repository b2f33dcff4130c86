/*
 * Holds the rows that attach access rules directly to single users, with the same loading and
 * search helpers as the group-based list plus lookup by row ID and bulk deletion. The constructors
 * that take a rule or a user fill the list from that object's database at once, while the static
 * helpers use Sige3AppBase.Database. Lookups by rule scan from the end, so the last loaded match
 * is returned, whereas IndexOfID returns the first match from the start.
 */
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums;

namespace QuabeLor.Business.ControloAcessos
{
    public class AcessoRegraUtilizadorList : tblAcessoRegraUtilizadorList<AcessoRegraUtilizador>
    {

        public AcessoRegraUtilizadorList(Sige3Database db) : base(db) { }

        /// <summary>
        /// regra must not be null, and neither may ut in the next constructor, since its Database
        /// is read in the base call before any null check.
        /// </summary>
        public AcessoRegraUtilizadorList(AcessoRegra regra)
            : base(regra.Database)
        {
            SelectByAcessoRegra(regra);
        }

        public AcessoRegraUtilizadorList(Utilizador ut)
            : base(ut.Database)
        {
            SelectByUtilizador(ut);
        }

        public AcessoRegraUtilizadorList Clone()
        {
            return (AcessoRegraUtilizadorList)MemberwiseClone();
        }

        protected override AcessoRegraUtilizador CreateItem(Sige3Database database)
        {
            return new AcessoRegraUtilizador(database);
        }

        public void SelectByUtilizador(Utilizador ut)
        {
            Clear();
            if (ut == null) return;
            SelectRowByUtilizador(ut.UtilizadorID);
        }

        public void SelectByAcessoRegra(AcessoRegra regra)
        {
            Clear();
            if (regra == null) return;
            SelectRowByAcessoRegra(regra.AcessoRegraID);
        }


        /// <summary>
        /// The loop condition index == -1 stops at the first item with the given
        /// AcessoRegraUtilizadorID; the method returns -1 when no item has it.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int index = -1;
            for (int i = 0; i < Count && index == -1; i++)
                if (this[i].AcessoRegraUtilizadorID == ID) index = i;
            return index;
        }

        /// <summary>
        /// Matches by ID, not by reference, so a different object carrying the same
        /// AcessoRegraUtilizadorID is found; a null item gives -1.
        /// </summary>
        public int IndexOf(AcessoRegraUtilizador item)
        {
            if (item == null) return -1;
            return this.IndexOfID(item.AcessoRegraUtilizadorID);
        }

        internal void SelectByRegraUtilizador(AcessoRegra ar, Utilizador ut)
        {
            if (ar == null || ut == null) return;
            SelectRowByRegraUtilizador(ar.ID, ut.ID);
        }

        /// <summary>
        /// Returns the first index whose product type is Pre or Normal, skipping Post and other
        /// values, or -1 if none. Example: [Post, Pre] gives 1.
        /// </summary>
        internal int IndexOfNomalPre()
        {
            int i = 0;
            while (i < Count)
            {
                switch (this[i].tipoproduto)
                {
                    case ParqueProdutoTipos.Pre:
                        return i;
                    case ParqueProdutoTipos.Post:
                        break;
                    case ParqueProdutoTipos.Normal:
                        return i;
                    default:
                        break;
                }
                i++;
            }
            return -1;
        }

        internal AcessoRegraUtilizador GetPosPago()
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].tipoproduto == ParqueProdutoTipos.Post)
                    return this[i];
            }
            return null;
        }

        /// <summary>
        /// SelectByUtilizador clears first and returns on null, so a null user yields an empty
        /// list.
        /// </summary>
        public static AcessoRegraUtilizadorList GetByUser(Utilizador p)
        {
            AcessoRegraUtilizadorList all = new AcessoRegraUtilizadorList(Sige3AppBase.Database);
            all.SelectByUtilizador(p);
            return all;
        }

        internal static AcessoRegraUtilizador GetByUserRegra(Utilizador ut, AcessoRegra r)
        {
            if (r == null || ut == null) return null;
            AcessoRegraUtilizadorList all = new AcessoRegraUtilizadorList(Sige3AppBase.Database);
            all.SelectByUtilizador(ut);
            for (int i = all.Count - 1; i >= 0; i--)
            {
                if (all[i].refAcessoRegra == r.ID)
                    return all[i];
            }
            return null;
        }
        /// <summary>
        /// Calls Delete on each item in list order; the list itself is not cleared here.
        /// </summary>
        public void DeleteAll()
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].Delete();
            }
        }
    }
}
