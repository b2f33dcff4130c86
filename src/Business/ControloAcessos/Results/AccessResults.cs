/*
 * Holds the outcome of one access check at an access point. That outcome is a Results code plus
 * the user, card, access point, places, timestamps, rule and traffic-light state that produced it.
 * The constructors build it from a UtilizadorAcesso record, from a nested school or room
 * sub-result, from another result (copying its fields and swapping in a rule or a code), or from
 * explicit values. Permit, ContaLotacao, Regista and Motivo derive decisions and display text from
 * the code, and hand off to the nested user or room result for UserEscola and UserSala. ToFrame
 * and the string constructor turn a result into a pipe-separated frame and back, reloading user,
 * access point and card from the database by their IDs.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using QuabeLor;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Cartoes;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
using QuabeLor.Strings;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Utilizadores.Acessos;
using QuabeLor.Business.ChamadaAcompanhantes;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3;

namespace QuabeLor.Business.ControloAcessos.Results
{
    /// <summary>
    /// Carries one decision plus its context. Most fields are set only by the constructors or
    /// static factories; only Posto, Regra, Manual, Obs, MotivoManual, Info and the code (through
    /// ChangeResult or ForceResult) can be changed afterwards.
    /// </summary>
    public class AccessResults
    {
        /// <summary>
        /// The sign of a code drives Permit for every code except UserEscola and UserSala. Positive
        /// codes count as allowed and negative ones as denied, while 0 (unknown access type) counts
        /// as denied. The 2000 range marks results whose decision lives in a nested object or a
        /// companion flow.
        /// </summary>
        public enum Results
        {
            Tipo_de_acesso_desconhecido = 0,
            Autorizado = 1,
            Autorizado_grupo_especial = 13,
            Autorizado_temporario = 14,
            Autorizado_Tempo_excedido = 15,
            Autorizado_Saida_automática = 16,
            Autorizado_RelogioPonto = 17,
            Registo_Manual = 1000,
            Negado = -1,
            Negado_por_cartao_expirado = -3,
            Negado_Local_Invalido = -8,
            Negado_Movimento_Invalido = -9,
            Negado_Nao_Saiu = -10,
            Negado_Nao_Entrou = -11,
            Negado_lotacao_excedida = -12,
            Negado_Acesso_Indevido = -13,
            Negado_Excedeu_tempo = -14,
            Negado_Nao_Entrou_Zona = -15,
            Negado_SemRegra = -16,
            Negado_SemPontosAcesso = -17,
            Negado_Fora_Horario_Funcionamento = -18,
            Negado_Fora_Horario = -19,
            Negado_Local_Errado = -20,
            Negado_Acesso_Antes_Tempo = -21,
            Negado_Nao_Saio_Filho = -22,
            NegadoParqueSemPosPagamento = -23,
            Negado_Sem_acessos_validos = -24,
            Negado_por_cartao_bloqueado = -25,
            Negado_Dupla_Passagem = -26,
            Negado_GeneroInvalido = -27,
            Negado_AntiPassBackTipoAcessoInvalido = -28,
            /// <summary>
            /// Used when the card or user lookup fails. Motivo maps these two codes to
            /// card-not-found and unknown-user texts.
            /// </summary>
            CardNull = -9001,
            UtilizadorNull = -9002,
            UserEscola = 2000,
            UserSala = 2001,
            UserAcompanhante = 2002,
            UserAcompanhado = 2002,
            NegadoQrCodeExpirado = 3001,
        }

        /// <summary>
        /// Traffic-light state passed in by the caller. Every constructor except the parameterless
        /// and frame ones sets it, and the copy constructors take it from the source result.
        /// </summary>
        private SemaforoTipos _SemaforoTipos;
        private string _Operador = "";
        /// <summary>
        /// Two-character buffer rewritten by FillValorTerminal; it starts as two NUL characters.
        /// </summary>
        private string _valor = "\0\0";
        private long _Regra;
        private AccessSalasResults _salaresult;
        private UserAccessResults _userresult;
        private AcessoLocal _localpai;
        private AcessoLocal _local;
        private AccessTypes _tipo;
        private AcessoPonto _ap;
        private Cartao _c;
        private Chamada _chamada;
        private long _GrupoUtilizadorID;
        private Results _result;
        private string _motivomanual = "";
        private AcessoRegra _AcessoRegra;
        private Utilizador _Ut;
        /// <summary>
        /// These three default to the application clock at construction. They are kept when a
        /// constructor gets a null UtilizadorAcesso or builds from a frame that is null or empty.
        /// </summary>
        private DateTime _Data = Sige3AppBase.Now;
        private DateTime _Hora = Sige3AppBase.Now;
        private DateTime _DataHora = Sige3AppBase.Now;
        private bool _manual = false;
        private string _Obs = "";
        private bool _registaMovimentoPosPago = false;
        private bool _registaMovimentoPrePago = false;
        private AcessoTimeUtilizador _regrautilizador;
        /// <summary>
        /// Filled only by RegistaMovimentoPrePago, together with _Regra.
        /// </summary>
        private AcessoRegraUtilizador _acessoRegraUtilizador;

        /// <summary>
        /// Leaves every field at its initializer, so the code is Tipo_de_acesso_desconhecido (0).
        /// The static factories start from this and then set private fields directly.
        /// </summary>
        public AccessResults() { }

        /// <summary>
        /// Este construtor constrói um novo objeto com um resultado e o motivo copiados do objeto AccessResults que lhe é fornecido como
        /// argumento. Neste construtor também se substui a AcessoRegra, o que permite a este resultado ser utilizado quando os testes
        /// feitos demonstram que o utilizador pode passar e está na regra X, mas este pode ser substutído caso exista um Force porque a acesso tem
        /// forçagem de grupo ou outra exceção.
        /// </summary>
        /// <param name="ar"></param>
        /// <param name="aregra"></param>
        public AccessResults(AccessResults ar, AcessoRegra aregra)
        {
            // Copies the decision and context from ar but takes the rule from aregra. Posto, Info,
            // _chamada, _Regra, _valor, _acessoRegraUtilizador and both payment flags are not
            // copied, so they return to their initial values.
            _userresult = ar._userresult;
            _result = ar.Result;
            _userresult = ar._userresult;
            _salaresult = ar._salaresult;
            _Ut = ar.Ut;
            _tipo = ar.AccessTypes;
            _ap = ar.AcessoPonto;
            _c = ar.Cartao;
            _GrupoUtilizadorID = ar.GrupoUtilizadorID;
            _localpai = ar.LocalPai;
            _Data = ar.Data;
            _Hora = ar.Hora;
            _local = ar.Local;
            _AcessoRegra = aregra;
            _motivomanual = ar.Motivo;
            _Obs = ar.Obs;
            _manual = ar.Manual;
            _SemaforoTipos = ar.SemaforoTipos;
            // The time rule follows the new rule. When aregra is null, _regrautilizador stays null
            // instead of keeping the one from ar.
            if (aregra != null) _regrautilizador = aregra.TimeUtilizador;
        }

		public AccessResults(AccessResults ar, AcessoTimeUtilizador regrautilizador, Results result)
		{
            // Same copy as the rule-replacing constructor, except that the code is replaced by
            // result and the time rule by regrautilizador. _salaresult and AcessoRegra are not
            // copied, so a UserSala source would leave SalaResults null here.
            _userresult = ar._userresult;
            _result = result;
            _Ut = ar.Ut;
            _tipo = ar.AccessTypes;
            _ap = ar.AcessoPonto;
            _c = ar.Cartao;
            _GrupoUtilizadorID = ar.GrupoUtilizadorID;
            _localpai = ar.LocalPai;
            _Data = ar.Data;
            _Hora = ar.Hora;
            _local = ar.Local;
            _motivomanual = ar.Motivo;
            _Obs = ar.Obs;
            _manual = ar.Manual;
            _SemaforoTipos = ar.SemaforoTipos;
            _regrautilizador = regrautilizador;
		}

        public AccessResults(Results result, UtilizadorAcesso ac)
            : this(ac)
        {
            // The chained constructor first derives a code from ac. This line then overwrites it
            // with the caller's result, while the remaining fields from ac stay.
            _result = result; 
        }
        public AccessResults(UtilizadorAcesso ac)
            : this(ac,false, SemaforoTipos.SemAlteracao) { }
        public AccessResults(UtilizadorAcesso ac, bool saidaautomatica,  SemaforoTipos semaforoTipos)
        {
            // With a null ac, only the traffic light is set. The code stays 0 and Data and Hora
            // keep the construction time.
            if (ac != null)
            {
                _Ut = ac.Utilizador;
                _Data = ac.Data;
                _Hora = ac.Data;
                _tipo = ac.InOut;
                _local = ac.Local;
                _ap = ac.AcessoPonto;
                _motivomanual = ac.Motivo;
                // Checks run in order and the first match wins. With automatic exit, a Nega access
                // type gives Autorizado_Saida_automática. Without it, a Dupla_Passagem movement
                // gives Negado_Nao_Entrou, a Dupla_SaidaForçada gives Negado_Nao_Saiu, and a Nega
                // access type gives Autorizado. Anything else becomes the generic Negado.
                if (saidaautomatica && ac.TipoAcesso == AccessValidation.Nega)
                    _result = Results.Autorizado_Saida_automática;
                else if (!saidaautomatica && ac.InOut == AccessTypes.Dupla_Passagem)
                    _result = Results.Negado_Nao_Entrou;
                else if (!saidaautomatica && ac.InOut == AccessTypes.Dupla_SaidaForçada)
                    _result = Results.Negado_Nao_Saiu;
                else if (!saidaautomatica && ac.TipoAcesso == AccessValidation.Nega)
                    _result = Results.Autorizado;
                else _result = Results.Negado;
                
                _Obs = ac.Obs;
                _manual = ac.Manual;
            }

            _SemaforoTipos = semaforoTipos;
          
        }
        public AccessResults(UserAccessResults userresult, AccessTypes tipo, AcessoPonto ap, SemaforoTipos semaforoTipos)
        {
            _userresult = userresult;
            // Fixes the code to UserEscola so that Permit and Motivo defer to userresult. The date
            // is read from userresult before the null check on the next lines.
            _result = Results.UserEscola;
            _tipo = tipo;
            _Data = userresult.Data;
            _Hora = userresult.Data;
            _ap = ap;
            if (_userresult != null) _Ut = _userresult.Ut;
            _SemaforoTipos = semaforoTipos;
        }
        public AccessResults(Results result, DateTime data, Utilizador ut, AccessTypes tipo, AcessoPonto ap, SemaforoTipos semaforoTipos)
        {
            _result = result;
            _Ut = ut;
            _ap = ap;
            _tipo = tipo;
            // Takes the card from the user when one is given; otherwise the card stays null.
            if (_Ut != null) _c = _Ut.Cartao;
            _Data = data;
            _Hora = data;
            _SemaforoTipos = semaforoTipos;
        }
        /// <summary>
        /// For results with no user or card, such as an access point event. The group is 0 and both
        /// timestamps are the current time.
        /// </summary>
        public AccessResults(Results result, AccessTypes tipo, AcessoPonto ap, SemaforoTipos semaforoTipos)
        {
            _result = result;
           
            _tipo = tipo;
            _ap = ap;
            _GrupoUtilizadorID = 0;
            _Data = Sige3AppBase.Now;
            _Hora = Sige3AppBase.Now;
            _SemaforoTipos = semaforoTipos;
        }
        /// <summary>
        /// Like the user/date overload, but the card comes from the caller instead of from the
        /// user, and the group ID is set to 0.
        /// </summary>
        public AccessResults(Results result, DateTime data, Utilizador ut, AccessTypes tipo, AcessoPonto ap, Cartao c, SemaforoTipos semaforoTipos)
        {
            _result = result;
            _Ut = ut;
            _tipo = tipo;
            _ap = ap;
            _c = c;
            _GrupoUtilizadorID = 0;
            _Data = data;
            _Hora = data;
            _SemaforoTipos = semaforoTipos;
        }

        /// <summary>
        /// Like the overload that takes a card, plus a nested user result. The code is not forced
        /// to UserEscola, so Permit defers to userresult only if result is UserEscola.
        /// </summary>
        public AccessResults(Results result, DateTime data, Utilizador ut, AccessTypes tipo, AcessoPonto ap, 
            Cartao c, SemaforoTipos semaforoTipos, UserAccessResults userresult)
        {
            _result = result;
            _Ut = ut;
            _tipo = tipo;
            _ap = ap;
            _c = c;
            _GrupoUtilizadorID = 0;
            _Data = data;
            _Hora = data;
            _SemaforoTipos = semaforoTipos;
            _userresult = userresult;
        }
        

        /// <summary>
        /// Adds an explicit user group ID to the card-based overload.
        /// </summary>
        public AccessResults(Results result, DateTime data, Utilizador ut, AccessTypes tipo, AcessoPonto ap, 
            Cartao c, long GrupoUtilizadorID, SemaforoTipos semaforoTipos)
        {
            _result = result;
            _Ut = ut;
            _tipo = tipo;
            _ap = ap;
            _c = c;
            _GrupoUtilizadorID = GrupoUtilizadorID;
            _Data = data;
            _Hora = data;
            _SemaforoTipos = semaforoTipos;
        }

        /// <summary>
        /// Also records the parent place.
        /// </summary>
        public AccessResults(Results result, DateTime data, Utilizador ut, AccessTypes tipo, AcessoPonto ap, 
            Cartao c, long GrupoUtilizadorID, AcessoLocal localpai, SemaforoTipos semaforoTipos)
        {
            _result = result;
            _Ut = ut;
            _tipo = tipo;
            _ap = ap;
            _c = c;
            _GrupoUtilizadorID = GrupoUtilizadorID;
            _localpai = localpai;
            _Data = data;
            _Hora = data;
            _SemaforoTipos = semaforoTipos;
        }

        /// <summary>
        /// Adds 2 to the power of val to the number read from one character of _valor, then
        /// rebuilds the two-character string. Bits 8 and above read the second character, and the
        /// result is placed before the old first character. Lower bits read the first character,
        /// and the result is placed after the old second character. For example, val = 3 adds 8 to
        /// the value read from the first character.
        /// </summary>
        public void FillValorTerminal(int val)
        {
            double tmp;
            string tmpstr;
            if (val >= 8)
            {
                tmp = MioConv.ToDouble(_valor[1]);
                tmp += Math.Pow(2, val);
                tmpstr = MioConv.ToStr(tmp);
                // An empty conversion result puts a NUL character in front of the current first
                // character.
                if (tmpstr == "") 
                    _valor = '\0' + _valor[0].ToString();
                else _valor = tmpstr + _valor[0];
            }
            else
            {
                tmp = MioConv.ToDouble(_valor[0]);
                tmp += Math.Pow(2, val);
                tmpstr = MioConv.ToStr(tmp);
                if (tmpstr == "") 
                    _valor = '\0' + _valor[0].ToString();
                else _valor = _valor[1] + tmpstr;
            }
        }

        public SemaforoTipos SemaforoTipos
        {
            get { return _SemaforoTipos; }
        }

        public string Operador
        {
            get { return _Operador; }
        }

        private Posto _posto;

        public Posto Posto
        {
            get { return _posto; }
            set { _posto = value; }
        }

        /// <summary>
        /// Same effect as setting ForceResult. Only the code changes, so Motivo, Permit and the
        /// nested results are read against the new code.
        /// </summary>
        public void ChangeResult(Results result)
        {
            _result = result;
        }

        /// <summary>
        /// Rebuilds a result from a string made by ToFrame. Fields that are not in the frame keep
        /// their initializers.
        /// </summary>
        public AccessResults(string frame)
        {
            FromFrame(frame);
        }

        public long Regra
        {
            get { return _Regra; }
            set { _Regra = value; }
        }

        public AccessSalasResults SalaResults
        {
            get { return _salaresult; }
        }

        public UserAccessResults UserAccessResults
        {
            get { return _userresult; }
        }

        public string Valor
        {
            get { return _valor; }
        }

        public AcessoLocal LocalPai
        {
            get { return _localpai; }
        }

        public AcessoLocal Local
        {
            get { return _local; }
        }

        public AccessTypes AccessTypes
        {
            get { return _tipo; }
        }

        public AcessoPonto AcessoPonto
        {
            get { return _ap; }
        }

        public string AcessoPontoNome
        {
            // Returns an empty string instead of throwing when no access point is set.
            get { if (AcessoPonto != null) return AcessoPonto.Nome; return ""; }
        }

        public Cartao Cartao
        {
            get { return _c; }
        }

        public Chamada chamada
        {
            get { return _chamada; }
        }

        public long GrupoUtilizadorID
        {
            get { return _GrupoUtilizadorID; }
        }

        /// <summary>
        /// Write-only way to overwrite the code; it does the same as ChangeResult.
        /// </summary>
        public Results ForceResult
        {
            set 
            {
                _result = value;
            }
        }

        public Results Result
        {
            get { return _result; }
        }

        public bool UserEscola()
        {
            return _result == Results.UserEscola;
        }
        /// <summary>
        /// For UserEscola and UserSala, the answer comes from the nested user or room result, which
        /// must then be present. Any other code is allowed only when its value is above zero. For
        /// example, Autorizado (1) and Registo_Manual (1000) permit, while Negado (-1) and
        /// Tipo_de_acesso_desconhecido (0) do not.
        /// </summary>
        public bool Permit
        {
            get
            {
                if (_result == Results.UserEscola)
                    return _userresult.Permit;
                else if (_result == Results.UserSala)
                    return _salaresult.Permit;
                return (int)_result > 0;
            }
        }

        /// <summary>
        /// Whether this pass should change occupancy. It is a permitted result that is not
        /// temporary, time-exceeded or a time-clock registration, so Autorizado counts and
        /// Autorizado_RelogioPonto does not.
        /// </summary>
        public bool ContaLotacao
        {
            get
            {
                return Permit && _result != Results.Autorizado_temporario &&
                            _result != Results.Autorizado_Tempo_excedido &&
                            _result != Results.Autorizado_RelogioPonto;
            }
        }

        public bool Regista
        {
            get
            {
                return RegistaUtilizador();
            }
        }

        /// <summary>
        /// estes são os resultados que são registados na tabela movimentosAll
        /// </summary>
        /// <returns></returns>
        private bool RegistaUtilizador()
        {
            // Every listed case and the default return true, so Regista is true for any code,
            // including codes added to the enum later.
            switch (_result)
            {
                case Results.Tipo_de_acesso_desconhecido:
                case Results.Negado_AntiPassBackTipoAcessoInvalido:
                case Results.Negado_GeneroInvalido:
                case Results.Negado_SemPontosAcesso:
                case Results.Negado_SemRegra:
                case Results.Negado_Fora_Horario:
                case Results.Negado_Fora_Horario_Funcionamento:
                case Results.Negado_Nao_Entrou_Zona:
                case Results.Negado_Excedeu_tempo:
                case Results.Negado_Acesso_Indevido:
                case Results.Negado_lotacao_excedida:
                case Results.Negado_Nao_Entrou:
                case Results.Negado_Nao_Saiu:
                case Results.Negado_Movimento_Invalido:
                case Results.Negado_Local_Invalido:
                case Results.Negado_por_cartao_expirado:
                case Results.Negado_Sem_acessos_validos:
                case Results.NegadoParqueSemPosPagamento:
                case Results.Negado_Local_Errado:
                case Results.Negado:

                case Results.Autorizado:
                case Results.Autorizado_grupo_especial:
                case Results.Autorizado_temporario:
                case Results.Autorizado_Tempo_excedido:
                case Results.Autorizado_Saida_automática:
                case Results.Autorizado_RelogioPonto:
                case Results.Registo_Manual:

                case Results.UserEscola:
                    return true;


                case Results.UtilizadorNull:
                    return true;
                case Results.Negado_Dupla_Passagem:
                case Results.Negado_por_cartao_bloqueado:
                case Results.Negado_Nao_Saio_Filho:
                case Results.Negado_Acesso_Antes_Tempo:
                case Results.CardNull:
                default:
                    return true;
            }
        }

        public AcessoRegra AcessoRegra
        {
            get { return _AcessoRegra; }
        }

        public string MotivoManual
        {
            set { _motivomanual = value; }
        }

        public Utilizador Ut
        {
            get { return _Ut; }
        }

        public DateTime Data
        {
            get { return _Data; }
        }

        public DateTime Hora
        {
            get { return _Hora; }
        }

        /// <summary>
        /// Formats only the time part of Hora, using the resource format MioResources.hms.
        /// </summary>
        public string HoraAsStr
        {
            get { return MioConv.TimeToStr(_Hora, MioResources.hms); }
        }

        /// <summary>
        /// Joins the calendar date of Data with the clock time of Hora, milliseconds included. For
        /// example, Data 2 March and Hora 09:15:30.250 give 2 March 09:15:30.250.
        /// </summary>
        public DateTime DataHora
        {
            get { return new DateTime(Data.Year, Data.Month, Data.Day, Hora.Hour, Hora.Minute, Hora.Second, Hora.Millisecond); }
        }

        public bool Manual
        {
            get { return _manual; }
            set { _manual = value; }
        }

        public string Obs
        {
            get { return _Obs; }
            set { _Obs = value; }
        }

        /// <summary>
        /// Writes eight pipe-separated fields: code as an integer, date, time, user ID, access type
        /// as an integer, access point ID, card ID, and manual flag as "1" or "0". A missing user,
        /// access point or card is written as 0. For example, Autorizado for user 42 at point 7
        /// with no card, not manual, gives "1|date|time|42|type|7|0|0".
        /// </summary>
        public string ToFrame()
        {
            int res = (int)_result;
            string ret = "";
            ret += res.ToString() + "|";
            ret += MioConv.DateToStr(Data, "") + "|";
            ret += MioConv.TimeToStr(Hora) + "|";
            if (Ut != null)
                ret += Ut.UtilizadorID.ToString() + "|";
            else ret += "0|";

            ret += ((int)AccessTypes).ToString() + "|";
            if (AcessoPonto != null)
                ret += AcessoPonto.AcessoPontoID.ToString() + "|";
            else ret += "0|";
            if (Cartao != null)
                ret += Cartao.CartaoID.ToString() + "|";
            else ret += "0|";

            ret += FromBool(_manual);
            // For a school result, the nested frame is appended between pipes. The trailing pipe
            // leaves an empty last field that FromFrame leaves out when rebuilding the nested
            // frame.
            if (_result == Results.UserEscola && _userresult != null)
            {
                ret += "|";
                ret += _userresult.ToFrame();
                ret += "|";
            }
            return ret;
        }

        private void FromFrame(string frame)
        {
            // A null or empty frame leaves the object as the constructor found it. A frame with
            // fewer than eight fields fails when a missing index is read.
            if (String.IsNullOrEmpty(frame)) return;
            string[] parameters = frame.Split('|');
            _result = (AccessResults.Results)MioConv.ToInt(parameters[0]);
            _Data = GetData(parameters[1]);
            _Hora = GetHora(parameters[2]);
            // Both timestamps end up with the frame's date and time, at whole-second precision.
            // Sub-second parts are dropped, so DataHora after a round trip has zero milliseconds.
            _Data = new DateTime(_Data.Year, _Data.Month, _Data.Day, _Hora.Hour, _Hora.Minute, _Hora.Second);
            _Hora = new DateTime(_Data.Year, _Data.Month, _Data.Day, _Hora.Hour, _Hora.Minute, _Hora.Second);
            // Each ID is loaded again from the database. An ID of 0, or one that no longer exists,
            // gives null.
            _Ut = getUtilizador(MioConv.ToLong(parameters[3]));
            _tipo = (AccessTypes)MioConv.ToInt(parameters[4]);
            _ap = getAcessoPonto(MioConv.ToLong(parameters[5]));
            _c = getCartao(MioConv.ToLong(parameters[6]));
            _manual = ToBool(parameters[7]);
            if (_result == Results.UserEscola)
            {
                string res = "";
                // Joins fields 8 up to the one before last with pipes again, because the nested
                // frame's own separators were split as well. For example,
                // "2000|d|t|5|1|3|0|0|a|b|" gives 11 parts, and indices 8 and 9 rebuild "a|b".
                for (int i = 8; i < parameters.Length-1; i++)
                {
                    if (res!="") res += "|";
                    res += parameters[i];
                }
                _userresult = new UserAccessResults(res);
            }
        }

        /// <summary>
        /// Counterpart of ToBool for the manual flag in frames.
        /// </summary>
        public string FromBool(bool value)
        {
            if (value) return "1";
            else return "0";
        }

        public bool ToBool(string value)
        {
            // Only the exact string "1" is true; any other value, including "true", is false.
            if (value == "1") return true;
            else return false;
        }

        private DateTime GetData(string data)
        {
            return MioConv.ToDate(data);
        }

        private DateTime GetHora(string hora)
        {
            return MioConv.ToTime(hora);
        }

        /// <summary>
        /// Returns null when no card row has this ID.
        /// </summary>
        private Cartao getCartao(long id)
        {
            Cartao c = new Cartao(Sige3AppBase.Database);
            if (c.Select(id)) return c;
            return null;
        }

        private AcessoPonto getAcessoPonto(long id)
        {
            AcessoPonto ap = new AcessoPonto(Sige3AppBase.Database);
            if (ap.Select(id)) return ap;
            return null;
        }

        private Utilizador getUtilizador(long id)
        {
            Utilizador u = new Utilizador(Sige3AppBase.Database);
            if (u.Select(id)) return u;
            return null;
        }

        /// <summary>
        /// Builds the display reason from localized resources. Most denials read "Negado - detail".
        /// Codes without a case, such as Tipo_de_acesso_desconhecido or UserAcompanhante, give an
        /// empty string.
        /// </summary>
        public string Motivo
        {
            get
            {
                switch (_result)
                {
                    case Results.Autorizado:
                        return MioResources.Autorizado;
                    case Results.Autorizado_grupo_especial:
                        return MioResources.Autorizado + " - " + MioResources.Grupo_Especial;
                    case Results.Autorizado_Tempo_excedido:
                        return MioResources.Autorizado + " - " + MioResources.TempoExcedido;
                    case Results.Autorizado_temporario:
                        return MioResources.Autorizado + " - " + MioResources.Temporario;
                    case Results.Autorizado_Saida_automática:
                        return MioResources.SaidaAutomatica;


                    case Results.Negado:
                        // A plain denial shows the reason supplied with the movement when there is
                        // one, and falls back to the generic denied text otherwise.
                        if (String.IsNullOrEmpty(_motivomanual)) return MioResources.Negado;
                        return _motivomanual;
                    case Results.Negado_Fora_Horario_Funcionamento:
                        return MioResources.Negado + " - " + MioResources.Fora_do_horario_de_funcionamento;
                    case Results.Negado_Fora_Horario:
                        return MioResources.Negado + " - " + MioResources.Fora_do_horario;
                    case Results.Negado_Excedeu_tempo:
                        return MioResources.Negado + " - " + MioResources.Excedeu_o_tempo;
                    case Results.Negado_Acesso_Indevido:
                        return MioResources.Negado + " - " + MioResources.Acesso_indevido;
                    case Results.Negado_Local_Errado:
                        return MioResources.Negado + " - " + MioResources.Local_errado;
                    case Results.Negado_Local_Invalido:
                        return MioResources.Negado + " - " + MioResources.Local_invalido;
                    case Results.Negado_lotacao_excedida:
                        return MioResources.Negado + " - " + MioResources.Lotacao_excedida;
                    case Results.Negado_Movimento_Invalido:
                        return MioResources.Negado + " - " + MioResources.Movimento_invalido;
                    case Results.Negado_Nao_Entrou:
                        return MioResources.Negado + " - " + MioResources.Nao_entrou;
                    case Results.Negado_Nao_Entrou_Zona:
                        return MioResources.Negado + " - " + MioResources.Nao_entrou_na_zona;
                    case Results.Negado_Nao_Saiu:
                        return MioResources.Negado + " - " + MioResources.Nao_saiu;
                    case Results.Negado_SemPontosAcesso:
                        return MioResources.Negado + " - " + MioResources.Sem_pontos_de_acesso;
                    case Results.Negado_SemRegra:
                        return MioResources.Negado + " - " + MioResources.Sem_regra_valida;
                    case Results.UtilizadorNull:
                        return MioResources.Negado + " - " + MioResources.UtilizadorDesconhecido;
                    case Results.Negado_Acesso_Antes_Tempo:
                        return MioResources.Negado + " - " + MioResources.Acesso_antes_do_tempo;
                    case Results.Negado_Nao_Saio_Filho:
                        return MioResources.Negado + " - " + MioResources.Nao_saiu_local_dentro;
                    case Results.Negado_por_cartao_expirado:
                        return MioResources.Negado + " - " + MioResources.CartaoComValidadeExpirada;

                    case Results.Autorizado_RelogioPonto:
                        return MioResources.Autorizado_relogio_ponto;

                    case Results.NegadoParqueSemPosPagamento:
                        return MioResources.Negado + " - " + MioResources.Parque_sem_pagamento_ou_tempo_de_saida_expirado;

                    case Results.Negado_Sem_acessos_validos:
                        return MioResources.Negado + " - " + MioResources.Sem_acessos_validos;

                    case Results.Negado_por_cartao_bloqueado:
                        return MioResources.Negado + " - " + MioResources.Bloqueado;

                    case Results.Negado_Dupla_Passagem:
                        return MioResources.Negado + " - " + MioResources.Dupla_Passagem;

                    case Results.Negado_GeneroInvalido:
                        return MioResources.Negado + " - " + MioResources.GeneroInvalido;

                    case Results.CardNull:
                        return MioResources.Negado + " - " + MioResources.CartaoNaoExiste;

                    case Results.Negado_AntiPassBackTipoAcessoInvalido:
                        return "AntiPassBack inválido para Tipo Acesso.";

                    // Manual registrations show only the supplied reason, which may be empty.
                    case Results.Registo_Manual:
                        return _motivomanual;

                    // Defers to the nested result; for these two codes that object has to be set.
                    case Results.UserEscola:
                        return _userresult.Motivo;

                    case Results.UserSala:
                        return _salaresult.Motivo;

                    case Results.NegadoQrCodeExpirado:
                        return MioResources.NegadoQrCodeExpirado;
                        
            
                }
                return "";
            }
        }

        /// <summary>
        /// Logs and displays show the reason text rather than the code.
        /// </summary>
        public override string ToString()
        {
            return Motivo;
        }

        //armazenar autorização para o pós pagamento efetuar o registo não pago a posteriori
        public bool RegistaMovimentoPP
        {
            get { return _registaMovimentoPosPago; }
        }
        /// <summary>
        /// Records the rule and marks that the post-payment registration should be made. Nothing in
        /// this class resets the flag to false.
        /// </summary>
        internal void RegistaMovimentoPosPago(long regra)
        {
            _Regra = regra;
            _registaMovimentoPosPago = true;
        }

        /// <summary>
        /// armazenar autorização para o pré pagamento efetuar o registo. 
        /// </summary>
        public bool registaMovimentoPrePago
        {
            get { return _registaMovimentoPrePago; }

        }
        /// <summary>
        /// Like the post-payment variant, but also keeps the user rule that the pre-payment
        /// registration needs.
        /// </summary>
        internal void RegistaMovimentoPrePago(long regra, AcessoRegraUtilizador acessoRegraUtilizador)
        {
            _Regra = regra;
            _acessoRegraUtilizador = acessoRegraUtilizador;
            _registaMovimentoPrePago = true;
        }
        /// <summary>
        /// Caso se tenha carregado pela regra X para permitir a entrada, esta pode estar associadaa a uma regra de tempos (Tempos horários gerais del),
        /// que por sua vez pode estar associada a outras regras de horários que aí são atribuidas a determinados dias e horas.
        /// </summary>
        public AcessoTimeUtilizador RegraUtilizador
        {
            get { return _regrautilizador; }
        }

        /// <summary>
        /// Caso se tenha carregado pela regra X para permitir a entrada, aparece sempre associada, esta é uma regra que permite de forma geral
        /// os horários em que os utilizadores podem flutuar. Nesta encontrarão os pontos de acesso que podem utilizar e os horários.
        /// </summary>
        public AcessoRegraUtilizador AcessoRegraUtilizador
        {
            get { return _acessoRegraUtilizador; }
        }

        #region create result
        /// <summary>
        /// {{ METODO DE INICIALIZAÇÃO, QUE TRATA DE PREENCHER OS DADOS DO AccessResults 9/7/2015 }}
        /// </summary>
        /// <param name="ar"></param>
        /// <returns></returns>
        public static AccessResults SalaResult(AccessSalasResults ar)
        {
            // Room results keep their decision in the nested room result, which Permit and Motivo
            // then defer to. The room result's InOut value is cast straight to AccessTypes, and no
            // access point is set.
            AccessResults ret = new AccessResults();
            ret._result = Results.UserSala;
            ret._salaresult = ar;
            ret._Ut = ar.Utilizador;
            ret._Data = ar.Data;
            ret._Hora = ar.Data;
            ret._tipo = (AccessTypes)ar.InOut;
            ret._motivomanual = ar.Motivo;
            return ret;
        }

        /// <summary>
        /// Identification at an access point. The code UserAcompanhante is positive, so Permit is
        /// true, and both timestamps are the current time.
        /// </summary>
        public static AccessResults IdentificacaoResult(Utilizador utilizador, AcessoPonto ap)
        {
            AccessResults ar = new AccessResults();
            ar._result = Results.UserAcompanhante;
            ar._Ut = utilizador;
            ar._Data = Sige3AppBase.Now;
            ar._Hora = Sige3AppBase.Now;
            ar._tipo = AccessTypes.Identificador;
            ar._ap = ap;
            return ar;
        }

        public static AccessResults AcompanhadoResult(Chamada chamada)
        {
            AccessResults ar = new AccessResults();
            ar._chamada = chamada;
            ar._result = Results.UserAcompanhante;
            // Looks up the accompanied user by the call's reference. The chamada argument must not
            // be null, and the access point stays unset.
            ar._Ut = Utilizador.GetByID(chamada.refAcompanhado);
            ar._Data = Sige3AppBase.Now;
            ar._Hora = Sige3AppBase.Now;
            ar._tipo = AccessTypes.Identificador;
            return ar;
        }
        #endregion

        /// <summary>
        /// Shallow copy: the user, card, access point, nested results and rules are shared with the
        /// original. Changes to the code or to Obs on the copy do not affect the original.
        /// </summary>
        public AccessResults Clone()
        {
            return (AccessResults)this.MemberwiseClone();
        }

        /// <summary>
        /// Extra movement details attached by the caller; nothing in this class reads or copies it.
        /// </summary>
        public UtilizadorAcessoInfo Info { get; set; }
    }

    /// <summary>
    /// A named list type for groups of results; it adds no members to List.
    /// </summary>
    public class AccessResultsList : List<AccessResults>
    {
    }
}
