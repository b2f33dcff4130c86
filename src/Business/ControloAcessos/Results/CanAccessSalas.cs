/*
 * Decides whether a card may pass a room's access point at a given time and returns the verdict as
 * an AccessSalasResults. The static CanAccess first rejects card-level problems, then follows one
 * of two paths. For a time clock (relogioponto) it checks for a double pass, resolves an unknown
 * direction from the user's last movement and grants nearly every case. Otherwise it checks
 * presence on the premises and builds an instance whose checkaccess applies the user's rules, then
 * the room's timetable and teachers. Last-movement data and the double-pass time come from the
 * application-wide database and settings.
 */
using QuabeLor.Applications;
using QuabeLor.Business;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Salas;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;
using System;

namespace QuabeLor.Business.ControloAcessos.Results
{
    

    public class CanAccessSalas
    {
        private Utilizador _ut;
        private DateTime _data;
        private QuabeLor.Types.Enums2.AccessTypes _tipo;
        private string _serial;
        private long _salaid;

        /// <summary>
        /// Loaded once from the user in the constructor; checkaccess calls FilterBySala and
        /// VerificaHorario on this same list and reads Count after each call.
        /// </summary>
        private AcessoRegraList _regras; 

        public CanAccessSalas(Utilizador ut, DateTime data, QuabeLor.Types.Enums2.AccessTypes tipo, long salaid, string serial)
        {
            _ut = ut;
            _data = data;
            _tipo = tipo;
            _salaid = salaid;
            _serial = serial;
            _regras = new AcessoRegraList(_ut);
        }

        public static AccessSalasResults CanAccess(Cartao card, DateTime data, QuabeLor.Types.Enums2.AccessTypes tipo, long salaid, bool relogioponto)
        {
            // Card checks run in this order and the first that applies decides: missing card,
            // inactive card, no user, expired validity (when ValidadeActiva is set and
            // MioCompare.Dates of the validity date and the access date is positive), then general
            // suspension. A suspension reports the same blocked-card code as an inactive card.
            // These denials carry no user, only the serial, and a missing card carries an empty
            // serial.
            if (card == null)
            {
                return new AccessSalasResults(AccessSalasResults.Results.CardNull, data, null, tipo, salaid, "", 0);
            }
            else if (card != null && !card.IsActivo)
            {
                return new AccessSalasResults(AccessSalasResults.Results.Negado_por_cartao_bloqueado, data, null, tipo, salaid, card.Serial, 0);
            }
            else if (card.Utilizador == null)
            {
                return new AccessSalasResults(AccessSalasResults.Results.UtilizadorNull, data, null, tipo, salaid, card.Serial, 0);
            }
            else if (card != null && card.ValidadeActiva && QuabeLor.MioCompare.Dates(card.DataValidade, data) > 0)
            {
                return new AccessSalasResults(AccessSalasResults.Results.Negado_por_cartao_expirado, data, null, tipo, salaid, card.Serial, 0);
            }
            else if (card.Utilizador != null && card.Utilizador.IsSuspenso(Utilizadores.Suspensoes.UtilizadorSuspensaoTipos.Geral))
            {
                return new AccessSalasResults(AccessSalasResults.Results.Negado_por_cartao_bloqueado, data, null, tipo, salaid, card.Serial, 0);
            }
            else
            {
                if (relogioponto)
                {
                    //verificar se a ultima entrada tem passagem dupla
                    if (tipo == Types.Enums2.AccessTypes.Desconhecido || tipo == AccessTypes.Indefinido)
                    {
                        if (CheckDuplaPassagem(salaid, card.Utilizador.ID))
                        {
                            return new AccessSalasResults(AccessSalasResults.Results.Negado_Dupla_Passagem, data, card.Utilizador, tipo, salaid, card.Serial, 0);   
                        }
                        if (GetLastMovimento(salaid, card.Utilizador.ID) == Types.Enums2.AccessTypes.Saida_Passagem) tipo = Types.Enums2.AccessTypes.Entrada_Passagem;
                        else tipo = Types.Enums2.AccessTypes.Saida_Passagem;
                    }
                    // Exits and students are granted without a room lookup. For everyone else the
                    // room only decides between Autorizado_Professor and Autorizado, so a missing
                    // room is the one denial left on this path.
                    if (tipo == Types.Enums2.AccessTypes.Saida_Passagem || card.Utilizador.IsAluno)
                        return new AccessSalasResults(AccessSalasResults.Results.Autorizado, data, card.Utilizador, tipo, salaid, card.Serial, 0);
                    else
                    {

                        QuabeLor.Business.Salas.Sala sala = Business.Salas.Sala.GetByID(Sige3AppBase.Database, salaid);
                        if (sala == null)
                            return new AccessSalasResults(AccessSalasResults.Results.Negado_Local_Invalido, data, card.Utilizador, tipo, salaid, card.Serial, 0);
                        else if (sala.Professores.IndexOf(card.Utilizador) != -1)
                            return new AccessSalasResults(AccessSalasResults.Results.Autorizado_Professor, data, card.Utilizador, tipo, salaid, card.Serial, 0);
                        else //não está na licao do professor
                            return new AccessSalasResults(AccessSalasResults.Results.Autorizado, data, card.Utilizador, tipo, salaid, card.Serial, 0);
                    }
                }
                else //se não for relógio de ponto
                {
                    // Outside a time clock the user must first pass the presence check, then the
                    // rule and timetable checks in checkaccess; a failed presence check carries no
                    // user in the result.
                    if (!ValidaEntradaUtilizador(card.Utilizador)) return new AccessSalasResults(AccessSalasResults.Results.Negado_Nao_Entrou_local, data, null, tipo, salaid, card.Serial, 0);
                    else
                    {
                        CanAccessSalas r = new CanAccessSalas(card.Utilizador, data, tipo, salaid, card.Serial);
                        return r.checkaccess();
                    }
                }
            }
        }

