/*
 * Decides whether one user may board or leave a bus, and records each decision. Consumir handles
 * boarding. It rejects suspended users and users already counted inside the bus, then loads the
 * user's pending bus sales, picks one that fits the current stop and deducts one trip. A parameter
 * allows a forced entry when no access point is given. RegistarSaida handles leaving by checking
 * the stop against the user's zone. Every outcome goes through GravarLog, which writes one bus log
 * row and, when an access point is supplied, also registers a matching access event for the user;
 * VendaPasse separately builds and integrates a one-line sales document inside a transaction.
 */
using System;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Types.Enums2;
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Documentos;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Pendentes.Vendas;
using QuabeLor.Business.Logs;
using QuabeLor.Business.Utilizadores.Acessos;

namespace QuabeLor.Business.Utilizadores.Bus
{
    public class Bus
    {
        /// <summary>
        /// The single user that every check, log, sale and access registration in this class refers
        /// to, set once in the constructor.
        /// </summary>
        private Utilizador _ut;

        public Bus(Utilizador ut)
        {
            _ut = ut;
        }

        /// <summary>
        /// Reports whether the bus already counts this user inside, and returns false for a null
        /// bus. It first stores the bus ID on the user, so BusID is left pointing at this bus even
        /// when the answer is false.
        /// </summary>
        private bool VeirificaDuplaPassagem(BusAutocarro autocarro)
        {
            if (autocarro == null) return false;
            _ut.BusID = autocarro.ID;

            if (_ut.GetBusUtilizadoresDentro(autocarro.ID) > 0) return true;
            return false;
        }

        /// <summary>
        /// Records a boarding the driver approved by hand: an entry log with Ok validation, the
        /// granted-access message and the manual log type, with the manual flag set.
        /// </summary>
        public void MotoristaPermiteAcesso(AccessTypes actipo, BusAutocarro autocarro, BusVolta volta, BusParagem busp, AcessoPonto garagemautocarros)
        {
            GravarLog(volta, busp, autocarro, AccessTypes.Entrada, AccessValidation.Ok, garagemautocarros, true, MioResources.AcessoPermitido, BusLogViagemTipos.AcessoManual);
        }

        /// <summary>
        /// Records a driver's refusal as a manual exit log with the refused-access message. Through
        /// GravarLog, a non-null garagemautocarros also gets an entry registered, unless the user's
        /// last stop was the exit test stop.
        /// </summary>
        public void MotoristaNegaAcesso(AccessTypes actipo, BusAutocarro autocarro, BusVolta volta, BusParagem busp, AcessoPonto garagemautocarros, long logbusid)
        {
            GravarLog(volta, busp, autocarro, AccessTypes.Saida, AccessValidation.Ok, garagemautocarros, true, MioResources.AcessoRecusado, BusLogViagemTipos.SaidaManual);
        }


        /// <summary>
        /// Chooses the result and the access point it carries. A stop other than the test stop
        /// yields Ok with no access point, and an exit at the test stop yields Ok with the access
        /// point. An entry at the test stop asks the user's access rules whether an exit from that
        /// point is allowed now. Example: test stop ID 5, current stop ID 5, tipo Entrada, access
        /// point set and CanAccess denies; the result is NaoTemPermisaoEscola carrying the refusal
        /// reason.
        /// </summary>
        public BusConsumirResult VerificaParagemTesteSaida(BusParagem ParagemTesteSaida, BusParagem paragemactual, AcessoPonto garagemautocarros, AccessTypes tipo)
        {
            // A missing stop on either side is reported as a stop error before any ID comparison.
            if (ParagemTesteSaida == null || paragemactual == null)
                return new BusConsumirResult(BusConsumirResult.Results.ErroParagem, _ut, tipo, null);
            else if (ParagemTesteSaida.ID != paragemactual.ID)
                return new BusConsumirResult(BusConsumirResult.Results.Ok, _ut, tipo, null);
            else if (tipo == AccessTypes.Saida)
                return new BusConsumirResult(BusConsumirResult.Results.Ok, _ut, tipo, garagemautocarros);
            else if (garagemautocarros == null)
                return new BusConsumirResult(BusConsumirResult.Results.Ok, _ut, tipo, null);
            else
            {
                // The check is for an exit, not an entry, at the access point's place, using that
                // place's own anti-passback setting.
                UserAccessResults result = _ut.Acessos.CanAccess(Sige3AppBase.Now, AccessTypes.Saida, garagemautocarros.Local.AntiPassBack, 0, garagemautocarros.Local);
                if (result.Permit)
                {

                    if (garagemautocarros != null)
                        return new BusConsumirResult(BusConsumirResult.Results.Ok, _ut, tipo, garagemautocarros);
                    else
                        return new BusConsumirResult(BusConsumirResult.Results.Ok, _ut, tipo, null);
                }
                else
                    return new BusConsumirResult(BusConsumirResult.Results.NaoTemPermisaoEscola, _ut, tipo, garagemautocarros, result.Motivo, 0);
            }
        }

