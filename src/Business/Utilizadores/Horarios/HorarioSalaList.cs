/*
 * List of schedule-room rows with lookups by ID, by room and by item, and selectors that first
 * empty the list and then load rows for a schedule, a room or an external ID. Delete marks each
 * row deleted and saves it through Update rather than removing it. HorarioSala.SetByHorarioSala
 * uses IndexOfSala to find the row it reuses.
 */
using QuabeLor.Business.Salas;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using System.Collections.Generic;

namespace QuabeLor.Business.Utilizadores.Horarios
{
    public class HorarioSalaList : tblHorarioSalaList<HorarioSala>
    {
        public HorarioSalaList(Sige3Database db) : base(db) { }

		protected override HorarioSala CreateItem(Sige3Database database)
		{
			return new HorarioSala(database);
		}

		/// <summary>
		/// A new List&lt;object&gt; with the same item references in order; changes to it do not
		/// affect this list.
		/// </summary>
		public List<object> AsGeneric { get {return GetGenericList(); } }

        List<object> GetGenericList()
        {
            List<object> l = new List<object>();
            for (int n = 0; n < this.Count; n++) l.Add(this[n]);
            return l;
        }

        public new HorarioSalaList Clone()
        {
            // A new list of its own; the items and the database handle are shared with this list.
            HorarioSalaList clone = new HorarioSalaList(this.Database);
            clone.AddRange(this);
            return clone;
        }

        public bool Contains(HorarioSala item)
        {
            return (IndexOf(item) != -1);
        }

        public void SelectByHorario(Horario horario)
        {
            Clear();
            // A null schedule leaves the list empty rather than loading anything.
            if (horario == null) return;
            SelectRowByHorario(horario.HorarioEscolarID);
        }

        public void SelectBySala(Sala sala)
        {
            Clear();
            if (sala == null) return;
			SelectRowBySala(sala.SalaID);
        }

        public void SelectByExternalID(string ExternalID)
        {
            Clear();
			SelectRowByExternalID(ExternalID);
        }

        public int IndexOfID(long ID)
        {
            int n = -1;
            // The n == -1 condition stops the loop at the first match, so the lowest index is
            // returned.
            for (int i = 0; i < Count && n == -1; i++)
                if (this[i].HorarioSalaID == ID) n = i;
            return n;
        }

        public int IndexOf(HorarioSala item)
        {
            // Lookup is by HorarioSalaID, so a different instance of the same row counts as found.
            if (item == null) return -1;
            return IndexOfID(item.HorarioSalaID);
        }

		public bool Delete()
		{
			bool Ok = true;
            ForEach(h =>
            {
                h.deleted = Deleteds.Deleted;
                // Ok stays false after the first failed update, and && then skips Update for the
                // rows that follow, though their flag is still set.
                Ok = Ok && h.Update();
            });
            return Ok; 
		}

		internal HorarioSala IndexOfSala(long salaid)
		{
			// Returns the first row whose room is salaid, or null.
			for (int n = 0; n < Count; n++)
				if (this[n].refSala == salaid) return this[n];
			return null;
		}
	}
}
