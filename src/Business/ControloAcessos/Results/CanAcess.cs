/*
 * Decides whether a card may pass an access point and returns an AccessResults with the outcome
 * and a semaphore setting. The static CanAccess resolves the card's Utilizador and builds an
 * instance holding the card, the user and the user's forced rules for this direction and point. It
 * then runs Acesso, which tests the point, gender, rules, opening hours, location and schedule,
 * and narrows Regras in place as it goes. CanAcessoLocal adds the anti-pass-back, double-pass,
 * temporary, repeated-card and occupancy checks, recursing into the parent location in the
 * opposite direction. After a permit, parking rules may record pre-paid or post-paid movements or
 * refuse an exit that has no payment.
 */
using System;
using QuabeLor.Types.Enums;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Business.Utilizadores.Acessos;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;
using QuabeLor.Applications;

namespace QuabeLor.Business.ControloAcessos.Results
{
    public partial class CanAcess
    {
        /// <summary>
        /// This constructor leaves the card, the user and the rules null. Members that read _cartao
        /// or Regras rely on one of the other constructors.
        /// </summary>
        public CanAcess()
        { }

        public CanAcess(Cartao c, Business.Utilizadores.Utilizador ut, AccessTypes io, AcessoPonto ponto)
        {
            _cartao = c;
            _ut = ut;
            // The rules already depend on io and ponto, and ut must be non-null because
            // GetForcedRegras is called on it.
            _arl = ut.GetForcedRegras(io, ponto);
        }

        public CanAcess(Cartao c, UtilizadorGrupo ug)
        {
            _cartao = c;
            // This constructor leaves _ut null, so Acesso skips the gender test, and CheckLotacao
            // filters occupancy groups by _ug instead of by the user's groups.
            _ug = ug;
            _arl = ug.Regras;
        }

        /// <summary>
        /// This is the one rule list the checks share. Acesso removes entries from it in place, so
        /// CheckAntiPassBack, CanAcessoLocal and the parking lookups all see only the rules that
        /// survived.
        /// </summary>
        AcessoRegraList _arl;

        public AcessoRegraList Regras
        {
            get { return _arl; }
        }

        private Utilizador _ut;
        private Cartao _cartao;

        public AccessTypes GetLastMovimento(AcessoLocal al)
        {
            // Returns the card's last movement at this location. When there is no record (null or
            // DBNull) the result is Saida, so a card with no history can make an Entrada under
            // anti-pass-back. Any other stored value is cast straight to AccessTypes.
            object data = Sige3AppBase.Database.PropertiesProvider.GetLastMovimento(al.ID, _cartao.ID);

            if (data == null || data == System.DBNull.Value)
                return AccessTypes.Saida;
            else
                return (AccessTypes)data;
        }

        private QuabeLor.Business.ControloAcessos.Results.AccessResults Acesso(DateTime dt, AccessTypes io, AcessoPonto ponto)
        {
            // The checks run in a fixed order, and the first one that fails returns a denial that
            // leaves the semaphore unchanged.
            if (ponto == null)
                return new AccessResults(AccessResults.Results.Negado_SemPontosAcesso, dt, _ut, io, ponto, _cartao, SemaforoTipos.SemAlteracao);

            // Gender is checked only when a user is known and the point is not unisex: a man is
            // refused at a women's point and a woman at a men's point.
            if (_ut != null && ponto.Tipo != AcessoPontoTipos.Unissexo)
            {
                if (_ut.Sexo == Sexos.Masculino && ponto.Tipo == AcessoPontoTipos.Feminino ||
                    _ut.Sexo == Sexos.Feminino && ponto.Tipo == AcessoPontoTipos.Masculino)
                    return new AccessResults(AccessResults.Results.Negado_GeneroInvalido, dt, _ut, io, ponto, _cartao, SemaforoTipos.SemAlteracao);
            }

            // This is tested before any filtering, so a user with no rules at all gets
            // Negado_SemRegra rather than a location denial.
            if (Regras == null || Regras.Count == 0)
                return new AccessResults(AccessResults.Results.Negado_SemRegra, dt, _ut, io, ponto, _cartao, SemaforoTipos.SemAlteracao);

            if (!ponto.VerificaHorarioFuncionamento(dt))
                return new AccessResults(AccessResults.Results.Negado_Fora_Horario_Funcionamento, dt, _ut, io, ponto, _cartao, SemaforoTipos.SemAlteracao);

            // ListaByAcessoPontos keeps only the rules for this point. If none remain, the point
            // is not among the user's places.
            Regras.ListaByAcessoPontos(ponto);
            if (Regras.Count == 0)
                return new AccessResults(AccessResults.Results.Negado_Local_Errado, dt, _ut, io, ponto, _cartao, SemaforoTipos.SemAlteracao);

            if (!Regras.VerificaLocais(ponto))
                return new AccessResults(AccessResults.Results.Negado_Local_Invalido, dt, _ut, io, ponto, _cartao, SemaforoTipos.SemAlteracao);

            // VerificaHorario drops the rules that do not allow time dt. An empty list afterwards
            // means that no rule covers this moment.
            Regras.VerificaHorario(dt, _ut, ponto);
            if (Regras.Count == 0)
                return new AccessResults(AccessResults.Results.Negado_Fora_Horario, dt, _ut, io, ponto, _cartao, SemaforoTipos.SemAlteracao);

            // The first rule still in the list is attached to the location-level result.
            return new AccessResults(CanAcessoLocal(io, ponto.Local, ponto, dt), Regras[0]);
        }