        /// <summary>
        /// Ensures the user has a bus sale and records one delivery against it. The first sale
        /// returned for the user is reused; only when none exists is a new one created with
        /// quantity 1, the current date and, if a stop is given, that stop's zone. Because an
        /// existing sale is reused, repeated forced entries add deliveries to the same record.
        /// </summary>
        public void ForcedConsumo(BusVolta volta, BusParagem paragem, BusAutocarro autocarro, Utilizador ut, AccessTypes tipo, AccessValidation av, AcessoPonto GaragemAutocarro, string motivo)
        {
            Business.Pendentes.Vendas.VendaBUS venda = null;
            Business.Pendentes.Vendas.VendaBUSList vendalist = new VendaBUSList(Sige3AppBase.Database);
            vendalist.SelectByUtilizador(ut);
            if (vendalist.Count != 0)
                venda = vendalist[0];
            else
            {
                // The temporary insert comes first, then the fields are set and Update writes
                // them; venda.ID is read only afterwards.
                venda = new Business.Pendentes.Vendas.VendaBUS(Sige3AppBase.Database);
                venda.InsertTemp();
                venda.refUtilizador = ut.UtilizadorID;
                venda.Dia = Sige3AppBase.Now;
                if (paragem != null) venda.refBusZona = paragem.GetZonaID();
                venda.Quant = 1;
                venda.deleted = Deleteds.NotDeleted;
                venda.Update();
            }

            VendaPendenteEntregaBUS entrega = new VendaPendenteEntregaBUS(Sige3AppBase.Database);
            // One trip is delivered against the sale, whether it was found or just created.
            entrega.SaveVenda(venda.ID, 1);

        }

