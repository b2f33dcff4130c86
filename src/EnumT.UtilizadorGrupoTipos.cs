/*
 * Turns a UtilizadorGrupoTipos value into a MioResources label. Member casing varies, so lowercase
 * names such as aluno and exaluno map to keys like Aluno and ExAluno. The two Operador_ members
 * share the Operador resource.
 */
using QuabeLor.Types.Enums2;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {

        public static string ToString(UtilizadorGrupoTipos i)
        {
            switch (i)
            {
                // Seleccionar gets its label explicitly, while values with no case fall to the
                // empty string at the end.
                case UtilizadorGrupoTipos.Seleccionar:
                    return MioResources.Seleccionar;
                case UtilizadorGrupoTipos.exaluno:
                    return MioResources.ExAluno;
                case UtilizadorGrupoTipos.inactivo:
                    return MioResources.Inactivo;
                case UtilizadorGrupoTipos.Operador_de_escola:
                    // Built by joining two resources with a space: if Operador held "A" and Escola
                    // held "B", the result is "A B", whereas Operador_do_sistema shows Operador
                    // alone.
                    return MioResources.Operador + " " + MioResources.Escola;
                case UtilizadorGrupoTipos.Operador_do_sistema:
                    return MioResources.Operador;
                case UtilizadorGrupoTipos.outro:
                    return MioResources.Outro;
                case UtilizadorGrupoTipos.Fornecedor:
                    return MioResources.Fornecedor;
                case UtilizadorGrupoTipos.Motorista:
                    return MioResources.Motorista;
                case UtilizadorGrupoTipos.aluno:
                    return MioResources.Aluno;
                case UtilizadorGrupoTipos.funcionario:
                    return MioResources.Funcionario;
                case UtilizadorGrupoTipos.professor:
                    return MioResources.Professor;
                case UtilizadorGrupoTipos.visitante:
                    return MioResources.Visitante;
            }

            return "";
        }
    }
}
