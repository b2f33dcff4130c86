/*
 * Maps a UtilizadorTipos value to a MioResources label, using the same Aluno, Professor,
 * Funcionario, Visitante, Fornecedor, Motorista, Outro and ExAluno strings as the
 * UtilizadorGrupoTipos overload. A user type and a group with the same name therefore show the
 * same text.
 */
using QuabeLor.Business.Utilizadores;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(UtilizadorTipos t)
        {
            switch (t)
            {
                case UtilizadorTipos.aluno:
                    return MioResources.Aluno;
                case UtilizadorTipos.professor:
                    return MioResources.Professor;
                case UtilizadorTipos.funcionario:
                    return MioResources.Funcionario;
                case UtilizadorTipos.visitante:
                    return MioResources.Visitante;
                case UtilizadorTipos.fornecedor:
                    return MioResources.Fornecedor;
                case UtilizadorTipos.Motorista:
                    return MioResources.Motorista;
                case UtilizadorTipos.Outro:
                    return MioResources.Outro;
                case UtilizadorTipos.ExAluno:
                    return MioResources.ExAluno;
            }

            // Unlisted values return Seleccionar here, whereas the group overload returns an empty
            // string.
            return MioResources.Seleccionar;
        }

    }
}