        /// <summary>
        /// Checks run in a fixed order: suspension, presence inside this bus, pending sales for
        /// now, which sale fits the stop, then tolerance. Each return path writes exactly one bus
        /// log through GravarLog and puts its ID in the result. Forced paths also record a delivery
        /// through ForcedConsumo.
        /// </summary>
        public BusConsumirResult Consumir(BusAutocarro autocarro, BusVolta volta, BusParagem busp, ProdutoTipos tipo, AcessoPonto GaragemAutocarros)
        {
            long logbusid = 0;
            VendaPendenteBUSList vendalist = new VendaPendenteBUSList(Sige3AppBase.Database);
            // Suspension is tested first, so a suspended user never reaches VeirificaDuplaPassagem
            // and the bus ID is not written to the user.
            if (_ut.IsSuspenso())
            {
                logbusid = GravarLog(volta, busp, autocarro, AccessTypes.Entrada, AccessValidation.AcessoNegado, GaragemAutocarros, false, BusConsumirResult.GetErrorMsg(BusConsumirResult.Results.UtilizadorSuspenso), BusLogViagemTipos.AcessoNegado);
                return new BusConsumirResult(BusConsumirResult.Results.UtilizadorSuspenso, _ut, AccessTypes.Entrada, GaragemAutocarros, logbusid);
            }
            else if (VeirificaDuplaPassagem(autocarro))
            {
                logbusid = GravarLog(volta, busp, autocarro, AccessTypes.Entrada, AccessValidation.AcessoNegado, GaragemAutocarros, false, BusConsumirResult.GetErrorMsg(BusConsumirResult.Results.JaEstaDentro), BusLogViagemTipos.AcessoNegado);
                return new BusConsumirResult(BusConsumirResult.Results.JaEstaDentro, _ut, AccessTypes.Entrada, GaragemAutocarros, logbusid);
            }

            // Loads the user's pending bus sales for the current time. List order decides which
            // sale VerificaVendaPendente picks when several qualify.
            vendalist.SelectByUtilizadorData(_ut, Sige3AppBase.Now);

            if (vendalist.Count == 0)
            {
                // With no sale at all, boarding still goes ahead only when the parameter permits
                // it and no access point was given. The user is charged a forced delivery, the log
                // carries Ok validation, and the result code is SemCompraEfectuada.
                if (MioApplication.SIGE.Autocarro.Params.BUSPermiteEntrarForaGaragem && GaragemAutocarros == null)
                {                
                    // This result is built only to hand its GaragemAutocarro and ErrorMsg to
                    // ForcedConsumo; the caller receives a new instance holding the log ID.
                    BusConsumirResult result = new BusConsumirResult(BusConsumirResult.Results.SemCompraEfectuada, _ut, AccessTypes.Entrada, GaragemAutocarros, logbusid);
                    this.ForcedConsumo(volta, busp, autocarro, _ut, AccessTypes.Entrada, AccessValidation.Ok, result.GaragemAutocarro, result.ErrorMsg);
                    logbusid = GravarLog(volta, busp, autocarro, AccessTypes.Entrada, AccessValidation.Ok, GaragemAutocarros, false, BusConsumirResult.GetErrorMsg(BusConsumirResult.Results.SemViagemValida), BusLogViagemTipos.AcessoNegado);
                    return new BusConsumirResult(BusConsumirResult.Results.SemCompraEfectuada, _ut, AccessTypes.Entrada, GaragemAutocarros, logbusid);
                }
                // Otherwise entry is denied. With AcessoNegado validation, GravarLog saves only
                // the bus log and registers no access event, even when an access point is given.
                logbusid = GravarLog(volta, busp, autocarro, AccessTypes.Entrada, AccessValidation.AcessoNegado, GaragemAutocarros, false, BusConsumirResult.GetErrorMsg(BusConsumirResult.Results.NegadoSemViagemValida), BusLogViagemTipos.AcessoNegado);
                return new BusConsumirResult(BusConsumirResult.Results.NegadoSemCompraEfectuada, _ut, AccessTypes.Entrada, GaragemAutocarros, logbusid);                
            }

            // Yields OK with the matching sale, ErroParagem when some sale still had trips but
            // none covers this stop, or SemViagensValidas when no sale had trips left.
            BusVendaPendenteBUSResult result2 = this.VerificaVendaPendente(vendalist, busp);
            if (!result2.IsOK())
            {
                // The same parameter and missing access point permit a forced entry here; the two
                // failure kinds differ only in result code and log type.
                if (MioApplication.SIGE.Autocarro.Params.BUSPermiteEntrarForaGaragem && GaragemAutocarros == null)
                {                    
                    if (result2.Result == BusVendaPendenteBUSResult.Results.SemViagensValidas)
                    {
                        //Registar o acesso forçado
                        BusConsumirResult result = new BusConsumirResult(BusConsumirResult.Results.SemViagemValida, _ut, AccessTypes.Entrada, GaragemAutocarros, logbusid);
                        this.ForcedConsumo(volta, busp, autocarro, _ut, AccessTypes.Entrada, AccessValidation.Ok, result.GaragemAutocarro, result.ErrorMsg);
                        logbusid = GravarLog(volta, busp, autocarro, AccessTypes.Entrada, AccessValidation.Ok, GaragemAutocarros, false, BusConsumirResult.GetErrorMsg(BusConsumirResult.Results.SemViagemValida), BusLogViagemTipos.AcessoForcado);
                        return new BusConsumirResult(BusConsumirResult.Results.SemViagemValida, _ut, AccessTypes.Entrada, GaragemAutocarros, logbusid);
                    }
                    BusConsumirResult result1 = new BusConsumirResult(BusConsumirResult.Results.ErroParagem, _ut, AccessTypes.Entrada, GaragemAutocarros, logbusid);
                    this.ForcedConsumo(volta, busp, autocarro, _ut, AccessTypes.Entrada, AccessValidation.Ok, result1.GaragemAutocarro, result1.ErrorMsg);
                    logbusid = GravarLog(volta, busp, autocarro, AccessTypes.Entrada, AccessValidation.Ok, GaragemAutocarros, false, BusConsumirResult.GetErrorMsg(BusConsumirResult.Results.ErroParagem), BusLogViagemTipos.AcessoNegado);
                    return new BusConsumirResult(BusConsumirResult.Results.ErroParagem, _ut, AccessTypes.Entrada, GaragemAutocarros, logbusid);
                }                                
                // Without the forced-entry allowance, the failure maps to its denied counterpart:
                // SemViagensValidas to NegadoSemViagemValida, anything else to NegadoErroParagem.
                if (result2.Result == BusVendaPendenteBUSResult.Results.SemViagensValidas)
                {
                    logbusid = GravarLog(volta, busp, autocarro, AccessTypes.Entrada, AccessValidation.AcessoNegado, GaragemAutocarros, false, BusConsumirResult.GetErrorMsg(BusConsumirResult.Results.NegadoSemViagemValida), BusLogViagemTipos.AcessoForcado);
                    return new BusConsumirResult(BusConsumirResult.Results.NegadoSemViagemValida, _ut, AccessTypes.Entrada, GaragemAutocarros, logbusid);
                }
                logbusid = GravarLog(volta, busp, autocarro, AccessTypes.Entrada, AccessValidation.AcessoNegado, GaragemAutocarros, false, BusConsumirResult.GetErrorMsg(BusConsumirResult.Results.NegadoErroParagem), BusLogViagemTipos.AcessoNegado);
                return new BusConsumirResult(BusConsumirResult.Results.NegadoErroParagem, _ut, AccessTypes.Entrada, GaragemAutocarros, logbusid);
            }
            else if (IsInTolerancia(result2.VendaPendenteBUS))
            {
                // When the matched sale is still within its tolerance window, the trip is not
                // taken from that sale. ForcedConsumoTolerancia creates a separate one-trip sale
                // and consumes it, and the result is OkTolerancia.
                ForcedConsumoTolerancia(_ut, busp);
                logbusid = GravarLog(volta, busp, autocarro, AccessTypes.Entrada, AccessValidation.Ok, GaragemAutocarros, false, BusConsumirResult.GetErrorMsg(BusConsumirResult.Results.OkTolerancia), BusLogViagemTipos.Tolerancia);
                return new BusConsumirResult(BusConsumirResult.Results.OkTolerancia, _ut, AccessTypes.Entrada, GaragemAutocarros, logbusid);
            }

            // Normal path: one trip is deducted from the matched sale, and the log has an empty
            // reason.
            this.DescontarViagem(result2.VendaPendenteBUS);            
            logbusid = GravarLog(volta, busp, autocarro, AccessTypes.Entrada, AccessValidation.Ok, GaragemAutocarros, false, "", BusLogViagemTipos.Normal);
            return new BusConsumirResult(BusConsumirResult.Results.Ok, _ut, AccessTypes.Entrada, GaragemAutocarros, logbusid);
        }

