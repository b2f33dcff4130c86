/*
 * Holds a reference to the Utilizador passed to its constructor and does nothing else with it.
 */
using QuabeLor.Data;
using QuabeLor.Types;

namespace QuabeLor.Business.Utilizadores
{
    public class Utilizador_Acessos2
    {
        Utilizador ut;
        public Utilizador_Acessos2(Utilizador ut)
        {
            this.ut = ut;
        }
    }
}
