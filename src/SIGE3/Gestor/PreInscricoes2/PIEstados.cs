/*
 * Lists states; Selecionar at -1000 sits apart from the others, which run 0 to 4.
 */
namespace QuabeLor.SIGE3.Gestor.PreInscricoes2 {
    public enum PIEstados {

        Selecionar = -1000,

        PreInscrito = 0,

        Renovacao = 1,

        Desistiu = 2,

        Selecionados = 3,

        Inscrito = 4,
    }
}
