/*
 * Holds the immutable outcome of one room access check: the verdict, the user, the room, the
 * direction, the card serial, the time and the rule that allowed it. The sign of the Results value
 * decides the verdict: Permit is true only for positive codes, so zero (unknown) and every
 * negative code are denials. Motivo turns the code into a readable reason built from MioResources
 * strings. Each denial is prefixed by the Negado text and the parts are joined with " - ".
 */
using QuabeLor.Applications;
using QuabeLor.Business;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Salas;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types.Enums2;
using System;

namespace QuabeLor.Business.ControloAcessos.Results
{
    public class AccessSalasResults
    {
        /// <summary>
        /// Positive values are grants and negative values are denials; 0 counts as a denial because
        /// Permit tests for greater than zero.
        /// </summary>
        public enum Results
        {
            
            Tipo_de_acesso_desconhecido= 0,
            
            Autorizado = 1,
            Autorizado_Aluno =2,
            Autorizado_Aluno_fora_horario=3,
            Autorizado_Professor=4,
            
            Negado = -1,
            Negado_Nao_Entrou_local = -2,
            Negado_por_cartao_expirado = -3,
            Negado_Local_Invalido = -8,
            Negado_Movimento_Invalido = -9,
            
            Negado_Nao_Saiu = -10,
            Negado_Nao_Entrou = -11,
            Negado_SemRegra = -16,
            Negado_SemPontosAcesso = -17,
            Negado_Fora_Horario = -19,
            Negado_Local_Errado = -20,
            Negado_por_cartao_bloqueado = -25,
            Negado_Professor_nao_entrou=-26,
            Negado_Dupla_Passagem=-27,
            CardNull=-9001,
            UtilizadorNull=-9002
        };

        /// <summary>
        /// Holds 0 when no rule is named; in CanAccessSalas only the grant from the user's own
        /// rules passes a nonzero rule ID.
        /// </summary>
        private long _regraid;
        private Results _result;
        private Utilizador _ut;
        private long _salaid;
        private QuabeLor.Types.Enums2.AccessTypes _tipo;
        private DateTime _data;
        private string _serial;

        public AccessSalasResults(Results result, DateTime data, Utilizador ut, QuabeLor.Types.Enums2.AccessTypes tipo, long salaid, string serial, long regraid)
        {
            _result = result;
            _ut = ut;
            _salaid = salaid;
            _tipo = tipo;
            _data = data;
            _serial = serial;
            _regraid = regraid;
        }

        public string Serial
        {
            get { return _serial; }
        }

        /// <summary>
        /// Returns 0 rather than throwing when no user is attached, as happens for card-level
        /// denials, whose results are built with a null user.
        /// </summary>
        public long UtilizadorID
        {
            get
            {
                if (_ut == null) return 0;
                return _ut.UtilizadorID;
            }
        }
        public Utilizador Utilizador
        {
            get { return _ut; }
        }

        public long SalaID
        {
            get { return _salaid; }
        }

        /// <summary>
        /// Exposes the direction as the integer value of AccessTypes.
        /// </summary>
        public int InOut
        {
            get { return (int)_tipo; }
        }

        public long RegraID
        {
            get { return _regraid; }
        }

        public DateTime Data
        {
            get { return _data; }
        }

        /// <summary>
        /// Example: Autorizado_Aluno (2) gives true, while Tipo_de_acesso_desconhecido (0) and
        /// Negado_Dupla_Passagem (-27) give false.
        /// </summary>
        public bool Permit
        {
            get { return (int)_result > 0; }
        }

        /// <summary>
        /// True only for Autorizado_Professor, which Permit also treats as a grant.
        /// </summary>
        public bool PermitProfessor
        {
            get { return _result == Results.Autorizado_Professor; }
        }
        
        /// <summary>
        /// Returns an empty string for Tipo_de_acesso_desconhecido and for any code without a case;
        /// the order of the cases has no effect since each code appears once.
        /// </summary>
        public string Motivo
        {
            get
            {
                switch (this._result)
                {
                    case Results.UtilizadorNull:
                        return MioResources.Negado + " - " + MioResources.Sem_utilizador_conhecido;
                    case Results.Negado_por_cartao_expirado:
                        return MioResources.Negado + " - " + MioResources.CartaoComValidadeExpirada;
                    case Results.Negado_por_cartao_bloqueado:
                        return MioResources.Negado + " - " + MioResources.Bloqueado;
                    // Example: this code yields the Negado text, then " - ", then the Professor
                    // and Nao_entrou texts separated by a space.
                    case Results.Negado_Professor_nao_entrou:
                        return MioResources.Negado + " - " + MioResources.Professor + " "+ MioResources.Nao_entrou;
                    case Results.CardNull:
                        return MioResources.Negado + " - " + MioResources.CartaoNaoExiste;
                        
                    case Results.Negado_Dupla_Passagem:
                        return MioResources.Negado + " - " + MioResources.Dupla_Passagem;
                        
                       
                    case Results.Autorizado:
                        return MioResources.Autorizado;
                    case Results.Autorizado_Aluno:
                        return MioResources.Autorizado + " - " + MioResources.Aluno;
                    case Results.Autorizado_Aluno_fora_horario:
                        return MioResources.Autorizado + " - " + MioResources.Aluno + " - " + MioResources.Fora_do_horario;
                    case Results.Autorizado_Professor:
                        return MioResources.Autorizado + " - " + MioResources.Professor;
                    case Results.Negado:
                        return MioResources.Negado;
                    case Results.Negado_Nao_Entrou_local:
                        return MioResources.Negado + " - " + MioResources.Nao_entrou +" "+ MioResources.Local;
                    case Results.Negado_Fora_Horario:
                        return MioResources.Negado + " - " + MioResources.Fora_do_horario;
                    case Results.Negado_Local_Errado:
                        return MioResources.Negado + " - " + MioResources.Local_errado;
                    case Results.Negado_Local_Invalido:
                        return MioResources.Negado + " - " + MioResources.Local_invalido;
                    case Results.Negado_Movimento_Invalido:
                        return MioResources.Negado + " - " + MioResources.Movimento_invalido;
                    case Results.Negado_Nao_Entrou:
                        return MioResources.Negado + " - " + MioResources.Nao_entrou;
                    case Results.Negado_Nao_Saiu:
                        return MioResources.Negado + " - " + MioResources.Nao_saiu;
                    case Results.Negado_SemPontosAcesso:
                        return MioResources.Negado + " - " + MioResources.Sem_pontos_de_acesso;
                    case Results.Negado_SemRegra:
                        return MioResources.Negado + " - " + MioResources.Sem_regra_valida;
                    default:
                        break;
                }
                return "";
            }
        }
    }
}
