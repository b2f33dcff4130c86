using QuabeLor.Data.Sige3;

namespace QuabeLor.Entidades
{
    /// <summary>
    /// The principal entity of an establishment (refEstablecimento -> refEntidade).
    /// </summary>
    public class EntidadePrincipal : tblEntidadePrincipal
    {
        public EntidadePrincipal(Sige3Database db) : base(db) { }
    }
}
