/*
 * Decides whether a user may pass an access point, and records each passage. CanAccess turns an
 * automatic or toggle request into entry or exit from the last valid access, then hands it to
 * CanAccessIn or CanAccessOut. Both first check antipassback, general suspension and the
 * repeated-access time, then apply free-access, schedule, tolerance and escort rules. The
 * RegisterAccess overloads build a UtilizadorAcesso wrapped in AccessResults and end in
 * UtilizadorAcesso.RegisterAcesso. Most members read the user in ut, so an instance made with the
 * parameterless constructor needs ut assigned first; several properties query the database on
 * every read.
 */
using System;

using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;

using QuabeLor.Business.Acessos.UltimosTempos;
using QuabeLor.Business.ControloAcessos;

using QuabeLor.Business.ControloAcessos.Results;
using QuabeLor.Business.Utilizadores.Suspensoes;

using QuabeLor.Business.Acessos.Acompanhados;
using QuabeLor.Business.ChamadaAcompanhantes;

namespace QuabeLor.Business.Utilizadores.Acessos
{
    public class Acessos
    {
        #region Variaveis privadas
        /// <summary>
        /// Cached result of UltimoTempoList.GetByUtilizadorData for the date held in _furosData;
        /// only GetFuros fills or clears it.
        /// </summary>
        private UltimoTempoList _furos;
        /// <summary>
        /// Date the cached list belongs to; a request for any date that MioCompare.Dates reports as
        /// different drops the cache.
        /// </summary>
        private DateTime _furosData = MioTime.Default;
        #endregion

        #region Construtor
        public Acessos()
        {
        }

        public Acessos(Utilizador ut)
        {
            this.ut = ut;
        }
        #endregion

        #region Propriedades
        internal Utilizador ut { get; set; }
        #endregion

        #region Metodos privados
        /// <summary>
        /// Returns the cached list when the requested date matches the cached one, otherwise loads
        /// the list for the new date and remembers both. CanAccessOut uses it for the free-period
        /// check, so repeated exit checks on the same day reuse one query.
        /// </summary>
        private UltimoTempoList GetFuros(DateTime data)
        {
            // The cache is cleared before the null test so a list loaded for another date is never
            // returned.
            if(MioCompare.Dates(_furosData, data) != 0) _furos = null;
            if(_furos != null) return _furos;
            
            // If the loader returns null, the date is still stored, but the null list makes the
            // next call query again.
            _furosData = data;
            _furos = UltimoTempoList.GetByUtilizadorData(ut, data);
            return _furos;
        }
        #endregion

        #region Metodos Publicos
        /// <summary>
        /// Automatico and Alterar are both replaced by the direction computed from the last valid
        /// access. Any other type that is neither Entrada nor Saida falls through to
        /// Tipo_de_acesso_desconhecido.
        /// </summary>
        public UserAccessResults CanAccess(DateTime data, AccessTypes tipo, bool antipassback, long pontoid, AcessoLocal al)
        {
            if(tipo == AccessTypes.Automatico || tipo == AccessTypes.Alterar) tipo = CalculateNewAcesso();
            switch(tipo)
            {
                case AccessTypes.Entrada:
                    return CanAccessIn(data, antipassback, pontoid, al);
                case AccessTypes.Saida:
                    return CanAccessOut(data, antipassback, pontoid, al);
            }
            return new UserAccessResults(UserAccessResults.Results.Tipo_de_acesso_desconhecido, AccessTypes.Automatico);
        }

