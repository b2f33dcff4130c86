
//Não alterar namespace
namespace QuabeLor.Business.SIGE3.Refeitorio
{
    public class Refeitorio
    {
        public Params Params
        {
            get
            {
                // Builds a new Params on every read; Params holds no fields.
                return new Params();
            }
        }
    }
}
