/*
 * Queues biometric terminal transfers after a record changes. LogCreateOrUpdate compares the
 * stored and new versions on the properties listed by BioInfoAttribute. When something differs or
 * the record is new, DeleteByID first queues removal of the old process number or card from every
 * terminal. InitRegisto then works out which users and terminals the change reaches and queues
 * user inserts or access-group refreshes through BTerminalTransfer. MapTypeToString chooses the
 * branch in both steps, and the GetTerminais and GetUtilizadores helpers walk rules, profiles and
 * access points to collect the targets.
 */
using Core.Utils;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Data;
using QuabeLor.Business.Acessos;
using QuabeLor.Business.TempoIO;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Sige3.Data;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using QuabeLor.Business.Biometria.enums;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Custom;
using QuabeLor.Applications;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Biometria.ActivitySync
{
    public static class RegistoTerminalTransferHelper
    {
        /// <summary>
        /// BDObject is the stored version, which is null or has ID 0 for a new record, and obj is
        /// the version being saved. On success the returned value is 0, whether or not anything was
        /// queued.
        /// </summary>
        public static Result<long> LogCreateOrUpdate<T>(T BDObject, T obj) where T : IDBEntityBase
        {
            try
            {
                bool change = false;
                // A missing or unsaved stored version counts as a change without any property
                // comparison.
                if (BDObject == null || BDObject.ID == 0)
                    change = true;
                else
                    change = GetChanges(BDObject, obj);

                // Nothing relevant changed, so success is returned and no transfer is queued.
                if (!change)
                    return Result<long>.NewOk(0);



                // Removal of the old terminal data is queued before the new data. A failure inside
                // DeleteByID is logged there and does not stop InitRegisto from running.
                if (BDObject != null)
                    DeleteByID(BDObject, obj);

                return InitRegisto(obj);

            }
            catch (Exception ex)
            {
                // Only the message is logged, as an error event. The exception itself is returned
                // inside the Result.
                MioApplicationBase.Log(ex.Message, EventLogEntryType.Error);
                return Result<long>.Error(ex);
            }
        }

        /// <summary>
        /// Acts only on Utilizador and Cartao; every other mapped type falls through and returns
        /// true. An unmapped runtime type makes MapTypeToString throw, and that exception is caught
        /// and returned as an error.
        /// </summary>
        private static Result<bool> DeleteByID<T>(T BDObject, T obj)
        {
            try
            {
                switch (MapTypeToString(obj.GetType()))
                {
                    case "Utilizador":
                        // When process numbers are not used, a user has nothing to remove from the
                        // terminals.
                        if (!MioApplication.Params.BiometriaUsaProcesso)
                            return Result<bool>.NewOk(true);

                        Utilizador utAfter = (Utilizador)(object)obj;
                        Utilizador utBefore = (Utilizador)(object)BDObject;

                        // Only a new process number or a change in the deleted flag triggers
                        // removal. The old process number from utBefore is the one removed from
                        // each terminal.
                        if (utAfter.Processo != utBefore.Processo || utAfter.deleted != utBefore.deleted)
                        {
                            BTerminalList terminais = BTerminalList.SelectAll(Sige3AppBase.Database);
                            foreach (BTerminal terminal in terminais)
                                BTerminalTransfer.DeleteProcesso(utBefore.ID, terminal.ID, utBefore.Processo);
                        }
                        break;
                    case nameof(Cartao):
                        // Card removal applies only when several cards per user are enabled.
                        if (!MioApplication.Params.BiometriaUsaVariosCartoes)
                            return Result<bool>.NewOk(true);

                        Cartao cartaoAfter = (Cartao)(object)obj;
                        Cartao cartaoBefore = (Cartao)(object)BDObject;

                        // A change to the deleted flag, state, owner or serial removes the old
                        // card. The previous owner is used, so a card moved from user A to user B
                        // is removed from A on every terminal.
                        if (cartaoAfter.deleted != cartaoBefore.deleted || 
                            cartaoAfter.Estado != cartaoBefore.Estado || 
                            cartaoAfter.refUtilizador != cartaoBefore.refUtilizador || 
                            cartaoAfter.Serial != cartaoBefore.Serial)
                        {
                            BTerminalList terminais = BTerminalList.SelectAll(Sige3AppBase.Database);
                            foreach (BTerminal terminal in terminais)
                                BTerminalTransfer.DeleteCartao(cartaoBefore.Utilizador.ID, terminal.ID, cartaoBefore.ID);
                        }
                        break;
                }

                return Result<bool>.NewOk(true);
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log(ex.Message, EventLogEntryType.Error);
                return Result<bool>.Error(ex);
            }
        }

        /// <summary>
        /// Fills two target sets from obj, one of users and one of terminals. sendToUtilizadores
        /// queues one InsertUtilizador per user and terminal pair, and sendToTerminais queues one
        /// InsertAccessGroup per terminal.
        /// </summary>
        private static Result<long> InitRegisto<T>(T obj) where T : IDBEntityBase
        {
            try
            {
                UtilizadorList utilizadores = new UtilizadorList(Sige3AppBase.Database);
                BTerminalList terminais = new BTerminalList(Sige3AppBase.Database);
                AcessoRegraList regras = new AcessoRegraList(Sige3AppBase.Database);
                bool sendToUtilizadores = false;
                bool sendToTerminais = false;

                switch (MapTypeToString(obj.GetType()))
                {
                    case nameof(Utilizador):
                        sendToUtilizadores = true;
                        utilizadores.Add((Utilizador)(object)obj);
                        // A change to a single person goes to every terminal, because
                        // GetTerminais(Utilizador) does not use its argument.
                        terminais = GetTerminais(utilizadores[0]);
                        break;
                    case nameof(Cartao):
                        sendToUtilizadores = true;
                        utilizadores.Add(((Cartao)(object)obj).Utilizador);
                        terminais = GetTerminais(utilizadores[0]);
                        break;
                    case nameof(CustomUtilizador):
                        sendToUtilizadores = true;
                        utilizadores.Add(((CustomUtilizador)(object)obj).Utilizador);
                        terminais = GetTerminais(utilizadores[0]);
                        break;
                    case nameof(BUtilizadorFace):
                        sendToUtilizadores = true;
                        utilizadores.Add(((BUtilizadorFace)(object)obj).Utilizador);
                        terminais = GetTerminais(utilizadores[0]);
                        break;
                    case nameof(AcessoRegraUtilizador):
                        sendToUtilizadores = true;
                        utilizadores.Add(((AcessoRegraUtilizador)(object)obj).Utilizador);
                        regras.Add(((AcessoRegraUtilizador)(object)obj).Regra);
                        // Rule assignments reach only the terminals behind the rule's profiles and
                        // access points.
                        terminais = GetTerminais(regras);
                        break;
                    case nameof(AcessoRegraUtilizadorGrupo):
                        sendToUtilizadores = true;
                        utilizadores.AddRange(((AcessoRegraUtilizadorGrupo)(object)obj).UtilizadorGrupo.Utilizadores);
                        regras.Add(((AcessoRegraUtilizadorGrupo)(object)obj).Regra);
                        terminais = GetTerminais(regras);
                        break;
                    case nameof(UtilizadorGrupo):
                        sendToUtilizadores = true;
                        utilizadores.AddRange(((UtilizadorGrupo)(object)obj).Utilizadores);
                        terminais = GetTerminais(((UtilizadorGrupo)(object)obj).Regras);
                        // Terminals from the group's rules and from its schedule are appended
                        // without an ID check, so a terminal found both ways appears once per
                        // path.
                        terminais.AddRange(GetTerminais(((UtilizadorGrupo)(object)obj).HorarioUtilizadoresGrupo));
                        break;
                    case nameof(UtilizadorGrupos):
                        sendToUtilizadores = true;
                        utilizadores.Add(((UtilizadorGrupos)(object)obj).Utilizador);
                        terminais = GetTerminais(((UtilizadorGrupos)(object)obj).Grupo.Regras);
                        terminais.AddRange(GetTerminais(((UtilizadorGrupos)(object)obj).Grupo.HorarioUtilizadoresGrupo));
                        break;
                    case nameof(UtilizadorGrupoAcessos):
                        sendToUtilizadores = true;
                        // All users listed for this access point are resent to that single
                        // terminal.
                        utilizadores.AddRange(UtilizadorList.GetListaByTerminalV2Assiduidade(((UtilizadorGrupoAcessos)(object)obj).AcessoPonto));
                        terminais.Add(((UtilizadorGrupoAcessos)(object)obj).AcessoPonto.BioTerminal);
                        break;
                    case nameof(AcessoPonto):
                        // Access-point, terminal and rule changes refresh the terminal's access
                        // groups rather than resending users.
                        sendToTerminais = true;
                        terminais.Add(((AcessoPonto)(object)obj).BioTerminal);
                        break;
                    case nameof(AcessoPontoGrupo):
                        sendToTerminais = true;
                        terminais = GetTerminais(((AcessoPontoGrupo)(object)obj).AcessoPontos);
                        break;
                    case nameof(AcessoPontoGrupos):
                        sendToTerminais = true;
                        terminais.Add(((AcessoPontoGrupos)(object)obj).AcessoPonto.BioTerminal);
                        break;
                    case nameof(AcessoPontoElevador):
                        sendToTerminais = true;
                        terminais.Add(((AcessoPontoElevador)(object)obj).AcessoPonto.BioTerminal);
                        break;
                    case nameof(AcessoPontoElevadorPiso):
                        sendToTerminais = true;
                        terminais.Add(((AcessoPontoElevadorPiso)(object)obj).Elevador.AcessoPonto.BioTerminal);
                        break;
                    case nameof(BTerminal):
                        sendToTerminais = true;
                        terminais.Add((BTerminal)(object)obj);
                        break;
                    case nameof(AcessoRegra):
                        sendToTerminais = true;
                        regras.Add((AcessoRegra)(object)obj);
                        terminais = GetTerminais(regras);
                        break;
                    case nameof(AcessoRegraProfiles):
                        // Profile changes need both kinds of transfer: the rule's direct users and
                        // group members are resent, and the access groups of the profile's
                        // terminals are refreshed.
                        sendToUtilizadores = true;
                        sendToTerminais = true;
                        utilizadores = GetUtilizadores(((AcessoRegraProfiles)(object)obj).Regra.Utilizadores);
                        utilizadores.AddRange(GetUtilizadores(((AcessoRegraProfiles)(object)obj).Regra.UtilizadorGrupos));
                        terminais.AddRange(GetTerminais(((AcessoRegraProfiles)(object)obj).AcessoPontos));
                        break;
                    case nameof(AcessoRegraTime):
                        sendToTerminais = true;
                        terminais = GetTerminais(((AcessoRegraTime)(object)obj).Profile.RegraProfiles);
                        break;
                    case nameof(AcessoRegraTimeProfile):
                        sendToTerminais = true;
                        terminais = GetTerminais(((AcessoRegraTimeProfile)(object)obj).RegraProfiles);
                        break;
                    case nameof(AcessoRegraElevadorProfiles):
                        sendToTerminais = true;
                        terminais.Add(((AcessoRegraElevadorProfiles)(object)obj).AcessoRegraProfiles.AcessoPonto.BioTerminal);
                        break;
                }

                // Example: a group of 2 users whose rules reach 3 terminals queues 6
                // InsertUtilizador calls. Null users and null terminals are skipped.
                if (sendToUtilizadores)
                {
                    foreach (Utilizador ut in utilizadores)
                    {
                        if (ut == null)
                            continue;

                        foreach (BTerminal terminal in terminais)
                        {
                            if (terminal == null)
                                continue;
                            BTerminalTransfer.InsertUtilizador(terminal.ID, ut.ID, TransferTipos.Normal);
                        }
                    }
                }

                // When both flags are set, this loop runs after the user loop, so user inserts are
                // queued before the access-group refresh.
                if (sendToTerminais)
                {
                    foreach (BTerminal terminal in terminais)
                    {
                        if (terminal == null)
                            continue;

                        BTerminalTransfer.InsertAccessGroup(terminal.ID);
                    }
                }

                return Result<long>.NewOk(0);
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log(ex.Message, EventLogEntryType.Error);
                return Result<long>.Error(ex);
            }
        }

        /// <summary>
        /// Compares the listed properties by their ToString text. A change from null to a value
        /// or back is also detected.
        /// </summary>
        private static bool GetChanges<T>(T antes, T depois)
        {
            // Properties are listed for the generic T, and the first differing property ends the
            // scan. An empty list reports no change, and the values 5 and "5" count as equal.
            string[] properties = BioInfoAttribute.GetProperties<T>();

            foreach (string prop in properties)
            {
                object valueBefore = ReflectionUtils.GetPropertyValue(antes, prop);
                object valueAfter = ReflectionUtils.GetPropertyValue(depois, prop);

                if ((valueBefore == null) != (valueAfter == null) ||
                    (valueBefore != null && valueAfter != null && valueBefore.ToString() != valueAfter.ToString()))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Matches the exact runtime type only, so a subclass or any type outside these 20 entries
        /// makes the indexer throw KeyNotFoundException. The dictionary is rebuilt on every call.
        /// </summary>
        public static string MapTypeToString(Type type)
        {
            Dictionary<Type, string> typeMappings = new Dictionary<Type, string>()
            {
                { typeof(Utilizador), nameof(Utilizador) },
                { typeof(Cartao), nameof(Cartao) },
                { typeof(CustomUtilizador), nameof(CustomUtilizador) },
                { typeof(BUtilizadorFace), nameof(BUtilizadorFace) },
                { typeof(AcessoRegraUtilizador), nameof(AcessoRegraUtilizador) },
                { typeof(AcessoRegraUtilizadorGrupo), nameof(AcessoRegraUtilizadorGrupo) },
                { typeof(UtilizadorGrupo), nameof(UtilizadorGrupo) },
                { typeof(UtilizadorGrupos), nameof(UtilizadorGrupos) },
                { typeof(AcessoPonto), nameof(AcessoPonto) },
                { typeof(AcessoPontoGrupo), nameof(AcessoPontoGrupo) },
                { typeof(AcessoPontoGrupos), nameof(AcessoPontoGrupos) },
                { typeof(AcessoPontoElevador), nameof(AcessoPontoElevador) },
                { typeof(AcessoPontoElevadorPiso), nameof(AcessoPontoElevadorPiso) },
                { typeof(BTerminal), nameof(BTerminal) },
                { typeof(AcessoRegra), nameof(AcessoRegra) },
                { typeof(AcessoRegraProfiles), nameof(AcessoRegraProfiles) },
                { typeof(AcessoRegraTime), nameof(AcessoRegraTime) },
                { typeof(AcessoRegraTimeProfile), nameof(AcessoRegraTimeProfile) },
                { typeof(AcessoRegraElevadorProfiles), nameof(AcessoRegraElevadorProfiles) },
                { typeof(UtilizadorGrupoAcessos), nameof(UtilizadorGrupoAcessos) }
            };

            return typeMappings[type];
        }

        /// <summary>
        /// Collects each assignment's user as it is, without removing duplicates or nulls.
        /// InitRegisto later skips the nulls.
        /// </summary>
        private static UtilizadorList GetUtilizadores(AcessoRegraUtilizadorList acessoRegraUtilizadores)
        {
            UtilizadorList list = new UtilizadorList(Sige3AppBase.Database);
            foreach (AcessoRegraUtilizador acessoRegraUtilizador in acessoRegraUtilizadores)
                list.Add(acessoRegraUtilizador.Utilizador);
            return list;
        }
        /// <summary>
        /// Flattens the members of every assigned group, so a user who belongs to two groups
        /// appears twice.
        /// </summary>
        private static UtilizadorList GetUtilizadores(AcessoRegraUtilizadorGrupoList acessoRegraUtilizadorGrupos)
        {
            UtilizadorList list = new UtilizadorList(Sige3AppBase.Database);
            foreach (AcessoRegraUtilizadorGrupo acessoRegraUtilizadorGrupo in acessoRegraUtilizadorGrupos)
                list.AddRange(acessoRegraUtilizadorGrupo.UtilizadorGrupo.Utilizadores);
            return list;
        }
        /// <summary>
        /// The user argument is not used, and every terminal in the database is returned.
        /// </summary>
        private static BTerminalList GetTerminais(Utilizador utilizador)
        {
            return BTerminalList.SelectAll(Sige3AppBase.Database);
        }
        /// <summary>
        /// Walks from rule to profile to access point. Points without a terminal are skipped, and
        /// IndexOfID keeps each terminal once, so two points on terminal 9 add it only once.
        /// </summary>
        private static BTerminalList GetTerminais(AcessoRegraList regras)
        {
            BTerminalList list = new BTerminalList(Sige3AppBase.Database);
            foreach (AcessoRegra regra in regras)
            {
                foreach (AcessoRegraProfiles profile in regra.Profiles)
                {
                    foreach (AcessoPonto acessoPonto in profile.AcessoPontos)
                        if (acessoPonto.BioTerminal != null && list.IndexOfID(acessoPonto.BioTerminal.ID) == -1)
                            list.Add(acessoPonto.BioTerminal);
                }
            }
            return list;
        }
        /// <summary>
        /// Does the same walk as the rule overload, starting from a list of profiles.
        /// </summary>
        private static BTerminalList GetTerminais(AcessoRegraProfilesList profiles)
        {
            BTerminalList list = new BTerminalList(Sige3AppBase.Database);
            foreach (AcessoRegraProfiles profile in profiles)
            {
                foreach (AcessoPonto acessoPonto in profile.AcessoPontos)
                    if (acessoPonto.BioTerminal != null && list.IndexOfID(acessoPonto.BioTerminal.ID) == -1)
                        list.Add(acessoPonto.BioTerminal);
            }
            return list;
        }
        /// <summary>
        /// Deduplicates the terminals of the given access points by ID and skips points that have
        /// no terminal.
        /// </summary>
        private static BTerminalList GetTerminais(AcessoPontoList acessoPontos)
        {
            BTerminalList list = new BTerminalList(Sige3AppBase.Database);
            foreach (AcessoPonto acessoPonto in acessoPontos)
                if (acessoPonto.BioTerminal != null && list.IndexOfID(acessoPonto.BioTerminal.ID) == -1)
                    list.Add(acessoPonto.BioTerminal);
            return list;
        }

        /// <summary>
        /// Takes terminals from the schedule's group accesses, skipping accesses whose point has no
        /// terminal and any terminal ID already listed.
        /// </summary>
        private static BTerminalList GetTerminais(HorarioUtilizadoresGrupo horarioUtilizadoresGrupo)
        {
            BTerminalList list = new BTerminalList(Sige3AppBase.Database);
            foreach (UtilizadorGrupoAcessos utilizadorGrupoAcesso in horarioUtilizadoresGrupo.UtilizadorGrupoAcessos)
                if (utilizadorGrupoAcesso.AcessoPonto.BioTerminal != null && list.IndexOfID(utilizadorGrupoAcesso.AcessoPonto.BioTerminal.ID) == -1)
                    list.Add(utilizadorGrupoAcesso.AcessoPonto.BioTerminal);
            return list;
        }
    }
}
