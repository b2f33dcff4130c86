/*
 * List of user class restrictions built on the generated base list, with lookup by ID and a static
 * loader that fills a new list with every row. Contains and IndexOf compare items by ID, not by
 * reference, through a linear scan of the loaded items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.TempoIO;

namespace QuabeLor.Business.Utilizadores
{
    public class UtilizadorClasseRestricaoList : tblUtilizadorClasseRestricaoList<UtilizadorClasseRestricao>
    {
        #region "Construtores"

            public UtilizadorClasseRestricaoList(Sige3Database db)
            : base(db)
            {
            }

        #endregion "Construtores"

        #region "Propriedades"

        /// <summary>
        /// Builds a new List&lt;object&gt; on every access, holding the same item references in
        /// list order.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        private List<object> GetAsGeneric()
        {
                List<object> retVal = new List<object>();

                for (int i = 0; i < this.Count; i++)
                    retVal.Add(this[i]);

                return retVal;
            }

        #endregion "Propriedades"

        #region "Métodos Protected"

        /// <summary>
        /// Factory the base list calls to build one restriction for each loaded row, bound to the
        /// given database.
        /// </summary>
        protected override UtilizadorClasseRestricao CreateItem(Sige3Database database)
            {
                return new UtilizadorClasseRestricao(database);
            }

        #endregion "Métodos Protected"

        #region "Métodos Públicos"
            /// <summary>
            /// Shallow copy through MemberwiseClone.
            /// </summary>
            public UtilizadorClasseRestricaoList Clone()
            {
                return (UtilizadorClasseRestricaoList)this.MemberwiseClone();
            }

            public Boolean Contains(UtilizadorClasseRestricao item)
            {
                return (IndexOf(item) != -1);
            }

            /// <summary>
            /// Stops at the first item with the given ID; for example, with IDs [4, 9, 9],
            /// IndexOfID(9) returns 1, and an ID that is not present returns -1.
            /// </summary>
            public int IndexOfID(long ID)
            {
                int index = -1;

                for (int i = 0; (i < this.Count) && (index==-1); i++)
                    if (this[i].ID == ID) index = i;

                return index;
            }

            /// <summary>
            /// A null item gives -1 instead of being looked up.
            /// </summary>
            public int IndexOf(UtilizadorClasseRestricao item)
            {
                if (item == null) return -1;
                return IndexOfID(item.ID);
            }

            public static UtilizadorClasseRestricaoList SelectAll(Sige3Database db)
            {
                UtilizadorClasseRestricaoList retVal = new UtilizadorClasseRestricaoList(db);
                retVal.SelectAll();
                return retVal;
            }

            /// <summary>
            /// Hides the base method with a plain forwarding call, so calling it through this type
            /// or through the base does the same thing.
            /// </summary>
            public new void SelectAll()
            {
                base.SelectAll();
            }

        #endregion "Métodos Públicos"
    }
}
