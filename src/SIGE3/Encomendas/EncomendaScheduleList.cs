/*
 * Typed list of order schedules on top of the generated tblEncomendaScheduleList. CreateItem makes
 * the base fill it with EncomendaSchedule objects. The list adds a List<object> view, a shallow
 * clone, and lookups that match items by ID only. SelectAll is a static shortcut that creates a
 * list on a given database and loads every row.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Sige3.Encomendas
{
    public class EncomendaScheduleList : QuabeLor.Data.Sige3.tblEncomendaScheduleList<EncomendaSchedule>
    {
        public EncomendaScheduleList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        public EncomendaScheduleList()
            : this(Sige3AppBase.Database)
        {
        }

        protected override EncomendaSchedule CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            // Called by the base list for each loaded row, so every item is bound to the list's
            // database.
            return new EncomendaSchedule(database);
        }

        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        private List<object> GetAsGeneric()
        {
            List<object> l = new List<object>();
            for (int i = 0; i < Count; i++) l.Add(this[i]);
            return l;
        }

        /// <summary>
        /// MemberwiseClone gives a shallow copy, so the clone shares its internal storage with the
        /// original.
        /// </summary>
        public EncomendaScheduleList Clone()
        {
            return (EncomendaScheduleList)MemberwiseClone();
        }

        public Boolean Contains(EncomendaSchedule item)
        {
            return IndexOf(item) != -1;
        }

        public int IndexOfID(long ID)
        {
            int r = -1;
            // Returns the first position whose ID matches, or -1.
            for (int i = 0; i < this.Count && r == -1; i++) if (this[i].ID == ID) r = i;
            return r;
        }
        public int IndexOf(EncomendaSchedule item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static EncomendaScheduleList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
        {
            EncomendaScheduleList l = new EncomendaScheduleList(db);
            l.SelectAll();
            return l;
        }

    }
}