        /// <summary>
        /// Creates a one-trip pending sale whose start and end are both the current time, with the
        /// end marked active, and deducts its only trip at once. Because IsInTolerancia needs the
        /// current time to compare before Fim, and Fim is the creation time, this sale does not
        /// count as in tolerance later. With quantity 1 and one delivery it has no trips left.
        /// </summary>
        private void ForcedConsumoTolerancia(Utilizador ut, BusParagem paragem)
        {
            VendaPendenteBUS vendapendente = new VendaPendenteBUS(Sige3AppBase.Database);
            vendapendente.InsertTemp();
            vendapendente.QuantInfinta = false;
            vendapendente.refUtilizador = ut.UtilizadorID;
            vendapendente.Inicio = Sige3AppBase.Now;
            vendapendente.Fim = Sige3AppBase.Now;
            vendapendente.FimActivo = true;
            vendapendente.InicioActivo = true;
            vendapendente.Quant = 1;
            if (paragem != null) vendapendente.refBusZona = paragem.GetZonaID();
            vendapendente.deleted = Deleteds.NotDeleted;
            vendapendente.Update();
            DescontarViagem(vendapendente);
        }

        /// <summary>
        /// TestaSaida checks the stop, and a pass logs a normal exit. On failure with the
        /// forced-entry parameter set and no access point, the exit is still logged with Ok
        /// validation and the raw failure code is returned. Otherwise the log is denied and the
        /// code is converted through BusConsumirResult.Negado.
        /// </summary>
        public BusConsumirResult RegistarSaida(BusAutocarro autocarro, BusVolta volta, BusParagem busp, ProdutoTipos tipo, AcessoPonto GaragemAutocarros, bool manual, string obs)
        {
            long logbusid = 0;
            BusConsumirResult result = TestaSaida(busp);
            if (result.Ok)
            {
                logbusid = GravarLog(volta, busp, autocarro, AccessTypes.Saida, AccessValidation.Ok, GaragemAutocarros, manual, obs, BusLogViagemTipos.Normal);
                return new BusConsumirResult(BusConsumirResult.Results.Ok, _ut, AccessTypes.Saida, logbusid);
            }
            if (MioApplication.SIGE.Autocarro.Params.BUSPermiteEntrarForaGaragem && GaragemAutocarros == null)
            {                                
                logbusid = GravarLog(volta, busp, autocarro, AccessTypes.Saida, AccessValidation.Ok, GaragemAutocarros, manual, result.ErrorMsg, BusLogViagemTipos.AcessoNegado);
                return new BusConsumirResult(result.Result, _ut, AccessTypes.Saida, logbusid);                
            } 
            logbusid = GravarLog(volta, busp, autocarro, AccessTypes.Saida, AccessValidation.AcessoNegado, GaragemAutocarros, manual, result.ErrorMsg, BusLogViagemTipos.AcessoNegado);
            return new BusConsumirResult(BusConsumirResult.Negado(result.Result), _ut, AccessTypes.Saida, logbusid);
        }