        internal static bool CheckDuplaPassagem(long salaid, long userid)
        {
            // TempoDuplaPassagem is in seconds, and zero or less turns the check off. Example:
            // with 30, a last movement 10 s ago counts as a double pass (true), while one 45 s ago
            // does not. The age is measured from DateTime.Now, not from the time passed to
            // CanAccess.
            if (QuabeLor.Applications.MioApplicationBase.Instance.TempoDuplaPassagem > 0)
            {
                //só vai buscar o último movimento deste utilizador, nesta sala
                object ret = Sige3AppBase.Database.PropertiesProvider.GetLastDataUserSala(salaid, userid);
                if (ret == null || ret == DBNull.Value) return false;//se não tiver registo de movimentos deixa passar
                DateTime lastdate = (DateTime)ret;
                if ((DateTime.Now - lastdate).TotalSeconds > QuabeLor.Applications.MioApplicationBase.Instance.TempoDuplaPassagem)
                {
                    //se desde o último registo, já passou o tempo mínimo de dupla passagem deixa passar
                    return false;
                }
                else return true;
            }
            else return false;
        }

        public AcessoRegraList Regras
        {
            get
            {
                return _regras;
            }
        }

        private AccessSalasResults checkaccess()
        {
            QuabeLor.Business.Salas.Sala sala = Business.Salas.Sala.GetByID(Sige3AppBase.Database, _salaid);
            if (sala == null)
                return new AccessSalasResults(AccessSalasResults.Results.Negado_Local_Invalido, _data, _ut, _tipo, _salaid, _serial,0);

            //1- verificar as regras deste utilizador
            if (Regras.Count > 0)
            {
                // Count is read again after each call; the code relies on this to leave only the
                // rules for this room, and then only those valid at _data.
                Regras.FilterBySala(sala);
                if (Regras.Count > 0)
                {
                    Regras.VerificaHorario(_data,_ut, sala);
                    if (Regras.Count > 0)
                    {
                        if (_tipo == Types.Enums2.AccessTypes.Desconhecido || _tipo == AccessTypes.Indefinido)
                        {
                            if (GetLastMovimento(_salaid, _ut.ID) == Types.Enums2.AccessTypes.Saida_Passagem) _tipo = Types.Enums2.AccessTypes.Entrada_Passagem;
                            else _tipo = Types.Enums2.AccessTypes.Saida_Passagem;
                        }
                        // A grant names the first remaining rule as the RegraID. If rules match
                        // the room but none fits the time, access is denied without falling back
                        // to the room timetable below.
                        return new AccessSalasResults(AccessSalasResults.Results.Autorizado, _data, _ut, _tipo, _salaid, _serial, Regras[0].ID);
                    }
                    else return new AccessSalasResults(AccessSalasResults.Results.Negado_Fora_Horario, _data, _ut, _tipo, _salaid, _serial, 0);
                }
                
            }
            //2- verificar as regras da sala

            if (!sala.Horarios.IsInHorarioAcessoAulas(_data, MioApplication.SIGE.Sistema.Params.SalaTolerancia))
                return new AccessSalasResults(AccessSalasResults.Results.Negado_Fora_Horario, _data, _ut, _tipo, _salaid, _serial,0);
            else
                if (sala.Professores.IndexOf(_ut) == -1)//não está na sala do professor
                {
                    // This branch is reached when the user has no rules or none for this room, and
                    // only after the room timetable, widened by SalaTolerancia, has matched.
                    // Students who do not teach here need a teacher already in the room; other
                    // non-teachers are denied. On this path the direction stays as it was passed
                    // in.
                    if (_ut.IsAluno) //se for aluno verifica se entrou o professor
                    {
                        if (sala.IsProfessorNaSala(_data, _salaid))
                            return new AccessSalasResults(AccessSalasResults.Results.Autorizado_Aluno, _data, _ut, _tipo, _salaid, _serial, 0);
                        else
                            return new AccessSalasResults(AccessSalasResults.Results.Negado_Professor_nao_entrou, _data, _ut, _tipo, _salaid, _serial, 0);
                    }
                    else
                        return new AccessSalasResults(AccessSalasResults.Results.Negado_Fora_Horario, _data, _ut, _tipo, _salaid, _serial, 0);
                }
                else//se for professor verifica se tem horario na sala a esta hora
                {
                    // A teacher of the room also needs their own timetable for this room at _data.
                    if (_ut.IsInHorarioSalaProfessor(_data, _salaid))
                        return new AccessSalasResults(AccessSalasResults.Results.Autorizado, _data, _ut, _tipo, _salaid, _serial, 0);
                    else
                        return new AccessSalasResults(AccessSalasResults.Results.Negado_Fora_Horario, _data, _ut, _tipo, _salaid, _serial, 0);
                }
        }

