/*
 * A typed list of RefeicaoMarcacaoInfo rows with lookup by ID. CreateItem lets the base list build
 * the items. Contains and IndexOf delegate to IndexOfID, which compares ID rather than object
 * identity.
 */
using System;
using QuabeLor.Data.Sige3;
using System.Collections.Generic;

namespace QuabeLor.Business.Produtos.Refeicoes
{
    public class RefeicaoMarcacaoInfoList : tblRefeicaoMarcacaoInfoList<RefeicaoMarcacaoInfo>
    {
        public RefeicaoMarcacaoInfoList(Sige3Database db) : base(db) { }

        protected override RefeicaoMarcacaoInfo CreateItem(Sige3Database database)
        {
            return new RefeicaoMarcacaoInfo(database);
        }

        /// <summary>
        /// Copies the items into a new List&lt;object&gt; on every read.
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
            List<object> liz = new List<object>();
            for (int i = 0; i < this.Count; i++)
                liz.Add(this[i]);
            return liz;
        }

        /// <summary>
        /// Makes a shallow copy, so reference-type fields are shared with the original.
        /// </summary>
        public RefeicaoMarcacaoInfoList Clone()
        {
            return (RefeicaoMarcacaoInfoList)this.MemberwiseClone();
        }
        public bool Contains(RefeicaoMarcacaoInfo item)
        {
            return !(this.IndexOf(item) == -1);
        }

        /// <summary>
        /// Stops at the first matching ID and returns -1 when none matches.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int ret = -1;
            for (int i = 0; i < this.Count && ret == -1; i++)
                if (this[i].ID == ID)
                    ret = i;

            return ret;
        }
        public int IndexOf(RefeicaoMarcacaoInfo item)
        {
            if (item == null)
                return -1;
            return this.IndexOfID(item.ID);
        }
        /// <summary>
        /// Creates a list on the given database and fills it through the base SelectAll.
        /// </summary>
        public static RefeicaoMarcacaoInfoList SelectAll(Sige3Database db)
        {
            RefeicaoMarcacaoInfoList list = new RefeicaoMarcacaoInfoList(db);
            list.SelectAll();
            return list;
        }
    }
}
