/*
 * Collection of PublishedUpdates with lookup by ID, a shallow clone, an object-typed copy and a
 * loader for the last published record.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Updates
{
    public class PublishedUpdatesList : corPublishedUpdatesList<PublishedUpdates>
    {

        #region Constructor and Destructor

        public PublishedUpdatesList(Sige3Database db) : base(db) { }

        protected override PublishedUpdates CreateItem(Sige3Database database)
        {
            return new PublishedUpdates(database);
        }
        #endregion

        /// <summary>
        /// Builds a new List&lt;object&gt; on every read, so adding to or removing from it does not
        /// affect this list.
        /// </summary>
        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }


        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < this.Count; i++)
                list.Add(this[i]);

            return list;
        }

        #region Clone

        /// <summary>
        /// Shallow copy made with MemberwiseClone; the items are not copied.
        /// </summary>
        public PublishedUpdatesList Clone()
        {
            return (PublishedUpdatesList)this.MemberwiseClone();
        }
        #endregion

        /// <summary>
        /// Membership is by PublishedUpdatesID, not by reference, so a separate object with the
        /// same ID counts as contained; null is never contained.
        /// </summary>
        public bool Contains(PublishedUpdates item)
        {
            return this.IndexOf(item) != -1;
        }


        #region Means to search
        public void SelectLast()
        {
            base.SelectRowLast();
        }
        #endregion

        #region Index Of
        /// <summary>
        /// Linear scan that stops at the first match; returns -1 when nothing matches.
        /// </summary>
        public int IndexOfID(Int64 ID)
        {
            int result = -1;
            for (int i = 0; i < this.Count && result == -1; i++)
                if (this[i].PublishedUpdatesID == ID)
                    result = i;

            return result;
        }

        public int IndexOf(PublishedUpdates item)
        {
            if (item == null)
                return -1;

            return IndexOfID(item.PublishedUpdatesID);
        }
        #endregion
    }
}