		/// <summary>
		/// Rules run in a fixed order and the first match returns. Every authorised result also
		/// records, for users with SaidaAcompanhado, the escort found by a card passage at this
		/// point. Moving a check changes which reason is reported, and possibly the outcome.
		/// </summary>
		private UserAccessResults CanAccessIn(DateTime data, bool antipassback, long pontoid, AcessoLocal al)
		{
            // Antipassback applies only to students: one already inside cannot enter again.
            if(ut.IsTipo(UtilizadorTipos.aluno) && antipassback && ut.Acessos.IsIn()) return new UserAccessResults(UserAccessResults.Results.Negado_por_estar_dentro, AccessTypes.Entrada);
            if(ut.IsSuspenso(UtilizadorSuspensaoTipos.Geral)) return new UserAccessResults(UserAccessResults.Results.Negado_por_estar_suspenso, AccessTypes.Entrada);
            // A TempoAcessoRepetido of zero turns the repeat check off. A user with no row for
            // this local passes it.
            if (al.TempoAcessoRepetido != 0)
            {
                QuabeLor.Business.ControloAcessos.AcessoLocalUtilizadorList AcessoLocalUtilizadorList = new ControloAcessos.AcessoLocalUtilizadorList(Sige3.Business.Sige3AppBase.Database);
                AcessoLocalUtilizadorList.SelectRowByUtilizadorLocal(ut.UtilizadorID, al.ID);
                if (AcessoLocalUtilizadorList.Count > 0)
                {
                    if (!AcessoLocalUtilizadorList.TempoAcessosRepetidos(al.TempoAcessoRepetido))
                    {
                        return new UserAccessResults(UserAccessResults.Results.Negado_Acesso_Antes_Tempo, AccessTypes.Entrada);
                    }
                }
            }
        // When only exits are controlled, any entry that survived the checks above is authorised,
        // and the schedule is never built.
        if (MioApplication.SIGE.Params.Acessos.SoControlaSaidas)
            {
                UserAccessResults res = new UserAccessResults(UserAccessResults.Results.Autorizado_por_ter_acesso_livre, AccessTypes.Entrada);
                if (ut.UtilizadorAnoLectivo.SaidaAcompanhado) res.Acompanhante = ut.ExistePassagemCartaoAcompanhante(data, pontoid, AccessTypes.Entrada);
                return res;
            }
            // Built here, before the free-access test, although only the checks after that test
            // read it.
            Horario h = new Horario(ut, data);
            if (ut.UtilizadorAnoLectivo.AcessoLivre)
            {
                UserAccessResults res = new UserAccessResults(UserAccessResults.Results.Autorizado_por_ter_acesso_livre, AccessTypes.Entrada);
                if (ut.UtilizadorAnoLectivo.SaidaAcompanhado) res.Acompanhante = ut.ExistePassagemCartaoAcompanhante(data, pontoid, AccessTypes.Entrada);
                return res;
            }
            // A user with no schedule entries for the date may enter at any time.
            if(h.Count == 0)
            {
                UserAccessResults res = new UserAccessResults(UserAccessResults.Results.Autorizado, AccessTypes.Entrada);
                if(ut.UtilizadorAnoLectivo.SaidaAcompanhado) res.Acompanhante = ut.ExistePassagemCartaoAcompanhante(data, pontoid, AccessTypes.Entrada);
                return res;
            }

            // A PodeEntrar refusal denies at once, before the in-schedule and tolerance checks get
            // a chance.
            if (!h.PodeEntrar(data)) return new UserAccessResults(UserAccessResults.Results.Negado_por_estar_fora_horario, AccessTypes.Entrada);
            
            if (h.IsInHorario(data))
            {
                UserAccessResults res = new UserAccessResults(UserAccessResults.Results.Autorizado_por_estar_dentro_do_horário, AccessTypes.Entrada);
                if(ut.UtilizadorAnoLectivo.SaidaAcompanhado) res.Acompanhante = ut.ExistePassagemCartaoAcompanhante(data, pontoid, AccessTypes.Entrada);
                return res;
            }

            // Tolerance is compared with FaltaParaInicio. For example, with tol 10, a result of 8
            // authorises and a result of 12 reaches the denial at the end.
            int tol = MioApplication.SIGE.Params.Acessos.ToleranciaEntrada;
            
            // A zero tolerance authorises every entry that PodeEntrar allowed but that falls
            // outside the schedule.
            if(tol == 0)
            {
                UserAccessResults res = new UserAccessResults(UserAccessResults.Results.Autorizado_por_tolerâcia_de_entrada_igual_a_zero, AccessTypes.Entrada);
                if(ut.UtilizadorAnoLectivo.SaidaAcompanhado) res.Acompanhante = ut.ExistePassagemCartaoAcompanhante(data, pontoid, AccessTypes.Entrada);
                return res;
            }

            if(h.FaltaParaInicio(data) <= tol)
            {
                UserAccessResults res = new UserAccessResults(UserAccessResults.Results.Autorizado_por_estar_dentro_da_tolerância_de_entrada, AccessTypes.Entrada);
                if(ut.UtilizadorAnoLectivo.SaidaAcompanhado) res.Acompanhante = ut.ExistePassagemCartaoAcompanhante(data, pontoid, AccessTypes.Entrada);
                return res;
            }
            
            return new UserAccessResults(UserAccessResults.Results.Negado_por_estar_fora_horario, AccessTypes.Entrada);
		}
        /// <summary>
        /// Exit rules run in order and the first match returns. Escorted users are decided entirely
        /// inside their own block and never reach the schedule rules below.
        /// </summary>
        private UserAccessResults CanAccessOut(DateTime data, bool antipassback, long pontoid, AcessoLocal al)
        {
            if(ut.IsTipo(UtilizadorTipos.aluno) && antipassback && !ut.Acessos.IsIn()) return new UserAccessResults(UserAccessResults.Results.Negado_por_estar_fora, AccessTypes.Entrada);
            if(ut.IsSuspenso(UtilizadorSuspensaoTipos.Geral)) return new UserAccessResults(UserAccessResults.Results.Negado_por_estar_suspenso, AccessTypes.Saida);
            if (al.TempoAcessoRepetido != 0)
            {
                QuabeLor.Business.ControloAcessos.AcessoLocalUtilizadorList AcessoLocalUtilizadorList = new ControloAcessos.AcessoLocalUtilizadorList(Sige3.Business.Sige3AppBase.Database);
                AcessoLocalUtilizadorList.SelectRowByUtilizadorLocal(ut.UtilizadorID, al.ID);
                if (AcessoLocalUtilizadorList.Count > 0)
                {
                    if (!AcessoLocalUtilizadorList.TempoAcessosRepetidos(al.TempoAcessoRepetido))
                    {
                        return new UserAccessResults(UserAccessResults.Results.Negado_Acesso_Antes_Tempo, AccessTypes.Saida);
                    }
                }
            }

            // Free access authorises the exit before any escort requirement is looked at.
            if (ut.UtilizadorAnoLectivo.AcessoLivre) return new UserAccessResults(UserAccessResults.Results.Autorizado_por_ter_acesso_livre, AccessTypes.Saida);
            if(ut.UtilizadorAnoLectivo.SaidaAcompanhado)
            {
                // An escorted user with no authorised adults can never leave.
                if(ut.AdultosAutorizados.Count == 0) return new UserAccessResults(UserAccessResults.Results.Negado_sem_acompanhante, AccessTypes.Saida);
                // A call registered for the user on this date wins over every other escort source,
                // but only at the points it is valid for. The call and its escort are copied into
                // the result.
                Chamada chamada = ChamadaList.GetByUtilizadorData(ut.ID, data);
                if(chamada != null)
                {
                    if(!chamada.AcessoPontoValido(pontoid)) return new UserAccessResults(UserAccessResults.Results.Negado_local_errado, AccessTypes.Saida);

                    UserAccessResults resc = new UserAccessResults(UserAccessResults.Results.Autorizado_com_acompanhante, AccessTypes.Saida);
                    resc.Acompanhante = chamada.refAcompanhante;
                    resc.Chamada = chamada;
                    return resc;
                }

                // Without a call, the escort comes from the automatic-call path or from a card
                // passage, depending on the porter parameter. Zero or a negative value means no
                // escort.
                long acompanhante = 0;
                if(MioApplication.SIGE.Porteiro.Params.ChamaTodosAcompanhadosAutomaticamente)
                    acompanhante = ut.ExisteChamadaAcompanhado();
                else
                    acompanhante = ut.ExistePassagemCartaoAcompanhante(data, pontoid, AccessTypes.Saida);

                if(acompanhante <= 0) return new UserAccessResults(UserAccessResults.Results.Negado_sem_acesso_acompanhante, AccessTypes.Saida);
                AcessosAcompanhadosList l = AcessosAcompanhadosList.GetByUser(ut);
                // An escort missing from the user's escort list skips the expiry test and is still
                // authorised. Expiry is measured against Sige3AppBase.Now, not against data.
                AcessosAcompanhados aa = l.Find(p => p.refUtilizadorAcompanhante == acompanhante);
                if(aa != null) if(Sige3.Business.Sige3AppBase.Now > aa.DataValidade) { return new UserAccessResults(UserAccessResults.Results.Negado_acompanhante_validade_expirada, AccessTypes.Saida); }
                UserAccessResults res = new UserAccessResults(UserAccessResults.Results.Autorizado_com_acompanhante, AccessTypes.Saida);
                res.Acompanhante = acompanhante;
                return res;
            }
            // Schedule-based exits, first match wins: exit time, a break the user may use, lunch,
            // a free period (only with AcessoFuros, using the cached list), a special authorised
            // exit, then the last period.
            Horario h = new Horario(ut, data);

            if(h.IsHoraSaida(data)) return new UserAccessResults(UserAccessResults.Results.Autorizado_por_estar_fora_do_horário, AccessTypes.Saida);
            if(h.ComIntervalos.IsOut(data, ut.UtilizadorAnoLectivo.AcessoIntervalos))
                return new UserAccessResults(UserAccessResults.Results.Autorizado_por_estar_em_intervalo, AccessTypes.Saida);
            if(ut.CheckAlmoco(data) && h.IsInAlmoco(data)) return new UserAccessResults(UserAccessResults.Results.Autorizado_por_estar_na_hora_de_almoço, AccessTypes.Saida);
            if(ut.UtilizadorAnoLectivo.AcessoFuros && h.IsInFuro(data, this.GetFuros(data))) return new UserAccessResults(UserAccessResults.Results.Autorizado_por_ser_um_furo, AccessTypes.Saida);
            if(ut.SaidasAutorizadas.CanAcessOut(data)) return new UserAccessResults(UserAccessResults.Results.Autorizado_por_saida_especial, AccessTypes.Saida);

            if(ut.UtilizadorAnoLectivo.AcessoUltimoTempo)
            {
                // Manhã authorises only users who also have AcessoAlmoco. In always authorises.
                // Any other result falls through to the plain denial.
                switch(h.IsInUltimoTempo(data, ut))
                {
                    case Horario.UltimoTempoResult.Manhã:
                        if(ut.UtilizadorAnoLectivo.AcessoAlmoco) return new UserAccessResults(UserAccessResults.Results.Autorizado_por_ser_último_tempo_antes_de_almoço, AccessTypes.Saida);
                        return new UserAccessResults(UserAccessResults.Results.Negado, AccessTypes.Saida);
                    case Horario.UltimoTempoResult.In:
                        return new UserAccessResults(UserAccessResults.Results.Autorizado_por_ser_último_tempo, AccessTypes.Saida);
                }
            }

            return new UserAccessResults(UserAccessResults.Results.Negado, AccessTypes.Saida);
        }

