/*
 * Links a user to a class and caches the Turma it points to; the Turma setter and the refTurma
 * override keep the cached object and the key in step.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Turmas
{
    /// <summary>
    /// A user's place in a class.
    /// </summary>
    public class TurmaUtilizador : tblTurmaUtilizador
    {
        private Turma _turma;

        public TurmaUtilizador(Sige3Database db) : base(db) { }

        /// <summary>
        /// The class, loaded on first use; setting it sets refTurma.
        /// </summary>
        public Turma Turma
        {
            get
            {
                // While the cache is null, each read queries the class again.
                if (_turma == null) _turma = Turma.GetByID(Database, refTurma);
                return _turma;
            }
            set
            {
                _turma = value;
                // Uses base.refTurma, not the override, so the object just cached is kept; null
                // stores 0.
                base.refTurma = value == null ? 0 : value.ID;
            }
        }

        public override long refTurma
        {
            get { return base.refTurma; }
            set
            {
                base.refTurma = value;
                // Drops the cache so the next Turma read loads the new key's class.
                _turma = null;
            }
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new TurmaUtilizadorList(Database);
        }
    }
}
