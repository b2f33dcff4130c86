using System.Collections.Generic;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Utilizadores.Grupos;

namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// A set of users given by groups, classes, school years and single users.
    /// </summary>
    public class UilizadorMegaGroup
    {
        public List<UtilizadorGrupo> Grupos { get; } = new List<UtilizadorGrupo>();
        public List<Turma> Turmas { get; } = new List<Turma>();
        public List<Ano> Anos { get; } = new List<Ano>();
        public List<Utilizador> Utilizadores { get; } = new List<Utilizador>();
    }
}