        /// <summary>
        /// A missing or DBNull last movement is reported as Entrada_Passagem; otherwise the stored
        /// value is cast to AccessTypes.
        /// </summary>
        public static QuabeLor.Types.Enums2.AccessTypes GetLastMovimento(long salaid, long userid)
        {
            object ret = Sige3AppBase.Database.PropertiesProvider.GetLastMovimentoSala(salaid, userid);
            if (ret == null || ret==DBNull.Value) return Types.Enums2.AccessTypes.Entrada_Passagem;
            return (Types.Enums2.AccessTypes)ret;
        }

        private static bool ValidaEntradaUtilizador(Utilizador ut)
        {
            if (ut == null) return false;
            // With the VerificaAcesso setting off, everyone passes. With it on, only users caught
            // by a restriction must already be inside (Acessos.IsIn) to pass.
            if (MioApplication.SIGE.Sistema.Params.VerificaAcesso)
            {
                if (VerificaAcesso(ut) && !ut.Acessos.IsIn()) return false;
                else return true;
            }
            else return true;
        }

        private static bool VerificaAcesso(Utilizador ut)
        {
            // Restrictions are read for the current application and workstation, and the user is
            // restricted when any of their groups matches a restriction's refUtilizadorGrupo. No
            // restrictions, or no groups, means the user is unrestricted.
            QuabeLor.Business.Config.AcessosPosto.RestricaoAcessoAplicacaoList rs = new Config.AcessosPosto.RestricaoAcessoAplicacaoList(Sige3AppBase.Database);
            rs.SelectByAplicacaoPosto(Sige3AppBase.Info.Application.AplicacaoID, Sige3AppBase.Info.Computer.PostoID);
            if (ut == null) return false;
            else if (rs.Count == 0) return false;
            else if (ut.Grupos == null) return false;
            else
            {
                for (int i = 0; i < rs.Count; i++)
                {
                    if (ut.Grupos.IndexOfID(rs[i].refUtilizadorGrupo) != -1)
                        return true;
                }
            }
            return false;
        }
    }
}
