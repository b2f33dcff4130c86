using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Tr2000
{
    /// <summary>
    /// An access profile of the TR2000 terminals.
    /// </summary>
    public class TR2000Perfil : tblTR2000Perfil
    {
        public TR2000Perfil(Sige3Database db) : base(db) { }
    }
}