        /// <summary>
        /// Passes res.Data as both the date and the hour of the record.
        /// </summary>
        public UtilizadorAcesso RegisterAccess(AccessResults res)
        {
            return RegisterAccess(res, res.Cartao, res.AccessTypes, res.Data, res.Data, res.AcessoPonto, res.Motivo, res.Obs, res.Manual);
        }

        /// <summary>
        /// True when any entry exists from midnight today up to midnight tomorrow, based on
        /// Sige3AppBase.Now. The database is queried on every read.
        /// </summary>
        public bool JaEntrooHoje
        {
            get
            {
                UtilizadorAcessoList ual = new UtilizadorAcessoList(Sige3.Business.Sige3AppBase.Database);
                ual.SelectByUtilizadorPeriodo(ut, Sige3.Business.Sige3AppBase.Now.Date, Sige3.Business.Sige3AppBase.Now.Date.AddDays(1));
                return ual.Exists(p => p.InOut == AccessTypes.Entrada);
            }
        }

        /// <summary>
        /// Looks only at the first row from SelectAcessoUtilizadorIn. It returns DateTime.MinValue
        /// when there are no rows, or when that row is not an entry dated today.
        /// </summary>
        public DateTime HoraEntrada
        {
            get
            {
                QuabeLor.Business.Utilizadores.UtilizadorAcessoList lst = new QuabeLor.Business.Utilizadores.UtilizadorAcessoList(Sige3.Business.Sige3AppBase.Database);
                lst.SelectAcessoUtilizadorIn(ut.ID);
                if(lst.Count == 0 || lst[0].Data.Date != Sige3.Business.Sige3AppBase.Now.Date || lst[0].InOut != AccessTypes.Entrada) return new DateTime();
                return lst[0].Hora;
            }
        }
		
