/*
 * Loads reader records from the database and narrows them in memory. Station queries can be
 * filtered by mode through FilterByModo, and GetByIP scans every reader for an exact IP match.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;
using QuabeLor.Types.Enums;
using QuabeLor.Business.ControloAcessos;

namespace QuabeLor.Business.MxReaders
{
    public class MxReaderList : tblMxReaderList<MxReader>
    {
        public MxReaderList(Sige3Database db)
            : base(db)
        {
        }

        public MxReaderList Clone()
        {
            MxReaderList clone = (MxReaderList)this.MemberwiseClone();
            // Changing the capacity gives the copy its own item storage.
            clone.Capacity = clone.Capacity + 1;
            return clone;
        }

        protected override MxReader CreateItem(Sige3Database database)
        {
            return new MxReader(database);
        }

        public void SelectRowByPostoModo(long postoid, int modo)
        {
            SelectRowByPosto(postoid);
            FilterByModo(modo);

        }

        /// <summary>
        /// Compares raw mode integers and removes backwards so RemoveAt never skips an item.
        /// </summary>
        public void FilterByModo(int modo)
        {
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].ModoAsInt != modo)
                    this.RemoveAt(i);
            }
        }


        internal void SelectByLocal(AcessoLocal acessoLocal)
        {
            // A null local leaves the list as it was, without querying.
            if (acessoLocal == null)
                return;

            SelectRowByLocal(acessoLocal.ID);


        }

        #region Static Procedures

        public static MxReaderList GetAll(Sige3Database db)
        {
            MxReaderList item = new MxReaderList(db);
            item.SelectAll();

            return item;
        }

        /// <summary>
        /// Reads the whole table on each call and returns the first reader whose IP matches
        /// exactly.
        /// </summary>
        public static MxReader GetByIP(string ip) {
            MxReaderList l = new MxReaderList(Sige3AppBase.Database);
            l.SelectAll();
            MxReader result = l.Find(p  => p.IP == ip );
            
            return result;
        }


        #endregion
    }
}
