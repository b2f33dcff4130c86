/*
 * Typed collection of UpdatesDisponiveis records with ID-based lookup helpers. Its static finders
 * fill a list from Sige3AppBase.Database, either with every row through SelectAll or with what
 * SelectNewUpdates loads.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.NotasFaltas
{
    public class UpdatesDisponiveisList : tblUpdatesDisponiveisList<UpdatesDisponiveis>
    {
        #region Construtor

        public UpdatesDisponiveisList(Sige3Database db) : base(db) { }

        #endregion

        /// <summary>
        /// Builds a new List&lt;object&gt; copy on every read.
        /// </summary>
        public List<Object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private List<Object> GetAsGeneric()
        {
            List<Object> temp = new List<object>();
            for (int i = 0; i < this.Count; i++) temp.Add(this[i]);
            return temp;
        }

        public UpdatesDisponiveisList Clone()
        {
            return ((UpdatesDisponiveisList)MemberwiseClone());
        }

        public bool Contains(UpdatesDisponiveis item)
        {
            return (IndexOf(item) != -1);
        }

        /// <summary>
        /// Linear scan that stops at the first item with this ID, or gives -1 when none matches.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int index = -1;

            for (int i = 0; i < Count && index == -1; i++)
                if (this[i].ID == ID) index = i;

            return index;
        }

        /// <summary>
        /// Null gives -1; otherwise the match is by ID, not by reference.
        /// </summary>
        public int IndexOf(UpdatesDisponiveis item)
        {
            if (item == null) return -1;
            else return IndexOfID(item.ID);
        }
        public static UpdatesDisponiveisList SelectAll(Sige3Database db)
        {
            UpdatesDisponiveisList list = new UpdatesDisponiveisList(db);
            list.SelectAll();
            return list;
        }



        /// <summary>
        /// Factory the base list uses for each loaded row, so loaded items are UpdatesDisponiveis
        /// instances with this class's constructor defaults.
        /// </summary>
        protected override UpdatesDisponiveis CreateItem(Sige3Database database)
        {
            return new UpdatesDisponiveis(database);
        }

        public static UpdatesDisponiveisList GetAll()
        {
            return SelectAll(Sige3AppBase.Database);
        }

        /// <summary>
        /// Returns only the first row SelectNewUpdates loads, or FirstOrDefault's default when it
        /// loads none; GetAllUpdatesDisponiveis below returns the whole set.
        /// </summary>
        public static UpdatesDisponiveis GetUpdatesDisponiveis()
        {
            UpdatesDisponiveisList list = new UpdatesDisponiveisList(Sige3AppBase.Database);
            list.SelectNewUpdates();
            return list.FirstOrDefault();
        }

        public static UpdatesDisponiveisList GetAllUpdatesDisponiveis()
        {
            UpdatesDisponiveisList list = new UpdatesDisponiveisList(Sige3AppBase.Database);
            list.SelectNewUpdates();
            return list;
        }
    }
}