		/// <summary>
		/// The local id comes from the result's Local, otherwise from the point's Local, otherwise
		/// 0. The user recorded is r.Ut, not ut. An operator name is passed only for manual
		/// registrations made while an operator is set.
		/// </summary>
		public UtilizadorAcesso RegisterAccess(AccessResults r, Cartoes.Cartao c, AccessTypes tipo, DateTime data, DateTime hora, AcessoPonto ponto, string motivo, string obs, bool manual)
		{
            long localid = 0;
            if(r.Local != null) localid = r.Local.ID;
            else if(ponto != null && ponto.Local != null) localid = ponto.Local.ID;
            string oper = "";
            if(MioApplication.Operador != null) oper = manual ? MioApplication.OperadorNome : "";
            return UtilizadorAcesso.RegisterAcesso(r.Ut, tipo, data, hora, localid, manual, r, obs, oper, 0, ponto,false);
		}
		
		 /// <summary>
		 /// Builds a non-manual record with an empty motive and observation at the given local, and
		 /// wraps it with the DesligaVermelho semaphore. ponto must be non-null because its ID is
		 /// read.
		 /// </summary>
		 public UtilizadorAcesso RegisterAccessSaidaAuto(AccessTypes tipo, DateTime data, DateTime hora, AcessoPonto ponto, AccessValidation av, AcessoLocal local)
        {
            UtilizadorAcesso ua = new UtilizadorAcesso(ut.Database);
            ua.Data = data;
			ua.Hora = hora;
            ua.TipoAcesso = av;
            ua.InOut = tipo;
            ua.Local = local;
            ua.refPontoAcesso = ponto.ID;
            ua.Manual = false;
            ua.Motivo = "";
            ua.Obs = "";
            ua.Operador = MioApplication.OperadorNome;
            ua.Utilizador = ut;
            AccessResults res = new AccessResults(ua, true, ControloAcessos.Results.SemaforoTipos.DesligaVermelho);
            return RegisterAccess(res);
		}

      
        /// <summary>
        /// Same construction as the automatic exit, but the local comes from ponto.Local and the
        /// manual flag, motive and observation come from the caller. ponto must be non-null.
        /// </summary>
        public UtilizadorAcesso RegisterAccess(AccessTypes tipo, DateTime data, DateTime hora, AcessoPonto ponto, string motivo, string obs, bool manual,AccessValidation av)
        {
            UtilizadorAcesso ua = new UtilizadorAcesso(ut.Database);
            ua.Data = data;
			ua.Hora = hora;
            ua.TipoAcesso = av;
            ua.InOut = tipo;
            ua.Local = ponto.Local;
            ua.refPontoAcesso = ponto.ID;
            ua.Manual = manual;
            ua.Motivo = motivo;
            ua.Obs = obs;
            ua.Operador = MioApplication.OperadorNome;
            ua.Utilizador = ut;
            AccessResults res = new AccessResults(ua);
            return RegisterAccess(res);
		}