        /// <summary>
        /// Overload for an automatic exit: not manual, with an empty note.
        /// </summary>
        public BusConsumirResult RegistarSaida(BusAutocarro autocarro, BusVolta volta, BusParagem busp, ProdutoTipos tipo, AcessoPonto GaragemAutocarros)
        {
            return RegistarSaida(autocarro, volta, busp, tipo, GaragemAutocarros, false, "");
        }

        /// <summary>
        /// Checks in this order: a stop is present; the stop is the configured exit test stop,
        /// which passes with no zone check; the user has a zone; the zone has stops; the stop is
        /// among them. Example: with no test stop configured and a zone listing stops 3 and 4, stop
        /// 5 fails with ErroParagem.
        /// </summary>
        private BusConsumirResult TestaSaida(BusParagem busp)
        {
            if (busp == null)
                return new BusConsumirResult(BusConsumirResult.Results.ErroParagem);
            if ((MioApplication.SIGE.Autocarro.Params.BUSParagemTesteSaida != null) && (MioApplication.SIGE.Autocarro.Params.BUSParagemTesteSaida.ID == busp.ID))
                return new BusConsumirResult(BusConsumirResult.Results.Ok);
            BusZona zona = _ut.GetZona();
            if (zona == null) return new BusConsumirResult(BusConsumirResult.Results.SemZonaConfigurada);
            if (zona.Paragens.Count == 0) return new BusConsumirResult(BusConsumirResult.Results.ZonaSemParagens);
            if (zona.Paragens.IndexOf(busp) == -1) return new BusConsumirResult(BusConsumirResult.Results.ErroParagem);
            return new BusConsumirResult(BusConsumirResult.Results.Ok);
        }

        /// <summary>
        /// Overload that passes 0 as the previous log ID.
        /// </summary>
        private long GravarLog(BusVolta volta, BusParagem paragem, BusAutocarro autocarro, AccessTypes actipo, AccessValidation av, AcessoPonto GaragemAutocarros, bool manual, string motivo, BusLogViagemTipos viagemtipo)
        {
            return GravarLog(volta, paragem, autocarro, actipo, av, GaragemAutocarros, manual, motivo, viagemtipo, 0);
        }

