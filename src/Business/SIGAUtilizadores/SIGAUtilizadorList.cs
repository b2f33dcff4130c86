using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.SIGAUtilizadores
{
    /// <summary>
    /// Links between users and their accounts on the school platform (SIGA).
    /// </summary>
    public class SIGAUtilizadorList : tblSIGAUtilizadorList<SIGAUtilizador>
    {
        public SIGAUtilizadorList(Sige3Database db)
            : base(db)
        {
        }

        protected override SIGAUtilizador CreateItem(Sige3Database database)
        {
            return new SIGAUtilizador(database);
        }
    }
}
