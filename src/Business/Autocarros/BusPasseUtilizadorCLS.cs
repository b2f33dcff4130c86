/*
 * Pairs a BusPasse with a Utilizador. The pair is held only in private fields, and the list is a
 * plain List of these pairs.
 */
using QuabeLor.Business.Utilizadores;
using System.Collections.Generic;

namespace QuabeLor.Business.Autocarros
{
    public class BusPasseUtilizador
    {
        BusPasse _bpasse;
        Utilizador _ut;
        public BusPasseUtilizador( BusPasse bpasse, Utilizador ut)
        {
            _bpasse = bpasse;
            _ut = ut;
        }
    }
    public class BusPasseUtilizadorList:List<BusPasseUtilizador>
    {
        public BusPasseUtilizadorList()
        {
        }
    }

}
