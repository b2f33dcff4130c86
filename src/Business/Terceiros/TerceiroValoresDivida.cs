/*
 * Holds a debt-value row bound to the application-wide database, and exposes its Terceiro, looked
 * up by TerceiroID on first access and cached; a null result is retried on each later access.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Terceiros
{
    public class TerceiroValoresDivida : customTerceiroValoresDivida
    {
        
        public TerceiroValoresDivida()
            :
            base(Sige3AppBase.Database)
        {
        }

        Terceiro _Terceiro = null;
        public Terceiro Terceiro
        {
            get 
            {
                if (_Terceiro != null)
                    return _Terceiro;

                _Terceiro = Terceiro.GetByID(TerceiroID);

                return _Terceiro; 
            }
        }
    }
}