        /// <summary>
        /// Only Entrada or Saida can come out of this. In exits-only mode it is always Saida, with
        /// no previous access it is Entrada, and otherwise it is the opposite of the last valid
        /// access: last Entrada gives Saida.
        /// </summary>
        private AccessTypes CalculateNewAcesso()
        {
            if(MioApplication.SIGE.Params.Acessos.SoControlaSaidas) return AccessTypes.Saida;

            AcessoLocalUtilizador ua = LastAcesso;
            if(ua == null) return AccessTypes.Entrada;
            if(ua.Tipo == AccessTypes.Entrada) return AccessTypes.Saida;
            return AccessTypes.Entrada;
        }

        /// <summary>
        /// Re-read from the database on each access, so IsIn and CalculateNewAcesso each issue
        /// their own query.
        /// </summary>
        public AcessoLocalUtilizador LastAcesso
        {
            get
            {
                return AcessoLocalUtilizadorList.GetLastValid(Sige3.Business.Sige3AppBase.Database, ut);
            }
        }

        public UtilizadorAcesso LastAcessoHoje
        {
            get
            {
                return LastRegistoUtilizador(ut);
            }
        }
        /// <summary>
        /// Returns the most recent record only when MioCompare.Dates puts it on today's date,
        /// otherwise null.
        /// </summary>
        private UtilizadorAcesso LastRegistoUtilizador(Utilizador ut)
        {
            QuabeLor.Business.Utilizadores.UtilizadorAcessoList lst = new QuabeLor.Business.Utilizadores.UtilizadorAcessoList(ut.Database);
            lst.SelectRowLastByUtlilizador(ut.ID);
            if (lst.Count == 0) return null;
            if (MioCompare.Dates(lst[0].Data, Sige3.Business.Sige3AppBase.Now) == 0) return lst[0];
            return null;
        }
        /// <summary>
        /// Only Automatico is resolved here. Alterar is returned unchanged, unlike in CanAccess.
        /// </summary>
        public AccessTypes GetNextTipo(AccessTypes io)
        {
            if(io != AccessTypes.Automatico) return io;
            return CalculateNewAcesso();
        }

        /// <summary>
        /// A user with no valid access on record counts as outside.
        /// </summary>
        public bool IsIn()
        {
            AcessoLocalUtilizador ua = LastAcesso;
            if(ua == null) return false;
            return ua.Tipo == AccessTypes.Entrada;
        }

        /// <summary>
        /// Does not use ut. A null or DBNull count gives 0. Any other value is unboxed to int, so
        /// the provider must return a boxed int or the cast throws InvalidCastException.
        /// </summary>
        public int GetUtilizadoresDentro(QuabeLor.Data.Sige3.Sige3Database db)
        {
            object res = db.PropertiesProvider.UtilizadorAcessoCountIn();
            if(res == null || res.GetType() == typeof(System.DBNull)) return 0;
            return (int)res;
        }

        /// <summary>
        /// Covers the whole calendar day of data, from its midnight to the next. The provider's
        /// value is cast to int.
        /// </summary>
        public int TempoDePermanencia(Utilizador utilizador, AcessoLocal local, DateTime data)
        {
            return (int)QuabeLor.Sige3.Business.Sige3AppBase.Database.PropertiesProvider.Acesso_TempoDePermanecia(utilizador.ID, local.ID, data.Date, data.Date.AddDays(1));
        }


        #endregion
    }
}
