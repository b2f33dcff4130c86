/*
 * List of TurmaDisciplina rows with ID-based lookups, an untyped copy of its items, and loaders
 * for one Turma or for all rows. UtilizadorDisciplinaList.AddDisciplinas reads refDisciplina from
 * such a list to link a user to each of its disciplines.
 */
using QuabeLor.Business.Horarios;
using QuabeLor.Business.Turmas;
using QuabeLor.Data.Sige3;
using System.Collections.Generic;

namespace QuabeLor.Business.Utilizadores.Horarios
{
	public class TurmaDisciplinaList : tblTurmaDisciplinaList<TurmaDisciplina>
    {
        public TurmaDisciplinaList(Sige3Database db) : base(db) { }

		protected override TurmaDisciplina CreateItem(Sige3Database database)
		{
			return new TurmaDisciplina(database);
		}

		/// <summary>
		/// A new List&lt;object&gt; of the same items; it does not track later changes to this
		/// list.
		/// </summary>
		public List<object> AsGeneric { get { return GetAsGeneric(); } }

        List<object> GetAsGeneric()
        {
            List<object> l = new List<object>();
            for (int n = 0; n < this.Count; n++) l.Add(this[n]);
            return l;
        }

        public new TurmaDisciplinaList Clone()
        {
            // Shallow copy through MemberwiseClone; referenced objects are shared.
            return (TurmaDisciplinaList)MemberwiseClone();
        }

        public bool Contains(TurmaDisciplina item)
        {
            return (IndexOf(item) != -1);
        }

        public int IndexOfID(long ID)
        {
            int n = -1;
            // Stops at the first match, so the lowest index wins; -1 when none.
            for (int i = 0; i < Count && n == -1; i++)
                if (this[i].ID == ID) n = i;
            return n;
        }

        public int IndexOf(TurmaDisciplina item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public void SelectByTurma(Turma turma)
        {
            // Clearing first means a null Turma leaves the list empty; otherwise the overload
            // taking the TurmaID loads the rows.
            Clear();
            if(turma==null) return;
            SelectByTurma(turma.TurmaID);
        }

        /// <summary>
        /// Builds and fills a new list in one call; a null argument gives an empty list.
        /// </summary>
        public static TurmaDisciplinaList GetByTurma(Sige3Database database, Turma utilizador)
        {
            TurmaDisciplinaList dts = new TurmaDisciplinaList(database);
            dts.SelectByTurma(utilizador);
            return dts;
        }

        public static TurmaDisciplinaList SelectAll(Sige3Database dB)
        {
            TurmaDisciplinaList l = new TurmaDisciplinaList(dB);
            l.SelectAll();
            return l;
        }
    }
}