        private AccessResults CanAcessoLocal(AccessTypes io, AcessoLocal al, AcessoPonto ponto, DateTime dt)
        {
            // The first call starts at the point's own location, counts occupancy and has no child
            // location to exclude.
            return CanAcessoLocal(io, al, ponto, dt, false, null);
        }

        /// <summary>
        /// This method is recursive. When it is called for a parent location, localfilho is the
        /// child the call came from and is skipped in the descendant anti-pass-back scan, and
        /// ignoralotacao carries the child's PermiteSaidaLotado on an exit. A result from a parent
        /// call is kept in ar, so later results report al.LocalPai.
        /// </summary>
        private AccessResults CanAcessoLocal(AccessTypes io, AcessoLocal al, AcessoPonto ponto, DateTime dt, Boolean ignoralotacao, AcessoLocal localfilho)
        {
            AccessResults ar = null;
           
            //apb
            if (CheckAntiPassBack(al))
            {
                // Under anti-pass-back the direction must be known, so Denied and Invalid passes
                // are refused rather than inferred.
                if (io == AccessTypes.Denied || io == AccessTypes.Invalid)
                    return new AccessResults(AccessResults.Results.Negado_AntiPassBackTipoAcessoInvalido, dt, _ut, io, ponto, _cartao, SemaforoTipos.SemAlteracao);

                // Repeating the last direction is refused. For example, if the last movement was
                // Entrada, a new Entrada gives Negado_Nao_Saiu; two Saida movements in a row give
                // Negado_Nao_Entrou.
                if (GetLastMovimento(al) == io)
                {
                    if (io == AccessTypes.Entrada)
                        return new AccessResults(AccessResults.Results.Negado_Nao_Saiu, dt, _ut, io, ponto, _cartao, SemaforoTipos.SemAlteracao);
                    else
                        return new AccessResults(AccessResults.Results.Negado_Nao_Entrou, dt, _ut, io, ponto, _cartao, SemaforoTipos.SemAlteracao);
                }

                // The zone test runs only when the parent, the parent's zone and this location's
                // zone are all set and the two zones differ. The card must then pass
                // VerificaAcessoZona on the parent.
                if(al.LocalPai!= null && al.LocalPai.Zona!=null && al.Zona!=null)
				{		
					if(al.LocalPai.Zona != al.Zona)
					{			
						if(al.LocalPai.VerificaAcessoZona(_cartao) == false)
						{
							return new AccessResults( AccessResults.Results.Negado_Nao_Entrou_Zona, dt, _ut, io, ponto, _cartao, SemaforoTipos.SemAlteracao);
						}                        
						
					}
				}

                // The move is blocked if any descendant location under anti-pass-back last saw
                // this card make an Entrada, unless that descendant is the child this call came
                // from.
                if (AntiPassBackFilhos(al.Filhos, localfilho))
                    return new AccessResults(AccessResults.Results.Negado_Movimento_Invalido, dt, _ut, io, ponto, _cartao, SemaforoTipos.SemAlteracao);
            }
            else
            {
                //sem anti pass back
                if (io == AccessTypes.Denied || io == AccessTypes.Invalid)
                {
                    // -5 e 0
                    if (GetLastMovimento(al) == AccessTypes.Entrada)
                        io = AccessTypes.Saida;
                    else
                        io = AccessTypes.Entrada;

                    // An unknown direction has just been replaced by the opposite of the last
                    // movement: Saida if the last was Entrada, otherwise Entrada. Only these
                    // inferred passes go through the double-pass test, which reads _ut.ID.
                    if (CheckDuplaPassagem(al.ID, _ut.ID))
                    {
                        return new AccessResults(AccessResults.Results.Negado_Dupla_Passagem, dt, _ut, io, ponto, _cartao, SemaforoTipos.SemAlteracao);
                    }
                }

            }

            if (Regras.IsAcessoEscola(ponto))
            {
                // School access hands the decision to the user's own Acessos.CanAccess for this
                // point and location. This skips the temporary-rule and occupancy checks that
                // follow.
                UserAccessResults uar = _ut.Acessos.CanAccess(dt, io, false, ponto.ID, al);
                uar.Fill(_ut, dt, al);
                return new AccessResults(uar, uar.AccessTypes, ponto, SemaforoTipos.SemAlteracao);
            }
            else
            {
                // A temporary rule decides the result on its own. An Entrada is always
                // Autorizado_temporario. A Saida needs the card's last entry record here: no
                // record is refused, a stay within the rule's time is authorized, and an overrun
                // is refused only when BloqueiaTemporario is set.
                AcessoRegra rtmp = Regras.IsTemporario(al);
                if (rtmp != null)
                {
                    if (io == AccessTypes.Saida)
                    {
                        AcessoLocalUtilizador entrada = AcessoLocalUtilizadorList.GetLastByLocalCartao(Sige3AppBase.Database, al, _cartao);
                        if (entrada == null)
                            return new AccessResults(AccessResults.Results.Negado_Acesso_Indevido, dt, _ut, io, ponto, _cartao, SemaforoTipos.SemAlteracao);

                        if (entrada.DentroTempo(rtmp))
                            return new AccessResults(AccessResults.Results.Autorizado_temporario, dt, _ut, io, ponto, _cartao, SemaforoTipos.SemAlteracao);

                        if (rtmp.BloqueiaTemporario)
                            return new AccessResults(AccessResults.Results.Negado_Excedeu_tempo, dt, _ut, io, ponto, _cartao, SemaforoTipos.SemAlteracao);
                        else
                            return new AccessResults(AccessResults.Results.Autorizado_Tempo_excedido, dt, _ut, io, ponto, _cartao, SemaforoTipos.SemAlteracao);
                    }
                    else
                        return new AccessResults(AccessResults.Results.Autorizado_temporario, dt, _ut, io, ponto, _cartao, SemaforoTipos.SemAlteracao);
                }

                // The semaphore defaults to DesligaVermelho and is changed only by the occupancy
                // branches below.
                SemaforoTipos st = SemaforoTipos.DesligaVermelho;

                if (io == AccessTypes.Saida)
                {
                    if (al.refParentLocalID != 0 && al.LocalPai != null)
                    {
                        // Leaving a child location is checked as an Entrada into the parent. The
                        // parent's occupancy is ignored when this location has PermiteSaidaLotado,
                        // and a denial from the parent is returned as is.
                        ar = CanAcessoLocal(AccessTypes.Entrada, al.LocalPai, ponto, dt, al.PermiteSaidaLotado, al);
                        if (!ar.Permit)
                            return ar;
                    }
                    else
                    {
                        // With no parent to recurse into, an exit is never refused for occupancy;
                        // only the light is set. For example, with Lotacao 50, a count of 51 gives
                        // LigaVermelho and a count of 50 gives DesligaVermelho.
                        if (!ignoralotacao && al.ControlaLotacao)
                        {
                            rgLotacaoList lotacoes = new rgLotacaoList(Sige3AppBase.Database);
                            lotacoes.SelectByLocal(al.ID);

                            if (al.Lotacao < lotacoes.GetLotacao())
                                st = SemaforoTipos.LigaVermelho;
                            else
                                st = SemaforoTipos.DesligaVermelho;
                        }
                    }
                }
                else
                {
                    /* Detetar cartões múltiplos*/
                    if (al.TempoAcessoRepetido != 0)
                    {
                        // When TempoAcessoRepetido is nonzero, the card's rows must pass
                        // TempoAcessosRepetidos, otherwise the entry is refused as too soon. A
                        // card with no rows passes.
                        AcessoLocalUtilizadorList lusers = new AcessoLocalUtilizadorList(Sige3AppBase.Database);
                        lusers.SelectRowByCartao(_cartao);

                        if (lusers.Count > 0)
                        {
                            if (!lusers.TempoAcessosRepetidos(al.TempoAcessoRepetido))
                                return new AccessResults(AccessResults.Results.Negado_Acesso_Antes_Tempo, dt, _ut, io, ponto, _cartao, SemaforoTipos.SemAlteracao);
                        }
                    }

                    if (al.refParentLocalID != 0)
                    {
                        // Entering a child location is checked as a Saida from the parent with
                        // occupancy counted there, so the child's entry depends on the parent's
                        // exit rules.
                        ar = CanAcessoLocal(AccessTypes.Saida, al.LocalPai, ponto, dt, false, al);
                        if (!ar.Permit)
                            return ar;
                    }

                    if (!ignoralotacao && al.ControlaLotacao)
                    {
                        //lotacao
                        rgLotacaoList lotacoes = new rgLotacaoList(Sige3AppBase.Database);
                        lotacoes.SelectByLocal(al.ID);

                        // Only the occupancy groups that match this user or group are kept. The
                        // first matching group in list order decides: a group with ContaLotacao
                        // off enters without being counted, and a group whose own limit is above
                        // its current count enters as grupo especial.
                        AcessoLotacaoGrupoUtilizadorList algl = CheckLotacao(al);

                        if (algl != null)
                        {
                            for (int x = 0; x < algl.Count; x++)
                            {
                                if (!algl[x].ContaLotacao)
                                {
                                    if (ar == null)
                                        return new AccessResults(AccessResults.Results.Autorizado_grupo_especial, dt, _ut, io, ponto, _cartao, algl[x].refGrupoUtilizador, SemaforoTipos.SemAlteracao);
                                    else
                                        return new AccessResults(AccessResults.Results.Autorizado_grupo_especial, dt, _ut, io, ponto, _cartao, algl[x].refGrupoUtilizador, al.LocalPai, SemaforoTipos.SemAlteracao);
                                }

                                if (algl[x].Lotacao > lotacoes.GetLotacao(algl[x].refGrupoUtilizador))
                                {
                                    if (ar == null)
                                        return new AccessResults(AccessResults.Results.Autorizado_grupo_especial, dt, _ut, io, ponto, _cartao, algl[x].refGrupoUtilizador, SemaforoTipos.SemAlteracao);
                                    else
                                        return new AccessResults(AccessResults.Results.Autorizado_grupo_especial, dt, _ut, io, ponto, _cartao, algl[x].refGrupoUtilizador, al.LocalPai, SemaforoTipos.SemAlteracao);
                                }
                            }
                        }


                        // Entry is allowed while Lotacao is above the current count, and the light
                        // turns red when this entry takes the last place. For example, with
                        // Lotacao 10: a count of 8 gives DesligaVermelho, a count of 9 gives
                        // LigaVermelho, and a count of 10 gives Negado_lotacao_excedida.
                        if (al.Lotacao > lotacoes.GetLotacao())
                        {
                            if (al.Lotacao > lotacoes.GetLotacao() + 1)
                                st = SemaforoTipos.DesligaVermelho;
                            else
                                st = SemaforoTipos.LigaVermelho;

                            if (ar == null)
                                return new AccessResults(AccessResults.Results.Autorizado, dt, _ut, io, ponto, _cartao, st);
                            else
                                return new AccessResults(AccessResults.Results.Autorizado, dt, _ut, io, ponto, _cartao, 0, al.LocalPai, st);
                        }
                        else
                            return new AccessResults(AccessResults.Results.Negado_lotacao_excedida, dt, _ut, io, ponto, _cartao, SemaforoTipos.LigaVermelho);
                    }
                }

                // When a parent check ran, its Result is reused and reported with the parent
                // location; otherwise the pass is Autorizado.
                if(ar == null)
                return new AccessResults(AccessResults.Results.Autorizado, dt, _ut, io, ponto, _cartao, st);
                else
                    return new AccessResults(ar.Result, dt, _ut, io, ponto, _cartao, 0, al.LocalPai, st);
            }
        }