        /// <summary>
        /// Saves one bus log and, only when an access point is given, mirrors the movement on the
        /// user's access record. A boarding with Ok validation registers an exit at the access
        /// point before the log is saved, while a denied boarding registers nothing. Leaving the
        /// bus saves the log first and then registers an entry at the access point, unless
        /// VerifyLastParagem rejects it. The operator ID and the times come from the application
        /// context.
        /// </summary>
        private long GravarLog(BusVolta volta, BusParagem paragem, BusAutocarro autocarro, AccessTypes actipo, AccessValidation av, AcessoPonto GaragemAutocarros, bool manual, string motivo, BusLogViagemTipos viagemtipo, long oldlogbusid)
        {
            long logbusid = 0;
            LogAcessoBus logacesso = new LogAcessoBus(Sige3AppBase.Database);
            if (GaragemAutocarros != null)            
            {
                if (actipo == AccessTypes.Entrada)
                {
                    if (av == AccessValidation.Ok)
                        _ut.Acessos.RegisterAccess(AccessTypes.Saida, Sige3AppBase.Now, Sige3AppBase.Now, GaragemAutocarros, motivo, "", manual, AccessValidation.Ok);
                    logbusid = logacesso.Save(volta, paragem, autocarro, Sige3AppBase.Info.Operator.OperadorID, _ut, actipo, av, viagemtipo, oldlogbusid, motivo, manual);
                }
                else //Saida
                {
                    logbusid = logacesso.Save(volta, paragem, autocarro, Sige3AppBase.Info.Operator.OperadorID, _ut, actipo, av, viagemtipo, oldlogbusid, motivo, manual);
                    // The access event is registered with Ok validation, whatever av holds.
                    if (VerifyLastParagem()) _ut.Acessos.RegisterAccess(AccessTypes.Entrada, Sige3AppBase.Now, Sige3AppBase.Now, GaragemAutocarros, motivo, "", manual, AccessValidation.Ok);
                }
            }
            else
                logbusid = logacesso.Save(volta, paragem, autocarro, Sige3AppBase.Info.Operator.OperadorID, _ut, actipo, av, viagemtipo, oldlogbusid, motivo, manual);

            return logbusid;

        }

