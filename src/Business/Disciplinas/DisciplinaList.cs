using QuabeLor.Data.Sige3;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Disciplinas
{
    public class DisciplinaList : tblDisciplinaList<Disciplina>
    {
        public DisciplinaList(Sige3Database db) : base(db) { }

        protected override Disciplina CreateItem(Sige3Database database)
        {
            return new Disciplina(database);
        }

        /// <summary>
        /// All subjects, by name.
        /// </summary>
        public static DisciplinaList SelectAll(Sige3Database db)
        {
            var l = new DisciplinaList(db);
            l.SelectRowAllOrderByNome();
            return l;
        }

        /// <summary>
        /// The subjects of the user (an empty list for null).
        /// </summary>
        public void SelectByUtilizador(Utilizador ut)
        {
            Clear();
            if (ut == null) return;
            SelectRowByUtilizadorID(ut.ID);
        }

        /// <summary>
        /// The subjects of the class (an empty list for null).
        /// </summary>
        public void SelectByTurma(Turma turma)
        {
            Clear();
            if (turma == null) return;
            SelectRowByTurmaID(turma.ID);
        }
    }
}
