/*
 * Holds export records loaded through the generated tblRefeicaoMarcacaoExportList base, creating
 * each item as a RefeicaoMarcacaoExport and locating items by ID rather than by reference.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Produtos.Refeicoes
{
	public class RefeicaoMarcacaoExportList : tblRefeicaoMarcacaoExportList<RefeicaoMarcacaoExport>
	{

		public RefeicaoMarcacaoExportList(Sige3Database db) : base(db)
		{
		}

		protected override RefeicaoMarcacaoExport CreateItem(Sige3Database database)
		{
			return new RefeicaoMarcacaoExport(database);
		}
        /// <summary>
        /// Builds a fresh List&lt;object&gt; on every read, holding the same items in the same
        /// order.
        /// </summary>
        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        private List<object> GetAsGeneric()
        {
            List<object> lst = new List<object>();
            for (int i = 0; i < this.Count; i++)
            {
                lst.Add(this[i]);
            }
            return lst;
        }


        public RefeicaoMarcacaoExportList Clone()
        {
            return (RefeicaoMarcacaoExportList)this.MemberwiseClone();
        }



        public bool Contains(RefeicaoMarcacaoExport item)
        {
            return this.IndexOf(item) != -1;
        }

        /// <summary>
        /// Returns the first index whose ID matches, stopping once found, or -1; IndexOf and
        /// Contains rely on it, so a null item or unknown ID gives -1 and false.
        /// </summary>
        public int IndexOfID(long ID)
		{
			int ix = -1;
			for(int i=0; i<Count && ix==-1; i++)
    			if(this[i].ID == ID) ix = i;
			return ix;
		}
		public int IndexOf(RefeicaoMarcacaoExport item)
		{
			if (item == null) return -1;
			return IndexOfID(item.ID);
		}
	    /// <summary>
	    /// Loads every row through the base SelectAll into a new list bound to db.
	    /// </summary>
	    public static RefeicaoMarcacaoExportList SelectAll(Sige3Database db)
		{
		    RefeicaoMarcacaoExportList list = new RefeicaoMarcacaoExportList(db);
		    list.SelectAll();
		    return list;
		}
	}
}
