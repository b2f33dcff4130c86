/*
 * Thin subclasses of the rptvendaprodutoescalao row and list. The list loads rows for a date range
 * through the base Select. It offers three linear lookups: by refEscalao, by ProdutoID, and by
 * both together. Each returns the first matching index, or -1 when nothing matches.
 */
namespace QuabeLor.Business.Relatorios
{
    using System;
    using System.Data;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Types;


    public class repvendaprodutoescalao : rptvendaprodutoescalao
    {
        public repvendaprodutoescalao(Sige3Database db)
            : base(db)
        { }
    }

    public class repvendaprodutoescalaoList : rptvendaprodutoescalaoList<repvendaprodutoescalao>
    {
        public repvendaprodutoescalaoList(Sige3Database db)
            : base(db)
        { }

        protected override repvendaprodutoescalao CreateItem(Sige3Database database)
        { return new repvendaprodutoescalao(database); }

        new public void Select(DateTime di, DateTime df)
        { base.Select(di, df); }

        /// <summary>
        /// Matches on refEscalao alone, so with several products per refEscalao only the first
        /// row's index is returned.
        /// </summary>
        public int IndexOfEscalaoID(long eid)
        {
            for (var i = 0; i < Count; i++)
            {
                if (this[i].refEscalao == eid)
                    return i;
            }
            return -1;
        }

        public int IndexOfProdutoID(long pid)
        {
            for (var i = 0; i < Count; i++)
            {
                if (this[i].ProdutoID == pid)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Needs both ids to match on the same row. For example, pid 3 with eid 2 skips a row
        /// holding (3, 1) and a row holding (4, 2).
        /// </summary>
        public int IndexOfProdutoEscalaoID(long pid, long eid)
        {
            for (var i = 0; i < Count; i++)
            {
                if (this[i].ProdutoID == pid && this[i].refEscalao == eid)
                    return i;
            }
            return -1;
        }

    }
}
