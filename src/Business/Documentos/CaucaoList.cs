using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// Deposits, e.g. those of one user.
    /// </summary>
    public class CaucaoList : tblCaucaoList<Caucao>
    {
        public CaucaoList(Sige3Database db)
            : base(db)
        {
        }

        protected override Caucao CreateItem(Sige3Database database)
        {
            return new Caucao(database);
        }
    }
}
