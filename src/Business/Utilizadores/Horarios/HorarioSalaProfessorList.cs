/*
 * List of professor assignments with selectors by schedule-room, professor and room; each empties
 * the list first and loads nothing for a null argument. Lookups compare HorarioProfessorID, so a
 * different instance of the same row is found. HorarioSala.Professores fills its list through
 * SelectByHorarioSala.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Utilizadores.Horarios
{
    public class HorarioSalaProfessorList : tblHorarioSalaProfessorList<HorarioSalaProfessor>
    {
        public HorarioSalaProfessorList(Sige3Database db) : base(db) { }

		protected override HorarioSalaProfessor CreateItem(Sige3Database database)
		{
			return new HorarioSalaProfessor(database);
		}

		public new HorarioSalaProfessorList Clone()
        {
            // MemberwiseClone copies the list object's fields and shares whatever they reference.
            return (HorarioSalaProfessorList)MemberwiseClone();
        }

        public bool Contains(HorarioSalaProfessor item)
        {
            return (IndexOf(item) != -1);
        }

        public void SelectByHorarioSala(HorarioSala horarioSala)
        {
            Clear();
            if (horarioSala == null) return;
            SelectRowByHorarioSala(horarioSala.HorarioSalaID);
        }

        public void SelectByProfessor(Utilizador professor)
        {
            Clear();
            if (professor == null) return;
			SelectRowByProfessor(professor.UtilizadorID);
        }

        public void SelectBySala(Salas.Sala sala)
        {
            Clear();
            if (sala == null) return;
            SelectRowBySala(sala.SalaID);
        }

        public int IndexOfID(long ID)
        {
            int n = -1;
            // Stops at the first match, so the lowest index wins; -1 when none.
            for (int i = 0; i < Count && n == -1; i++)
                if (this[i].HorarioProfessorID == ID) n = i;
            return n;
        }

        public int IndexOf(HorarioSalaProfessor item)
        {
            if (item == null) return -1;
            // Matched by HorarioProfessorID, so any instance of the same row is found.
            return IndexOfID(item.HorarioProfessorID);
        }
    }
}
