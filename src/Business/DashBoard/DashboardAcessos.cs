/*
 * Holds four access values as strings, one per category, with no logic of its own.
 */
namespace QuabeLor.Business.DashBoard
{
    public class DashboardAcessos
    {
        public string acessosAluno { get; set; }
        public string acessosProfessor { get; set; }
        public string acessosVisitante { get; set; }
        public string acessosFuncionario { get; set; }
    }
}
