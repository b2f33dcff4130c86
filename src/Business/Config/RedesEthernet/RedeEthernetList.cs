/*
 * Lists Ethernet terminal rows and narrows them in memory after a database query.
 * SelectRowByPostoModo loads a posto's rows and then drops those in other modes. CreateItem
 * supplies RedeEthernet as the row type.
 */
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Hardware;

namespace QuabeLor.Business.Config.RedesEthernet
{
    public class RedeEthernetList : corRedeEthernetList<RedeEthernet>
    {
        #region Construct
        public RedeEthernetList(Sige3Database db)
            : base(db)
        {

        }
        #endregion
        public RedesEthernet.RedeEthernetList Clone()
        {
            return (RedesEthernet.RedeEthernetList)this.MemberwiseClone();
        }

        protected override RedeEthernet CreateItem(Sige3Database database)
        {
            return new RedeEthernet(database);
        }
        public void SelectRowByPostoModo(long postoid, int modo)
        {
            this.SelectRowByPosto(postoid);
            this.FilterByModo(modo);
        }

        public void FilterByModo(int modo)
        {
            // Walks backwards so RemoveAt does not shift rows that are still to be checked.
            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].ModoAsInt != modo)
                    this.RemoveAt(i);
            }
        }
        public void FilterByModos(int modo1, int modo2)
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                // Keeps rows whose mode matches either value. For example, modes 1 and 2 keep rows
                // in mode 1 or 2 and drop mode 3.
                if (this[i].ModoAsInt != modo1 && this[i].ModoAsInt != modo2)
                    this.RemoveAt(i);
            }
        }

        internal void SelectByLocal(AcessoLocal acessoLocal)
        {
            // A null location leaves the list as it was instead of querying.
            if (acessoLocal == null) return;
            this.SelectRowByLocal(acessoLocal.ID);
        }
    }
}
