/*
 * Works out what must be sent to a biometric terminal since its last update, and rebuilds that
 * terminal's schedule rows in the database. The static Check methods read the terminal's
 * BActualizar record, which GetForcedDataActualizacoes finds or creates, to get a per-kind "last
 * update" timestamp. When no record is passed they use 1 Jan 1970 instead. They then query rows
 * changed since that time and narrow them to the terminal. Several create a stateless
 * CreateUpdates instance only to reach the private IsInTerminal overloads and the instance Update
 * helpers. The RefreshSchedule methods write through the shared Sige3AppBase.Database, inside
 * transactions.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Biometria.Terminais;
using QuabeLor.Data;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using System.Linq;

namespace QuabeLor.Business.Biometria.Terminais
{
    public class CreateUpdates
    {
        /// <summary>
        /// Does nothing, and the class has no fields, so the instances that the static methods
        /// create carry no state between calls.
        /// </summary>
        public CreateUpdates()
        {
        }

        /// <summary>
        /// Returns the terminal's update-tracking record. If the terminal has none, it builds one,
        /// marks it not deleted, links it to TerminalID and inserts it, so the caller always gets a
        /// persisted row. If several rows match, the first in list order is returned.
        /// </summary>
        public static BActualizar GetForcedDataActualizacoes(long TerminalID)
        {
            BActualizar retActualizar;
            BActualizarList a = new BActualizarList(Sige3AppBase.Database);
            a.SelectbyTerminal(TerminalID);
            if (a.Count == 0)
            {
                retActualizar = new BActualizar(Sige3AppBase.Database);
                retActualizar.deleted = Deleteds.NotDeleted;
                retActualizar.refTerminalID = TerminalID;
                retActualizar.Insert();
            }
            else
            {
                retActualizar = a[0];
            }
            return retActualizar;
        }

        /// <summary>
        /// Reports whether a time profile is used on the terminal. It keeps the access profiles,
        /// deleted ones included, whose refPerfilHorario equals the profile's ID. It then loads
        /// each one's user-terminal links and returns true at the first link that names terminalID.
        /// A null profile or no matching link gives false. Each remaining access profile costs one
        /// query.
        /// </summary>
        private bool IsInTerminal(long terminalID, BPerfilHorario perfilhorario)
        {
            if (perfilhorario == null)
                return false;
            BPerfilAcessoList PALa = new BPerfilAcessoList(Sige3AppBase.Database);
            PALa.SelectAllIncludingDeleteds();
            // Walking from the end lets RemoveAt run without skipping the element that shifts into
            // the removed slot. The same reverse pattern is used for every in-place filter in this
            // class.
            for (int i = PALa.Count - 1; i >= 0; i--) {
                if (perfilhorario.PerfilHorarioID != PALa[i].refPerfilHorario)
                    PALa.RemoveAt(i);
            }
            for (int j = 0; j < PALa.Count; j++) {
                BUtilizadorAcessoTerminalList UALa = new BUtilizadorAcessoTerminalList(Sige3AppBase.Database);
                UALa.SelectRowAllByPerfilID(PALa[j].PerfilAcessoID);
                if (UALa.IndexOfTerminal(terminalID) != -1)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same test for a holiday profile, through one more level. The chain runs from the holiday
        /// profile to the time profiles whose refPerfilFeriadoID points at it, then to the access
        /// profiles using those time profiles, then to their user-terminal links. It returns true
        /// as soon as one link names terminalID, and false for null or when nothing matches.
        /// </summary>
        private bool IsInTerminal(long terminalID, BPerfilFeriado perfilFeriado)
        {
            if (perfilFeriado == null)
                return false;
            BPerfilHorarioList PHlist = new BPerfilHorarioList(Sige3AppBase.Database);
            PHlist.SelectAllIncludingDeleteds();
            for (int i = PHlist.Count - 1; i >= 0; i--) {
                if (PHlist[i].refPerfilFeriadoID != perfilFeriado.PerfilFeriadoID)
                    PHlist.RemoveAt(i);
            }
            BPerfilAcessoList PAlist = new BPerfilAcessoList(Sige3AppBase.Database);
            PAlist.SelectAllIncludingDeleteds();
            for (int j = PAlist.Count - 1; j >= 0; j--) {
                if (PHlist.IndexOfID(PAlist[j].refPerfilHorario) == -1)
                    PAlist.RemoveAt(j);
            }
            for (int k = 0; k < PAlist.Count; k++) {
                BUtilizadorAcessoTerminalList UALa = new BUtilizadorAcessoTerminalList(Sige3AppBase.Database);
                UALa.SelectRowAllByPerfilID(PAlist[k].PerfilAcessoID);
                if (UALa.IndexOfTerminal(terminalID) != -1)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the holiday profiles to send. If any holidays changed between FeriadoUPD and
        /// datalimite, their holiday profiles are gathered through UpdateFeriados. Only when no
        /// holiday changed does it query holiday profiles changed since PerfilFeriadoUPD instead.
        /// Either way, profiles that IsInTerminal rejects for this terminal are removed before
        /// returning.
        /// </summary>
        public static BPerfilFeriadoList CheckFeriadoTerminal(long TerminalID, BActualizar dataupd, DateTime datalimite)
        {
            CreateUpdates u = new CreateUpdates();
            // 1 Jan 1970 is the lower bound used when no update record is given. The same default
            // appears in every method below that takes dataupd.
            DateTime d = new DateTime(1970, 1, 1);
            if (dataupd != null)
                d = dataupd.FeriadoUPD;
            BFeriadoList f = BFeriadoList.SelectByDate(Sige3AppBase.Database, d, datalimite);
            if (f.Count != 0) {
                BPerfilFeriadoList plist = u.UpdateFeriados(f);
                for (int i = plist.Count - 1; i >= 0; i--) {
                    if (!u.IsInTerminal(TerminalID, plist[i])) {
                        plist.RemoveAt(i);
                    }
                }
                return plist;
            } else {
                d = new DateTime(1970, 1, 1);
                if (dataupd != null)
                    d = dataupd.PerfilFeriadoUPD;
                BPerfilFeriadoList plist = BPerfilFeriadoList.SelectByDate(Sige3AppBase.Database, d, datalimite);
                for (int i = plist.Count - 1; i >= 0; i--) {
                    if (!u.IsInTerminal(TerminalID, plist[i])) {
                        plist.RemoveAt(i);
                    }
                }
                return plist;
            }
        }

        /// <summary>
        /// Schedules changed since CodificacaoHorariaUPD, up to datalimite. Filtering by terminal
        /// is left to the query itself.
        /// </summary>
        public static BScheduleList CheckScheduleTerminal(long TerminalID, BActualizar dataupd, DateTime datalimite)
        {
            DateTime d = new DateTime(1970, 1, 1);
            if (dataupd != null)
                d = dataupd.CodificacaoHorariaUPD;
            return BScheduleList.SelectByDateTerminal(Sige3AppBase.Database, d, TerminalID, datalimite);
        }

        /// <summary>
        /// Same two-level pattern for access groups. Changed groups are expanded into all their
        /// access profiles by UpdateAcessGroups. If no group changed, profiles changed since
        /// PerfilAcessoUPD are used. Both results are narrowed with CheckTerminal. Unlike the
        /// holiday and schedule checks, neither query takes an upper date limit.
        /// </summary>
        public static BPerfilAcessoList CheckAcessGroupTerminal(long TerminalID, BActualizar dataupd)
        {
                CreateUpdates u = new CreateUpdates();
                DateTime d = new DateTime(1970, 1, 1);
                if (dataupd != null)
                    d = dataupd.GrupoAcessoUPD;
                BGrupoAcessoList BGAlist = BGrupoAcessoList.SelectByDate(Sige3AppBase.Database, d);
                if (BGAlist.Count != 0)
                {
                    return u.UpdateAcessGroups(BGAlist, TerminalID);
                }
                else
                {
                    d = new DateTime(1970, 1, 1);
                    if (dataupd != null)
                        d = dataupd.PerfilAcessoUPD;
                    BPerfilAcessoList BPAlist = BPerfilAcessoList.SelectByDate(Sige3AppBase.Database, d);
                    BPAlist.CheckTerminal(TerminalID);
                    return BPAlist;
            }
        }

        /// <summary>
        /// User-terminal links changed since UtilizadorAcessoTerminalUPD, keeping only rows whose
        /// refTerminalID equals TerminalID. When the query returns nothing, the empty list is
        /// returned unchanged.
        /// </summary>
        public static BUtilizadorAcessoTerminalList CheckUtilizadorAcessoTerminal(long TerminalID, BActualizar dataupd)
        {
                CreateUpdates u = new CreateUpdates();
                DateTime d = new DateTime(1970, 1, 1);
                if (dataupd != null)
                    d = dataupd.UtilizadorAcessoTerminalUPD;
                BUtilizadorAcessoTerminalList butlist = BUtilizadorAcessoTerminalList.SelectByDate(Sige3AppBase.Database, d);
                if (butlist.Count != 0)
                {
                    for (int i = butlist.Count - 1; i >= 0; i--)
                    {
                        if (butlist[i].refTerminalID != TerminalID)
                        {
                            butlist.RemoveAt(i);
                        }
                    }
                }
                return butlist;
        }

        /// <summary>
        /// Builds the list of users and cards to transfer by appending several sources in turn.
        /// These are users changed since UtilizadorUPD, with the query chosen by RecebeFPITerminal,
        /// and card holders when the terminal has BypassCard set. Then come PIN users,
        /// elevator-profile users, changed cards and schedule-user rows. The first two sources
        /// depend on BioNaoActualizaUtilizadores being false. The main user list is added with a
        /// false flag and every other source with true. With isAssiduidade set, entries absent from
        /// the terminal's attendance users are cleared at the end.
        /// </summary>
        public static UserTransferList CheckUsersTerminal(BTerminal Terminal, bool removenotterminal, BActualizar dataupd, DateTime datalimite, bool isAssiduidade)
        {
                CreateUpdates u = new CreateUpdates();
                DateTime d;
                UserTransferList utlist = new UserTransferList();

                d = new DateTime(1970, 1, 1);
                if (dataupd != null)
                    d = dataupd.UtilizadorUPD;
                // Runs before the schedule-user query further down, so that query reads the rows
                // after this refresh for the terminal.
                BScheduleUserList.RefreshTerminal(Terminal.TerminalID);
                QuabeLor.Business.Utilizadores.UtilizadorList ul;
                if (!MioApplication.Params.BioNaoActualizaUtilizadores)
                {
                    if (MioApplication.Params.RecebeFPITerminal)
                        ul = QuabeLor.Business.Utilizadores.UtilizadorList.SelectByDateLimited(Sige3AppBase.Database, d, datalimite);
                    else
                        ul = QuabeLor.Business.Utilizadores.UtilizadorList.SelectByDateComFPI(Sige3AppBase.Database, d, datalimite);
                    utlist.AddByUserList(Terminal.TerminalID, ul, false);

                    if (Terminal.BypassCard)
                    {
                        ul = QuabeLor.Business.Utilizadores.UtilizadorList.SelectByDateComCartao(Sige3AppBase.Database, d, datalimite);
                        utlist.AddByUserList(Terminal.TerminalID, ul, true);
                    }
                }

                // PIN users and elevator-profile users sit outside the BioNaoActualizaUtilizadores
                // check, so they are added even when that parameter suppresses the main user
                // update.
                ul = QuabeLor.Business.Utilizadores.UtilizadorList.SelectByUtilizadoresComPin(Sige3AppBase.Database, d, datalimite);
                utlist.AddByUserList(Terminal.TerminalID, ul, true);

                // Adicionar os utilizadose que tem o perfil especial de elevador
                ul = QuabeLor.Business.Utilizadores.UtilizadorList.SelectByElevadorProfile(Sige3AppBase.Database, Terminal.TerminalID, d, datalimite);
                utlist.AddByUserList(Terminal.TerminalID, ul, true);

                QuabeLor.Business.Cartoes.CartaoList cl = new QuabeLor.Business.Cartoes.CartaoList(Sige3AppBase.Database);
                cl.GetUpdatesComUser(d, datalimite);
                utlist.AddByCartaoList(Terminal.TerminalID, cl, true);

                BScheduleUserList sul = new BScheduleUserList(Sige3AppBase.Database);
                sul.SelectRowByTerminalUpdate(Terminal.TerminalID, d, datalimite);
                utlist.AddByScheduleList(Terminal.TerminalID, sul);

                if (isAssiduidade)
                    utlist.ClearNotInAssiduidade(QuabeLor.Business.Utilizadores.UtilizadorList.GetByTerminalAssiduidade(Terminal.TerminalID));

                return utlist;
        }

        /// <summary>
        /// Keeps every access profile, deleted ones included, whose refGrupoAcesso is in gal, then
        /// drops those not on the terminal through CheckTerminal. For example, if gal holds group 5
        /// and the profiles reference groups 5, 5 and 7, the two group-5 profiles reach
        /// CheckTerminal.
        /// </summary>
        public BPerfilAcessoList UpdateAcessGroups(BGrupoAcessoList gal, long TerminalID)
        {
            BPerfilAcessoList pal = new BPerfilAcessoList(Sige3AppBase.Database);
            pal.SelectAllIncludingDeleteds();
            //verificação se o perfil encontra se nesse grupo de acesso actualizado

            for (int j = pal.Count - 1; j >= 0; j--) {
                if (gal.IndexOfID(pal[j].refGrupoAcesso) == -1)
                    pal.RemoveAt(j);
            }
            pal.CheckTerminal(TerminalID);
            return pal;
        }

        /// <summary>
        /// Turns access profiles into AcessGroup entries, one for each terminal profile of each
        /// group. Every entry carries the group's full array of time profile IDs, its count, its
        /// name and the user links of the group's first profile. pal is narrowed to the terminal
        /// and consumed as groups are handled.
        /// </summary>
        public AcessGroupList UpdatePerfilAcessGroups(BPerfilAcessoList pal, long TerminalID)
        {
            AcessGroupList acl = new AcessGroupList();
            acl = new AcessGroupList();
            pal.CheckTerminal(TerminalID);
            // The body removes items from pal, so the next index is clamped to the new last index.
            // For example, with 5 items and i = 4, if the body removes 3 items, the next i is
            // Math.Min(3, 1) = 1.
            for (int i = pal.Count - 1; i >= 0; i = Math.Min(i - 1, pal.Count - 1))
            {
                BPerfilAcessoList BPAla = new BPerfilAcessoList(Sige3AppBase.Database);
                BPAla.SelectRowAllByGrupoID(pal[i].refGrupoAcesso);
                BPAla.CheckTerminal(TerminalID);

                //Definir quais os horarios para o terminal
                if (BPAla.Count > 0)
                {
                    // Holds one time profile ID per terminal profile of the group, and slots past
                    // BPAla.Count stay 0. A group can therefore have at most 16 profiles on the
                    // terminal.
                    int[] horarios = new int[16];
                    for (int j = 0; j < BPAla.Count; j++)
                    {
                        horarios[j] = (int)BPAla[j].refPerfilHorario;
                        // Profiles after the first are taken out of pal here. The whole group is
                        // removed after the entries are built.
                        if (j != 0)
                            pal.Remove(BPAla[j]);
                    }

                    // User links are read only from the group's first profile, and the same list
                    // is shared by every AcessGroup built for that group.
                    BUtilizadorAcessoTerminalList ual = new BUtilizadorAcessoTerminalList(Sige3AppBase.Database);
                    ual.SelectRowAllByPerfilID(BPAla[0].PerfilAcessoID);
                    for (int j = 0; j < BPAla.Count; j++)
                    {
                        AcessGroup ag = new AcessGroup(BPAla[0].refGrupoAcesso, BPAla.Count, horarios, BPAla[0].GrupoAcesso.Nome, ual, BPAla[j]);
                        acl.Add(ag);
                    }
                    // Drops the group's remaining profiles from pal, so the outer loop never
                    // builds the same group twice.
                    pal.RemoveGrupo(BPAla[0].refGrupoAcesso);
                }
            }
            return acl;
        }

        /// <summary>
        /// Concatenates every user-terminal link of each user in utl, in user order. Links are not
        /// checked for duplicates.
        /// </summary>
        public BUtilizadorAcessoTerminalList UpdateUsers(QuabeLor.Business.Utilizadores.UtilizadorList utl)
        {
            BUtilizadorAcessoTerminalList ual = new BUtilizadorAcessoTerminalList(Sige3AppBase.Database);
            ual = new BUtilizadorAcessoTerminalList(Sige3AppBase.Database);

            for (int i = 0; i < utl.Count; i++)
            {
                BUtilizadorAcessoTerminalList ual2 = new BUtilizadorAcessoTerminalList(Sige3AppBase.Database);
                ual2.SelectRowAllByUtilizadorID(utl[i].UtilizadorID);
                for (int j = 0; j < ual2.Count; j++)
                {
                    ual.Add(ual2[j]);
                }
            }
            return ual;
        }

        /// <summary>
        /// Collects the distinct holiday profiles of the given holidays. Holidays with a null
        /// AllPerfilFeriado are skipped, and IndexOf stops the same profile from being added twice.
        /// </summary>
        public BPerfilFeriadoList UpdateFeriados(BFeriadoList fl)
        {
            BPerfilFeriadoList pfl = new BPerfilFeriadoList(Sige3AppBase.Database);
            for (int i = 0; i < fl.Count; i++)
            {
                if (fl[i].AllPerfilFeriado != null && pfl.IndexOf(fl[i].AllPerfilFeriado) == -1)
                    pfl.Add(fl[i].AllPerfilFeriado);
            }
            return pfl;
        }

        /// <summary>
        /// Collects the time profiles of every time coding in chl, adding each profile only if
        /// IndexOf does not already find it in the result.
        /// </summary>
        public BPerfilHorarioList UpdateCodificacaoHoraria(BCodificacaoHorariaList chl)
        {
            BPerfilHorarioList phl = new BPerfilHorarioList(Sige3AppBase.Database);
            for (int i = 0; i < chl.Count; i++)
            {
                var list = new BPerfilHorarioList(Sige3AppBase.Database);
                list.SelectRowAllByCodificacaoHoraria(chl[i].ID);

                for (int j = 0; j < list.Count; j++)
                {
                    var perfil = list[j];
                    if (phl.IndexOf(perfil) == -1)
                        phl.Add(perfil);
                }
            }
            return phl;
        }

        /// <summary>
        /// Maps changed hours to their distinct, non-null time codings, then to time profiles
        /// through UpdateCodificacaoHoraria.
        /// </summary>
        public BPerfilHorarioList UpdateHorario(BHorarioList hl)
        {
            BCodificacaoHorariaList chl = new BCodificacaoHorariaList(Sige3AppBase.Database);
            for (int i = 0; i < hl.Count; i++)
            {
                if (hl[i].AllCodificacaoHoraria != null && chl.IndexOf(hl[i].AllCodificacaoHoraria)==-1)
                    chl.Add(hl[i].AllCodificacaoHoraria);
            }
            return this.UpdateCodificacaoHoraria(chl);
        }

        /// <summary>
        /// Gathers users and cards like CheckUsersTerminal, but without the PIN, elevator,
        /// schedule-user and attendance sources. Here the BypassCard user list is added with a
        /// false flag. Afterwards only entries whose GetRefeitorios list contains RefeitorioID are
        /// kept.
        /// </summary>
        public static UserTransferList CheckUsersTerminalRefeitorio(BTerminal Terminal, long RefeitorioID, BActualizar dataupd, DateTime datalimite)
        {
                CreateUpdates u = new CreateUpdates();
                DateTime d;
                QuabeLor.Business.Utilizadores.UtilizadorList ul;
                UserTransferList utlist = new UserTransferList();

                d = new DateTime(1970, 1, 1);
                if (dataupd != null)
                    d = dataupd.UtilizadorUPD;
                if (!MioApplication.Params.BioNaoActualizaUtilizadores)
                {
                    if (MioApplication.Params.RecebeFPITerminal)
                        ul = QuabeLor.Business.Utilizadores.UtilizadorList.SelectByDateLimited(Sige3AppBase.Database, d, datalimite);
                    else
                        ul = QuabeLor.Business.Utilizadores.UtilizadorList.SelectByDateComFPI(Sige3AppBase.Database, d, datalimite);
                    utlist.AddByUserList(Terminal.TerminalID, ul, false);

                    if (Terminal.BypassCard)
                    {
                        ul = QuabeLor.Business.Utilizadores.UtilizadorList.SelectByDateComCartao(Sige3AppBase.Database, d, datalimite);
                        utlist.AddByUserList(Terminal.TerminalID, ul, false);
                    }
                }

                QuabeLor.Business.Cartoes.CartaoList cl = new QuabeLor.Business.Cartoes.CartaoList(Sige3AppBase.Database);
                cl.GetUpdatesComUser(d, datalimite);
                utlist.AddByCartaoList(Terminal.TerminalID, cl, true);

                // The Count check only skips the loop. An empty list is returned as it is.
                if (utlist.Count != 0)
                {
                    for (int i = utlist.Count - 1; i >= 0; i--)
                    {
                        QuabeLor.Business.Config.RedeSIGE.Refeitorios.RefeitorioList rfl = utlist[i].GetRefeitorios();
                        if (rfl.IndexOfID(RefeitorioID) == -1)
                            utlist.RemoveAt(i);
                    }
                }

                return utlist;
        }

        /// <summary>
        /// Same user and card gathering as the refectory version, with no refectory filter and no
        /// PIN, elevator or schedule-user sources.
        /// </summary>
        public static UserTransferList CheckUsersTerminalVending(BTerminal Terminal, BActualizar dataupd, DateTime datalimite)
        {
                CreateUpdates u = new CreateUpdates();
                DateTime d;
                QuabeLor.Business.Utilizadores.UtilizadorList ul;
                UserTransferList utlist = new UserTransferList();

                d = new DateTime(1970, 1, 1);
                if (dataupd != null)
                    d = dataupd.UtilizadorUPD;
                if (!MioApplication.Params.BioNaoActualizaUtilizadores)
                {
                    if (MioApplication.Params.RecebeFPITerminal)
                        ul = QuabeLor.Business.Utilizadores.UtilizadorList.SelectByDateLimited(Sige3AppBase.Database, d, datalimite);
                    else
                        ul = QuabeLor.Business.Utilizadores.UtilizadorList.SelectByDateComFPI(Sige3AppBase.Database, d, datalimite);
                    utlist.AddByUserList(Terminal.TerminalID, ul, false);

                    if (Terminal.BypassCard)
                    {
                        ul = QuabeLor.Business.Utilizadores.UtilizadorList.SelectByDateComCartao(Sige3AppBase.Database, d, datalimite);
                        utlist.AddByUserList(Terminal.TerminalID, ul, false);
                    }
                }

                QuabeLor.Business.Cartoes.CartaoList cl = new QuabeLor.Business.Cartoes.CartaoList(Sige3AppBase.Database);
                cl.GetUpdatesComUser(d, datalimite);
                utlist.AddByCartaoList(Terminal.TerminalID, cl, true);
                return utlist;
        }

        /// <summary>
        /// Syncs schedules for the time profiles changed since CodificacaoHorariaUPD, up to
        /// datalimite, for this terminal. A missing schedule is created, a schedule marked deleted
        /// gets DeleteAll, and any other gets its times refreshed. Every schedule, deleted ones
        /// included, goes into one list that InsertAllChilds writes.
        /// </summary>
        public static void RefreshScheduleTerminal(long TerminalID, BActualizar dataupd, DateTime datalimite)
        {
                DateTime d = new DateTime(1970, 1, 1);
                if (dataupd != null)
                    d = dataupd.CodificacaoHorariaUPD;
                var schedulelist = new BScheduleList(Sige3AppBase.Database);

                Sige3AppBase.Database.StartTransactionIfStartedByMe(true);

                try
                {
                    var profiles = QuabeLor.Business.ControloAcessos.AcessoRegraTimeProfileList.GetUpdates(Sige3AppBase.Database, d, TerminalID, datalimite);
                    foreach (var pr in profiles)
                    {
                        var schd = BScheduleList.GetByPerfilHorario(Sige3AppBase.Database, TerminalID, pr.AcessoRegraTimeProfileID);
                        if (schd == null)
                        {
                            schd = BSchedule.CreateByPerfilHorario(Sige3AppBase.Database, TerminalID, pr.AcessoRegraTimeProfileID, pr.Times);
                        }
                        else
                        {
                            if (schd.deleted == Deleteds.Deleted)
                            {
                                schd.DeleteAll();
                            } else
                            {
                                schd.RefrehHorarios(pr.Times);
                            }
                        }
                        schedulelist.Add(schd);
                    }

                    schedulelist.InsertAllChilds();

                    // Commit and rollback both use the IfStartedByMe form that matches the start
                    // call. Any exception is swallowed after rollback, so callers are not told
                    // that the update failed.
                    Sige3AppBase.Database.CommitIfStartedByMe(true);
                } catch (Exception)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                }
        }

        /// <summary>
        /// Actualiza todos os horários do terminal
        /// </summary>
        /// <param name="terminalID"></param>
        public static void RefreshScheduleTerminal(long terminalID)
        {
            Sige3AppBase.Database.StartTransactionIfStartedByMe(true);
            var schedulelist = new BScheduleList(Sige3AppBase.Database);
            try
            {
                var profiles = QuabeLor.Business.ControloAcessos.AcessoRegraTimeProfileList.GetByTerminal(terminalID);
                // Only schedules of type 0 are loaded. Schedules of other types on the terminal
                // are neither refreshed nor deleted by this method.
                var schdTerminal = BScheduleList.GetByTerminalTipo(terminalID, 0);
                foreach (var profile in profiles)
                {
                    // An existing schedule is matched to a profile by refPerfilHorario equal to
                    // the profile's ID. A match gets its times refreshed, and a miss gets a new
                    // schedule.
                    var scheduleTerminal = schdTerminal.Find(p => p.refPerfilHorario == profile.ID);
                    if (scheduleTerminal != null)
                    {
                        scheduleTerminal.RefrehHorarios(profile.Times);
                        schedulelist.Add(scheduleTerminal);
                    }
                    else
                    {
                        var schedule = BSchedule.CreateByPerfilHorario(Sige3AppBase.Database, terminalID, profile.ID, profile.Times);
                        schedulelist.Add(schedule);
                    }
                }
                // Existing and new schedules are written together before the cleanup below runs.
                // All of it stays inside the same transaction.
                schedulelist.InsertAllChilds();

                // Any type-0 schedule whose refPerfilHorario matches none of the terminal's
                // current profiles is removed. Its user links and hour rows are deleted before the
                // schedule itself.
                foreach (var scheduleTerminal in schdTerminal)
                {
                    if (profiles.FindIndex(p => p.ID == scheduleTerminal.refPerfilHorario) == -1)
                    {
                        foreach (var us in scheduleTerminal.Utilizadores)
                            us.Delete();

                        foreach (var sh in scheduleTerminal.Horarios)
                            sh.Delete();

                        scheduleTerminal.Delete();
                    }
                }

                Sige3AppBase.Database.CommitIfStartedByMe(true);
            }
            catch (Exception)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(true);
            }
        }

        /// <summary>
        /// Makes one user's schedule links on a terminal match the time profiles in the user's
        /// access groups. For each profile with a TimeProfile, it reuses a non-deleted link.
        /// Failing that, it revives the first existing, deleted link, or creates a new one for the
        /// terminal's schedule of that profile. If the terminal has no such schedule, the profile
        /// is skipped. Unlike the schedule refresh methods, no transaction is started here.
        /// </summary>
        public static void RefreshScheduleUserTerminal(QuabeLor.Business.Utilizadores.Utilizador utilizador, BTerminal terminal)
        {
            var scheduleUserList = new BScheduleUserList(Sige3AppBase.Database);
            foreach (var ar in utilizador.AcessGroups)
            {
                foreach (var arp in ar.Profiles)
                {
                    if (arp.TimeProfile == null)
                        continue;
                    // Deleted links are included so that an old row can be revived instead of
                    // inserting a duplicate.
                    var userschds = BScheduleUserList.GetByUtilizadorHorarioIncludingDeleteds(utilizador.ID, terminal.ID, arp.TimeProfile.ID);
                    var sch = userschds.Find(p => p.deleted == Deleteds.NotDeleted);
                    if (sch != null)
                    {
                        scheduleUserList.Add(sch);
                    } else
                    {
                        if (userschds.Count > 0)
                            sch = userschds[0];
                        else
                        {
                            var schedule = BScheduleList.GetByPerfilHorario(Sige3AppBase.Database, terminal.ID, arp.TimeProfile.ID);
                            if (schedule == null)
                                continue;
                            sch = new BScheduleUser(Sige3AppBase.Database);
							sch.DataInicio = new DateTime(1900, 1, 1);
							sch.DataFim = new DateTime(1900, 1, 1);
							sch.refBioTerminal = terminal.ID;
                            sch.refSchedule = schedule.ID;
                            sch.refUtilizador = utilizador.ID;
                        }
                        // Both a revived row and a new row are marked not deleted and saved by
                        // UpdateOrInsert before being counted as kept.
                        sch.deleted = Deleteds.NotDeleted;
                        sch.UpdateOrInsert();
                        scheduleUserList.Add(sch);
                    }
                }
            }
            // Links for this user and terminal that were not kept above are deleted. This removes
            // schedules for profiles the user no longer reaches through any access group.
            var myscheduleUserList = BScheduleUserList.SelectByUserTerminal(utilizador.ID, terminal.ID);
            foreach (var us in myscheduleUserList)
            {
                if (scheduleUserList.IndexOfID(us.ID) == -1)
                    us.Delete();
            }
        }
    }
}
