using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Turmas
{
    /// <summary>
    /// Links between users and classes.
    /// </summary>
    public class TurmaUtilizadorList : tblTurmaUtilizadorList<TurmaUtilizador>
    {
        public TurmaUtilizadorList(Sige3Database db) : base(db) { }

        protected override TurmaUtilizador CreateItem(Sige3Database database)
        {
            return new TurmaUtilizador(database);
        }

        public static TurmaUtilizadorList SelectAll(Sige3Database db)
        {
            var l = new TurmaUtilizadorList(db);
            l.SelectAll();
            return l;
        }

        public void SelectByUtilizador(Utilizador ut)
        {
            Clear();
            if (ut == null) return;
            SelectByrefUtilizador(ut.ID);
        }

        public void SelectByTurma(Turma turma)
        {
            Clear();
            if (turma == null) return;
            SelectByrefTurma(turma.ID);
        }

        /// <summary>
        /// Writes the link of the user to the class and keeps it in the list.
        /// </summary>
        public void AddRow(Utilizador ut, Turma turma)
        {
            var tu = new TurmaUtilizador(Database);
            tu.refUtilizador = ut.ID;
            tu.Turma = turma;
            tu.Insert();
            Add(tu);
        }

        /// <summary>
        /// Deletes the links of the user to the class held in the list.
        /// </summary>
        public void RemoveRow(Utilizador ut, Turma turma)
        {
            foreach (var tu in FindAll(p => p.refUtilizador == ut.ID && p.refTurma == turma.ID))
            {
                tu.Delete();
                Remove(tu);
            }
        }

        /// <summary>
        /// Moves the user to the class: the user's links (in this list) to other classes of the
        /// same school year are deleted, and the link to the class is written when missing.
        /// </summary>
        public void SetTurma(Turma turma, Utilizador ut)
        {
            bool tem = false;
            foreach (var tu in FindAll(p => p.refUtilizador == ut.ID))
            {
                if (tu.refTurma == turma.ID) { tem = true; continue; }
                if (tu.Turma != null && tu.Turma.refAnoLectivo == turma.refAnoLectivo)
                {
                    tu.Delete();
                    Remove(tu);
                }
            }
            if (!tem) AddRow(ut, turma);
        }
    }
}