        internal static Boolean CheckDuplaPassagem(Int64 localid, Int64 userid)
        {
            // The test is active only when TempoDuplaPassagem is above zero. It returns true,
            // meaning a denial, when the user's last pass at this location was no more than that
            // many seconds before Sige3AppBase.Now. For example, with a limit of 10, a pass 4 or
            // 10 seconds ago is refused and a pass 11 seconds ago is not.
            if (MioApplicationBase.Instance.TempoDuplaPassagem > 0)
            {
                object data = Sige3AppBase.Database.PropertiesProvider.GetLastDataUser(localid, userid);

                if (data == null || data == System.DBNull.Value)
                    return false;
                else
                {
                    DateTime diff = (DateTime)data;

                    if ((Sige3AppBase.Now - diff).TotalSeconds > MioApplicationBase.Instance.TempoDuplaPassagem)
                    {
                        return false;
                    }
                    else
                        return true;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Depth-first search over every descendant of the given locations. It returns true at the
        /// first location under anti-pass-back whose last movement for this card is Entrada,
        /// skipping filho, and it descends into each child's Filhos whether or not that child
        /// matched.
        /// </summary>
        Boolean AntiPassBackFilhos(AcessoLocalList lista, AcessoLocal filho)
        {
            if (lista.Count == 0)
                return false;

            for (int i = 0; i < lista.Count; i++)
            {
                if (CheckAntiPassBack(lista[i]))
                {
                    //Testar se o utilizador fez entrada ou saida -> entrada daqui
                    if (GetLastMovimento(lista[i]) == AccessTypes.Entrada)
                    {
                        if (filho == null || filho.ID != lista[i].ID)
                            return true;
                    }
                }
                if (AntiPassBackFilhos(lista[i].Filhos, filho))
                    return true;
            }

            return false;
        }

        AcessoLotacaoGrupoUtilizadorList CheckLotacao(AcessoLocal al)
        {
            // The group list is filtered down to _ug, or, for a user, to the groups found in
            // _ut.Grupos. With neither set, it is returned whole. Removal runs backwards so that
            // RemoveAt does not shift entries that have not been checked yet.
            AcessoLotacaoGrupoUtilizadorList algl = al.GetAcessoLotacaoGrupos();

            if (_ug != null)
            {
                for (int i = algl.Count - 1; i >= 0; i--)
                {
                    if (algl[i].refGrupoUtilizador != _ug.ID)
                        algl.RemoveAt(i);
                }
            }
            else if (_ut != null)
            {
                for (int i = algl.Count - 1; i >= 0; i--)
                {
                    if (_ut.Grupos.IndexOfID(algl[i].refGrupoUtilizador) == -1)
                        algl.RemoveAt(i);
                }
            }
            return algl;
        }

        /// <summary>
        /// Anti-pass-back applies only when the location has it and every rule still in Regras has
        /// it too; a single rule without it turns it off. With an empty list, the location flag
        /// decides alone.
        /// </summary>
        Boolean CheckAntiPassBack(AcessoLocal al)
        {
            if (!al.AntiPassBack)
                return false;

            for (int i = 0; i < Regras.Count; i++)
            {
                if (!Regras[i].AntiPassBack)
                    return false;
            }
            return true;
        }

        public static AccessResults CanAccess(Cartao c, DateTime dt, AccessTypes io, AcessoPonto ponto)
        {
            // The plain overload runs the full checks and does not use clock mode.
            return CanAccess(c, dt, io, ponto, false);
        }

        public static AccessResults CanAccess(Cartao c, DateTime dt, AccessTypes io, AcessoPonto ponto, Boolean relogioponto)
        {
            // A card with no user returns UtilizadorNull. In clock mode (relogioponto) the pass is
            // authorized without Acesso, and only a Denied direction is inferred from the last
            // movement at ponto.Local.
            CanAcess ca;

            //fui utilizador
            Utilizador ut = c.GetUtilizador();
            if (ut != null)
            {
                ca = new CanAcess(c, ut, io, ponto);

                if (relogioponto)
                {
                    if (io == AccessTypes.Denied)
                    {
                        if (ca.GetLastMovimento(ponto.Local) == AccessTypes.Entrada)
                            io = AccessTypes.Saida;
                        else
                            io = AccessTypes.Entrada;

                        
                    }
                    return new AccessResults(AccessResults.Results.Autorizado_RelogioPonto, dt, ut, io, ponto, c, SemaforoTipos.SemAlteracao);
                }
            }
            else
            {
                return new AccessResults(AccessResults.Results.UtilizadorNull, io, ponto, SemaforoTipos.SemAlteracao);
            }

            // Any denial from the point and location checks is returned before the parking rules
            // run.
            AccessResults ar = ca.Acesso(dt, io, ponto);
            if (!ar.Permit)
                return ar;

            // Parking rules apply only when UsaParque is on and the result is not for a school
            // user.
            if (MioApplication.Params.UsaParque)
            {
                if (!ar.UserEscola())
                {
                    #region Parque

                    object rg;

                    //Verificar se tem pré pago entrada
                    if (ar.AccessTypes == AccessTypes.Entrada)
                    {
                        // A pre-paid entry records its movement against the pre-paid rule and
                        // returns at once, skipping the post-paid handling.
                        AcessoRegraUtilizador prepago = ut.ParquePrePago(dt, ponto);

                        if (prepago != null)
                        {
                            ar.RegistaMovimentoPrePago(prepago.refAcessoRegra, prepago);
                            return ar;
                        }
                    }

                    // The parking rule comes back as an object that is either a user rule or a
                    // group rule. Both branches apply the same post-paid logic.
                    rg = ca.Regras.GetRegraUtilizadorParque(ut);
                    if (rg != null)
                    {
                        if (rg.GetType().Equals(typeof(AcessoRegraUtilizador)))
                        {
                            AcessoRegraUtilizador regrap = (AcessoRegraUtilizador)rg;
                            // For a post-paid exit while ParquePosPago is off, a payment is looked
                            // up from the exit time minus ToleranciaSaidaParque minutes (for
                            // example, 10:00 with 15 gives 9:45). Without a payment the result
                            // becomes NegadoParqueSemPosPagamento. Either way it returns without
                            // recording a post-paid movement.
                            if (regrap.tipoproduto == ParqueProdutoTipos.POSPAGO)
                            {
                                if (ar.AccessTypes == AccessTypes.Saida)
                                {
                                    if (!MioApplication.SIGE.Params.Acessos.ParquePosPago)
                                    {
                                        if (!AcessoParqueList.CheckPagamentoParque(ut, regrap.refAcessoRegra, ar.Data.AddMinutes(-MioApplication.SIGE.Params.Acessos.ToleranciaSaidaParque)))
                                        {
                                            ar.ChangeResult(AccessResults.Results.NegadoParqueSemPosPagamento);
                                        }
                                        return ar;
                                    }
                                }
                                // Entries, and exits while ParquePosPago is on, record the
                                // movement as post-paid for the rule.
                                ar.RegistaMovimentoPosPago(regrap.refAcessoRegra);
                            }
                        }
                        else
                        {
                            AcessoRegraUtilizadorGrupo regrap = (AcessoRegraUtilizadorGrupo)rg;
                            // This branch repeats the post-paid exit test and recording for a
                            // group rule, using its refAcessoRegra.
                            if (regrap.tipoproduto == ParqueProdutoTipos.POSPAGO)
                            {
                                if (ar.AccessTypes == AccessTypes.Saida)
                                {
                                    if (!MioApplication.SIGE.Params.Acessos.ParquePosPago)
                                    {
                                        if (!AcessoParqueList.CheckPagamentoParque(ut, regrap.refAcessoRegra, ar.Data.AddMinutes(-MioApplication.SIGE.Params.Acessos.ToleranciaSaidaParque)))
                                        {
                                            ar.ChangeResult(AccessResults.Results.NegadoParqueSemPosPagamento);
                                        }
                                        return ar;
                                    }
                                }
                                ar.RegistaMovimentoPosPago(regrap.refAcessoRegra);
                            }
                        }
                    }
                    #endregion
                }
            }

            return ar;
        }
    }
}
