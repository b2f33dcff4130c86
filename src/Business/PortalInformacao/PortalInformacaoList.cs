/*
 * Loads collections of portal information entries, with lookups by ID and two ways of selecting by
 * location key. The object overload of SelectByChaveLocalizacao returns every row for the key. The
 * ID overload also drops entries whose presentation window does not contain the current moment,
 * unless they are marked SemValidade. Both overloads clear the list first, so a null key or an ID
 * of 0 leaves it empty.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.PortalInformacao
{
    public class PortalInformacaoList : tblPortalInformacaoList<PortalInformacao>
    {
        #region Constructors
        public PortalInformacaoList(Sige3Database db)
            : base(db)
        {
        }
        #endregion

        #region Base Overrides

        protected override PortalInformacao CreateItem(Sige3Database database)
        {
            return new PortalInformacao(database);
        }
        #endregion

        #region Collection Properties
        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        /// <summary>
        /// Builds a new list on each call, so adding to or removing from the result does not change
        /// this collection.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();

            for (int i = 0; i < this.Count; i++)
                list.Add(this[i]);

            return list;
        }
        #endregion

        #region Clone

        /// <summary>
        /// Clones this PortalInformacaoList object
        /// </summary>
        /// <returns></returns>
        public PortalInformacaoList Clone()
        {
            return (PortalInformacaoList)this.MemberwiseClone();
        }
        #endregion

        #region Collection Methods

        /// <summary>
        /// Indicates if the collection of PortalInformacaoList  contains the
        /// specified critério.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(PortalInformacao item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Gets the index of the specified element in this list
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(PortalInformacao item)
        {
            if (item == null)
                return -1;
            else
                return IndexOfID(item.ID);
        }

        /// <summary>
        /// Gets the index of the specified element in this list
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public int IndexOfID(long ID)
        {
            int index = -1;
            // Linear scan that stops at the first match, so with duplicate IDs the lowest index
            // wins; -1 means no item has that ID.
            for (int i = 0; i < Count && index == -1; i++)
                if (this[i].ID == ID)
                    index = i;
            return index;
        }
        #endregion

        #region Selects

        public void SelectByChaveLocalizacao(PortalChaveLocalizacao cl)
        {
            Clear();
            if(cl==null)
                return;
            SelectByrefPortalChaveLocalizacao(cl.ID);
        }
        public void SelectByChaveLocalizacao(long ChaveLocalizacaoID)
        {
            Clear();
            if (ChaveLocalizacaoID == 0)
                return;
            this.SelectRowByrefPortalChaveLocalizacao(ChaveLocalizacaoID);

            // An entry is removed when its end is before now or its start is after now, and
            // SemValidade is false. Example: an entry starting yesterday and ending tomorrow
            // stays; one that ended yesterday is removed unless SemValidade is set. Both bounds
            // are inclusive, so an entry ending exactly now stays.
            this.RemoveAll(new Predicate<PortalInformacao>(pi => (!(pi.FimApresentacao >= Sige3AppBase.Now) || !(pi.InicioApresentacao <= Sige3AppBase.Now)) && !pi.SemValidade));
        }

        public static PortalInformacaoList SelectAll(Sige3Database db)
        {
            PortalInformacaoList list = new PortalInformacaoList(db);
            list.SelectAll();
            return list;
        }
        #endregion
    }
}
