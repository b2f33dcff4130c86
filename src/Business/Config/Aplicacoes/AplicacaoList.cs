/*
 * Typed collection of application records, filled from the database by selection methods on its
 * base class and searched in memory by ID or by type. Searches scan the loaded items in order and
 * return the first match, so results depend on which select ran last.
 */
using System.Collections.Generic;
using QuabeLor.Types.Enums2;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Config.Aplicacoes
{
    public class AplicacaoList : corAplicacaoList<Aplicacao>
    {
        public AplicacaoList(Sige3Database db)
            : base(db)
        {
        }

        #region propriedades

        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }

        /// <summary>
        /// Copies the items into a new list on every read of AsGeneric, so changing the copy does
        /// not change this collection.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> res = new List<object>();
            for (int t = 0; t < Count; t++)
                res.Add(this[t]);
            return res;
        }

        #endregion propriedades

        #region metodos

        public AplicacaoList Clone()
        {
            return (AplicacaoList)this.MemberwiseClone();
        }

        public bool Contains(Aplicacao aplicacao)
        {
            // Matches by AplicacaoID, not by reference, so a different instance of the same record
            // counts as contained.
            return !(IndexOf(aplicacao) == -1);
        }

        public bool ContainsTipo(AplicacaoTipos tipo)
        {
            return IndexOfTipo(tipo) > -1;
        }

        public void SelectByTipo(AplicacaoTipos tipo)
        {
            // Types at or below zero, including Empty, select nothing, and unlike SelectByPosto
            // this method does not clear the list first.
            if (tipo <= 0)
                return;
            SelectRowByTipo((int)tipo);
        }

        public void SelectByPosto(Posto posto)
        {
            // Clears first, so a null workstation leaves the list empty instead of holding earlier
            // results.
            Clear();
            if (posto == null) return;
            SelectRowByPosto(posto.PostoID);
        }

        public int IndexOf(Aplicacao aplicacao)
        {
            if (aplicacao == null) return -1;
            return IndexOfID(aplicacao.AplicacaoID);
        }

        public int IndexOfID(long ID)
        {
            int res = -1;
            // The res == -1 condition stops the loop at the first match, so searching IDs 5, 7, 7
            // for 7 returns index 1.
            for (int t = 0; t < Count && res == -1; t++)
                if (this[t].AplicacaoID == ID)
                    res = t;
            return res;
        }

        public int IndexOfTipo(AplicacaoTipos tipo)
        {
            for (int t = 0; t < Count; t++)
                if (this[t].Tipo == tipo)
                    return t;
            return -1;
        }

        public static Aplicacao GetByTipo(Sige3Database db, AplicacaoTipos tipo)
        {
            // Empty is rejected before any list is built or queried.
            if (tipo == AplicacaoTipos.Empty )
                return null;
            AplicacaoList list = new AplicacaoList(db);
            list.SelectByTipo(tipo);
            if (list.Count == 0)
                return null;
            return list[0];
        }

        public static AplicacaoList SelectAll(Sige3Database db)
        {
            AplicacaoList list = new AplicacaoList(db);
            list.SelectAll();
            return list;
        }
        /// <summary>
        /// Factory that the base list uses to make each item it loads.
        /// </summary>
        protected override Aplicacao CreateItem(Sige3Database database)
        {
            return new Aplicacao(database);
        }
        #endregion metodos
    }
}
