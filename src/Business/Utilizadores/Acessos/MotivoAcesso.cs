using QuabeLor.Data.Sige3;
using QuabeLor.Business.Acessos.Parameters;

namespace QuabeLor.Business.Utilizadores.Acessos
{
    public class MotivoAcesso :  tblMotivoAcesso
    {
        
        public MotivoAcesso(Sige3Database db)
            : base(db)
        {
            // Starts with an empty reason instead of null.
            Motivo = "";
        }

    }
}
