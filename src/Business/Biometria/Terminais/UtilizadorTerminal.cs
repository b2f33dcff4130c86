/*
 * Settable record of a validity start and end, three Int32 counts and a Regras string, with no
 * checks between them.
 */
using System;

namespace QuabeLor.Business.Biometria.Terminais
{
    public class UtilizadorTerminal
    {
        public DateTime ValidadeInicio { get; set;}
        public DateTime ValidadeFim { get; set;}
        public Int32 NumCartoes { get; set;}
        public Int32 NumDedos { get; set;}
        public Int32 NumCaras { get; set;}
        public String Regras { get; set; }
    }
}