        /// <summary>
        /// Returns false only when a test stop is configured and the user's last stop is nonzero
        /// and equal to it. Example: with test stop ID 7, LastParagem 7 gives false, while
        /// LastParagem 0 or 8 gives true.
        /// </summary>
        private bool VerifyLastParagem()
        {
            long idparagem = _ut.LastParagem;
            if (MioApplication.SIGE.Autocarro.Params.BUSParagemTesteSaida != null && idparagem != 0 && MioApplication.SIGE.Autocarro.Params.BUSParagemTesteSaida.ID == idparagem)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deducts one trip by saving a delivery of quantity 1 against the sale's ID.
        /// VerificaVendaPendente sums these deliveries through Entregas to decide whether trips
        /// remain.
        /// </summary>
        private void DescontarViagem(VendaPendenteBUS vp)
        {
            VendaPendenteEntregaBUS vpeb = new VendaPendenteEntregaBUS(Sige3AppBase.Database);
            vpeb.Save(vp.ID, 1);
        }

        /// <summary>
        /// True when the stop's loaded zone links include the given zone. The exit test stop is
        /// accepted for any zone, while a null stop or a stop with no links is rejected.
        /// </summary>
        private bool VerificaParagem(BusParagem busp, long zonaid)
        {
            if (busp == null) return false;
            if ((MioApplication.SIGE.Autocarro.Params.BUSParagemTesteSaida != null) && (MioApplication.SIGE.Autocarro.Params.BUSParagemTesteSaida.ID == busp.ID)) return true;

            BusZonaParagemList busparagemlist = new BusZonaParagemList(Sige3AppBase.Database);
            busparagemlist.SelectByParagem(busp);

            if (busparagemlist.Count == 0) return false;
            if (busparagemlist.IndexOfZona(zonaid) == -1) return false;
            return true;
        }

        /// <summary>
        /// Walks the sales in list order and returns the first one that both has a trip available
        /// and covers the stop. A trip is available when the sale is in tolerance, has unlimited
        /// quantity, or its delivered total is below Quant; for example, Quant 10 with 9 delivered
        /// qualifies, but with 10 delivered it does not. OkZona records that some sale outside
        /// tolerance had trips, which turns the failure into ErroParagem rather than
        /// SemViagensValidas. A tolerance sale on the wrong stop does not set OkZona.
        /// </summary>
        private BusVendaPendenteBUSResult VerificaVendaPendente(VendaPendenteBUSList lista, BusParagem paragem)
        {
            bool OkZona = false;
            for (int i = 0; i < lista.Count; i++)
            {
                if (!IsInTolerancia(lista[i]))
                {
                    if (lista[i].QuantInfinta || (lista[i].Entregas.GetBusiness().GetTotal() < lista[i].Quant))
                    {                        
                        OkZona = true;                        
                        if (VerificaParagem(paragem, lista[i].refBusZona)) return new BusVendaPendenteBUSResult(BusVendaPendenteBUSResult.Results.OK, lista[i]);
                    }
                }
                else
                {
                    if (VerificaParagem(paragem, lista[i].refBusZona)) return new BusVendaPendenteBUSResult(BusVendaPendenteBUSResult.Results.OK, lista[i]);
                }
            }
            if (OkZona) return new BusVendaPendenteBUSResult(BusVendaPendenteBUSResult.Results.ErroParagem, null);
            return new BusVendaPendenteBUSResult(BusVendaPendenteBUSResult.Results.SemViagensValidas, null);
        }

        /// <summary>
        /// In tolerance means the end date is active and the current time compares before Fim; an
        /// inactive end, or a Fim at or before now, gives false.
        /// </summary>
        private bool IsInTolerancia(VendaPendenteBUS vp)
        {
            if (!vp.FimActivo) return false;
            if (!(MioCompare.Dates(Sige3AppBase.Now, vp.Fim) < 0)) return false;
            return true;
        }

        /// <summary>
        /// Sells one unit of product p to the user's account by building a document and integrating
        /// it. TransStart is passed to every IfStartedByMe transaction call and to
        /// InsertAndIntegrate. Each null input or failed integration rolls back and returns its own
        /// result code, and any exception is caught, rolled back and wrapped in the result.
        /// </summary>
        public BusBuyResult VendaPasse(bool TransStart, TipoDocumentoSerie serie, Produto p, VendaPendenteBUS vendapendentebus)
        {
            bool transWasntOpen = !Sige3AppBase.Database.IsInTransaction;
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);

            DocumentoLinha linha = new DocumentoLinha(Sige3AppBase.Database);

            try
            {
                // The input checks come after the transaction call, so each early return rolls
                // back before returning.
                if (_ut == null)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return new BusBuyResult(BusBuyResult.Results.UtilizadorNull);
                }
                if (serie == null)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return new BusBuyResult(BusBuyResult.Results.SerieNull);
                }
                if (p == null)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return new BusBuyResult(BusBuyResult.Results.ProdutoNull);
                }
                if (_ut.Conta == null)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return new BusBuyResult(BusBuyResult.Results.ContaNull);
                }

                Documento documento = new Documento(Sige3AppBase.Database);
                documento.FillUtilizador(serie, Sige3AppBase.Now, _ut.Conta);
                // One line with quantity 1, priced for this account, user and user class.
                documento.Linhas.AddNormal(p, 1, p.GetPrecoProduto(_ut.Conta, _ut, _ut != null ? _ut.refUtilizadorClasse : 0));

                Business.Documentos.InsertAndIntegrateResult ii = documento.InsertAndIntegrate(TransStart, null, null);
                if (!ii.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return new BusBuyResult(BusBuyResult.Results.DocumentoError, ii.GetErrorMessage());
                }

                // Commits only after integration succeeded; the returned result carries the
                // document.
                Sige3AppBase.Database.CommitIfStartedByMe(TransStart);

                return new BusBuyResult(BusBuyResult.Results.Ok, documento);
            }
            catch (Exception ex)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return new BusBuyResult(ex);
            }
        }
    }
}
