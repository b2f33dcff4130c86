namespace QuabeLor.Business.Turmas
{
    /// <summary>
    /// Business side of a class (Turma); the Turma it wraps is kept in _parent.
    /// </summary>
    public abstract class TurmaBusinessBase
    {
        protected object _parent;

        protected TurmaBusinessBase(Turma parent)
        {
            _parent = parent;
        }
    }
}
