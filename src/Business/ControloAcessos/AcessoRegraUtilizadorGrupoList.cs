/*
 * Loads and searches the rows that link access rules to user groups; each item carries a rule
 * reference (refAcessoRegra), a group reference (refUtilizadorGrupo) and a product type
 * (tipoproduto). The constructors that take a rule or a group use that object's database and fill
 * the list at once through the matching Select method. The static helpers build their lists on the
 * application-wide Sige3AppBase.Database instead. The product-type helpers scan loaded items from
 * the start, while the rule and group lookups scan from the end, so the last loaded match wins.
 */
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums;

namespace QuabeLor.Business.ControloAcessos
{
    public class AcessoRegraUtilizadorGrupoList : tblAcessoRegraUtilizadorGrupoList<AcessoRegraUtilizadorGrupo>
    {
        public AcessoRegraUtilizadorGrupoList(Sige3Database db): base(db) { }

        /// <summary>
        /// regra must not be null, because regra.Database is read in the chained constructor before
        /// SelectByAcessoRegra can check for null; the group constructor below has the same
        /// precondition.
        /// </summary>
        public AcessoRegraUtilizadorGrupoList(AcessoRegra regra): this(regra.Database) 
        {
            SelectByAcessoRegra(regra);
        }

        public AcessoRegraUtilizadorGrupoList(UtilizadorGrupo grupo)
            : this(grupo.Database)
        {
            SelectByUtilizadorGrupo(grupo);
        }
        protected override AcessoRegraUtilizadorGrupo CreateItem(Sige3Database database)
        {
            return new AcessoRegraUtilizadorGrupo(database);
        }
        /// <summary>
        /// MemberwiseClone makes a shallow copy, so reference-type fields of the list are shared
        /// with the original rather than duplicated.
        /// </summary>
        public AcessoRegraUtilizadorGrupoList Clone()
        {
            return (AcessoRegraUtilizadorGrupoList)MemberwiseClone();
        }
        public void SelectByAcessoRegra(AcessoRegra regra)
        {
            // Clear runs before the null check, so a null rule leaves the list empty rather than
            // still holding the previous selection.
            Clear();
            if (regra == null) return;
            SelectRowByAcessoRegra(regra.AcessoRegraID);
        }
        
        public void SelectByUtilizadorGrupo(UtilizadorGrupo grupo)
        {
            Clear();
            if (grupo == null) return;
            SelectRowByUtilizadorGrupo(grupo.UtilizadorGrupoID);
        }
        internal void SelectByRegraUtilizador(AcessoRegra ar, Utilizador ut)
        {
            if (ar == null || ut == null) return;
            SelectRowByRegraUtilizador(ar.ID, ut.ID);
        }
        /// <summary>
        /// Returns the index of the first item whose product type is Pre or Normal, skipping Post
        /// and any other value, or -1 when none match. Example: types [Post, Normal, Pre] give 1.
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

        /// <summary>
        /// Returns the first Post item in list order, or null when there is none.
        /// </summary>
        internal AcessoRegraUtilizadorGrupo GetPosPago()
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].tipoproduto == ParqueProdutoTipos.Post)
                    return this[i];
            }
            return null;
        }

        public static AcessoRegraUtilizadorGrupoList GetByGrupo(UtilizadorGrupo g)
        {
            return new AcessoRegraUtilizadorGrupoList(g);
        }

        internal static AcessoRegraUtilizadorGrupo GetByGrupoRegra(UtilizadorGrupo ug, AcessoRegra r)
        {
            if (r == null || ug == null) 
                return null;
            AcessoRegraUtilizadorGrupoList all = new AcessoRegraUtilizadorGrupoList(ug);
            // Walks backwards, so when several rows of the group point at the same rule, the last
            // one loaded is returned.
            for (int i = all.Count - 1; i >= 0; i--)
            {
                if (all[i].refAcessoRegra == r.ID)
                    return all[i];
            }
            return null;
        }

        internal static AcessoRegraUtilizadorGrupo GetByGrupoRegra(Utilizador  u, AcessoRegra r)
        {
            if (r == null || u == null) return null;
            // The user's groups come from Sige3AppBase.Database, not from the rule's database.
            // Each rule row is matched by looking up its refUtilizadorGrupo with IndexOfID, and -1
            // means the row's group is not one of the user's.
            UtilizadorGrupoList grupos = new UtilizadorGrupoList(Sige3AppBase.Database);
            grupos.SelecRowByUtilizador(u.UtilizadorID);
            AcessoRegraUtilizadorGrupoList all = new AcessoRegraUtilizadorGrupoList(r);
            for (int i = all.Count-1; i >= 0; i--)
            {
                if (grupos.IndexOfID(all[i].refUtilizadorGrupo) != -1)
                    return all[i];
            }
            return null;
        }

        /// <summary>
        /// A null user gives an empty list on Sige3AppBase.Database instead of null.
        /// </summary>
        public static AcessoRegraUtilizadorGrupoList SelectRowByUtilizador(Utilizador utilizador)
        {
            AcessoRegraUtilizadorGrupoList all = new AcessoRegraUtilizadorGrupoList(Sige3AppBase.Database);
            if (utilizador != null)
                all.SelectRowByUtilizador(utilizador.ID);
            return all;
        }
    }
}
