/*
 * Access-reason record whose constructor starts Motivo empty instead of null.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Utilizadores.Acessos
{
    public class MotivoAcesso :  tblMotivoAcesso
    {
        
        public MotivoAcesso(Sige3Database db)
            : base(db)
        {
            Motivo = "";
        }

    }
}
