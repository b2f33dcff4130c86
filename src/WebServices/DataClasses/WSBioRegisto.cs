/*
 * Wraps BRegistoWS access-request records for the web service and turns them into terminal
 * schedules. DarAcesso and JuntarAcesso resolve a location by external ID; for each of its
 * terminals in Entrada or Entrada_e_Saida mode they insert one request row holding the date range,
 * the weekday flags and the access type, then one link row per user they can resolve.
 * ProcessarAcessosTerminais later reads each terminal's unprocessed entry and exit requests and
 * merges them into BSchedule rows that group users with identical horarios. It then marks those
 * requests processed, wrapping each terminal's work in its own start/commit pair. Implicit
 * operators convert between wrapper and entity in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Biometria;
using QuabeLor.Forms;
using System.Windows.Forms;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Strings;

namespace QuabeLor.WebServices.DataClasses
{
    public class WSBioRegisto : SIGEWebService.EntityWrapper<BRegistoWS>
    {
        /// <summary>
        /// Creates an empty entity bound to the shared Sige3AppBase.Database, ready to be filled
        /// and inserted.
        /// </summary>
        public WSBioRegisto()
        {
            Entity = new BRegistoWS(Sige3AppBase.Database);
        }

        /// <summary>
        /// Hands the given entity to the base wrapper instead of creating a new one.
        /// </summary>
        public WSBioRegisto(BRegistoWS iten)
            :
            base(iten)
        {
        }

        /// <summary>
        /// Delegates to the base generic Convert, so each entity in the list becomes one
        /// WSBioRegisto.
        /// </summary>
        public static List<WSBioRegisto> Convert(List<BRegistoWS> lista)
        {
            return Convert<WSBioRegisto>(lista);
        }

        /// <summary>
        /// Null maps to null here and in the reverse operator, so absent entities stay absent
        /// through conversions.
        /// </summary>
        public static implicit operator WSBioRegisto(BRegistoWS item)
        {
            if (item == null) return null;

            return new WSBioRegisto(item);
        }

        public static implicit operator BRegistoWS(WSBioRegisto item)
        {
            if (item == null) return null;

            return item.Entity;
        }

        /// <summary>
        /// Loads the row with Select, and the implicit operator wraps it on return.
        /// </summary>
        public static WSBioRegisto GetByID(long ID)
        {
            BRegistoWS linha = new BRegistoWS(Sige3AppBase.Database);
            linha.Select(ID);
            return linha;
        }

    
        /// <summary>
        /// Reads and writes the entity's UPD field directly.
        /// </summary>
        public DateTime DataRegisto
        {
            get { return Entity.UPD; }

            set { Entity.UPD = value; }
        }

        public static List<WSBioRegisto> GetAll()
        {
            return Convert(BRegistoWSList.GetAll());
        }

        /// <summary>
        /// Example: a location has terminals in modes Entrada, Saida and Entrada_e_Saida, and
        /// Utilizadores is ["A","B","X"] where X matches no user. The result is two request rows,
        /// one for each entry-capable terminal, each with two link rows for A and B. The Saida
        /// terminal gets nothing, whatever tipo is.
        /// </summary>
        public static Result DarAcesso(string Local, List<string> Utilizadores, DateTime dataInicio, DateTime dataFim, List<QuabeLor.Types.Enums2.DiasSemana> diasDaSemana,
            QuabeLor.Types.Enums2.AccessType2 tipo)
        {
            AcessoLocal local = AcessoLocal.GetByExternalID(Local);
            // An unknown location returns an error before any row is written.
            if (local == null) return Result.Error(MioResources.LocalInvalido);

            BRegistoWS registo;
            BRegistoWSUtilizadores registoutilizador;
            BTerminalList listaterminais = BTerminalList.GetByLocal(local.ID);
            BRegistoWSUtilizadoresList listautilizadores;

            // Runs once before the terminal loop, ahead of every Utilizador.GetList() lookup
            // below.
            Utilizador.InitList();
            for (int i = 0; i < listaterminais.Count; i++)
            {
                // Exit-only terminals and any other mode are skipped, so a location with no
                // entry-capable terminal writes nothing but still returns Ok.
                if (listaterminais[i].Modo == QuabeLor.Hardware.CanCardModes.Entrada || listaterminais[i].Modo == QuabeLor.Hardware.CanCardModes.Entrada_e_Saida)
                {
                        registo = new BRegistoWS(Sige3AppBase.Database);
                        registo.refBioTerminal = listaterminais[i].ID;
                        registo.DataInicio = dataInicio;
                        registo.DataFim = dataFim;
                        registo.Data = Sige3AppBase.Now;
                        // Each flag is true only if the list contains that day; for example,
                        // [Segunda, Sexta] sets Seg and Sex and leaves the other five false.
                        registo.Seg = GetDiaSemana(diasDaSemana, QuabeLor.Types.Enums2.DiasSemana.Segunda);
                        registo.Ter = GetDiaSemana(diasDaSemana, QuabeLor.Types.Enums2.DiasSemana.Terca);
                        registo.Qua = GetDiaSemana(diasDaSemana, QuabeLor.Types.Enums2.DiasSemana.Quarta);
                        registo.Qui = GetDiaSemana(diasDaSemana, QuabeLor.Types.Enums2.DiasSemana.Quinta);
                        registo.Sex = GetDiaSemana(diasDaSemana, QuabeLor.Types.Enums2.DiasSemana.Sexta);
                        registo.Sab = GetDiaSemana(diasDaSemana, QuabeLor.Types.Enums2.DiasSemana.Sabado);
                        registo.Dom = GetDiaSemana(diasDaSemana, QuabeLor.Types.Enums2.DiasSemana.Domingo);
                        registo.Tipo = (int)tipo;
                        // Insert returns the new row ID, and user links are written only when it
                        // is positive, so a failed insert leaves no orphan links.
                        long ID = registo.Insert();

                        if (ID > 0)
                        {
                            // A new list is made for each request, so the links are gathered
                            // during the user loop and inserted together afterwards.
                            listautilizadores = new BRegistoWSUtilizadoresList(Sige3AppBase.Database);
                            for (int j = 0; j < Utilizadores.Count; j++)
                            {
                                registoutilizador = new BRegistoWSUtilizadores(Sige3AppBase.Database);
                                registoutilizador.refBioRegisto = ID;
                                // An external ID with no matching user is skipped without any
                                // error. Nothing removes repeated IDs, so a repeated ID produces
                                // two link rows.
                                Utilizador user = Utilizador.GetList().GetByListaExternalID(Utilizadores[j]);
                                if (user != null)
                                {
                                    registoutilizador.refUtilizador = user.UtilizadorID;
                                    listautilizadores.Add(registoutilizador);
                                }
                            }

                            foreach (BRegistoWSUtilizadores item in listautilizadores)
                            {
                                item.Insert();
                            }
                        }
                }

            }

            // Returns Ok even when no terminal qualified or no user was resolved.
            return Result.NewOk();
        }

        /// <summary>
        /// Scans the list in order and stops at the first match. An empty list yields false for
        /// every day, and a null list throws on Count.
        /// </summary>
        private static bool GetDiaSemana(List<QuabeLor.Types.Enums2.DiasSemana> diasDaSemana, QuabeLor.Types.Enums2.DiasSemana dia)
        {
            for (int i = 0; i < diasDaSemana.Count; i++)
            {
                if (diasDaSemana[i] == dia)
                    return true;
            }

            return false;
        }


        /// <summary>
        /// Defaults apaga to true, so a terminal's existing users and schedules are cleared
        /// whenever new requests are pending.
        /// </summary>
        public static Result ProcessarAcessos(string Local)
        {
            return ProcessarAcessos(Local, true);
        }

        public static Result ProcessarAcessos(string Local, bool apaga)
        {
            AcessoLocal local = AcessoLocal.GetByExternalID(Local);
            if (local == null) return Result.Error(MioResources.LocalInvalido);

            BTerminalList listaterminais = BTerminalList.GetByLocal(local.ID);

            // When the location has no terminals, the result is a success carrying 0 and the
            // SemLeitor message, not an error.
            if (listaterminais.Count == 0) return Result.NewOk(0, MioResources.SemLeitor);

            return ProcessarAcessosTerminais(listaterminais, apaga);
        }

        /// <summary>
        /// Each terminal is handled on its own: its entry requests and then its exit requests are
        /// folded into schedules and marked processed. Any exception rolls back only that
        /// terminal's work, and the loop continues.
        /// </summary>
        public static Result ProcessarAcessosTerminais(BTerminalList blt, bool apaga)
        {

            // Shared by both request loops and reassigned by CheckHorarios before every use.
            int index = -1;

            for (int i = 0; i < blt.Count; i++)
            {
                // Starts a transaction per terminal; the commit or rollback at the end of the try
                // block closes it.
                Sige3AppBase.Database.StartTransactionIfStartedByMe(true);

                try
                {
                    // Only requests for this terminal and access type that are not yet processed
                    // are loaded, so a second run does not repeat earlier work.
                    BRegistoWSList listaEntrada = new BRegistoWSList(Sige3AppBase.Database);
                    listaEntrada.SelectRowNaoProcessados(blt[i].TerminalID, (int)QuabeLor.Types.Enums2.AccessType2.Entrada);

                    BRegistoWSList listaSaida = new BRegistoWSList(Sige3AppBase.Database);
                    listaSaida.SelectRowNaoProcessados(blt[i].TerminalID, (int)QuabeLor.Types.Enums2.AccessType2.Saida);

                    // With apaga true, clearing happens only when at least one entry or exit
                    // request is pending. A terminal with nothing pending is left as it is.
                    if ((listaEntrada.Count > 0 || listaSaida.Count > 0))
                    {
                        //Só apaga se chegou 1 mensagem para não deixar o terminal de acessos de utilizadores
                        if (apaga)
                        {
                            listaEntrada.clearUtilizadores(blt[i].TerminalID);
                            listaSaida.clearUtilizadores(blt[i].TerminalID);

                            Sige3AppBase.Database.PropertiesProvider.ClearSchedule(Sige3AppBase.Now, blt[i].TerminalID, (int)QuabeLor.Types.Enums2.AccessType2.Entrada);
                            Sige3AppBase.Database.PropertiesProvider.ClearSchedule(Sige3AppBase.Now, blt[i].TerminalID, (int)QuabeLor.Types.Enums2.AccessType2.Saida);
                        }
                    }

                    if (listaEntrada.Count > 0)
                    {
                        // Builds per-user access entries from this terminal's entry requests; an
                        // empty result skips schedule building, but the requests are still marked
                        // processed below.
                        QuabeLor.WebServices.DataClasses.Local.UtilizadorRegistosList listaAcessosEntrada = QuabeLor.WebServices.DataClasses.Local.UtilizadorRegistosList.Constroi(listaEntrada, blt[i].TerminalID, (int)QuabeLor.Types.Enums2.AccessType2.Entrada);

                        if (listaAcessosEntrada.Count > 0)
                        {
                            // Loads the terminal's existing entry schedules so that users with
                            // matching horarios join an existing row. CheckHorarios returns -1
                            // when no row matches, otherwise the index of the matching row.
                            BScheduleList itensDuplicados = new BScheduleList(Sige3AppBase.Database);
                            itensDuplicados.SelectRowByTerminalTipo(blt[i].TerminalID, (int)QuabeLor.Types.Enums2.AccessType2.Entrada);

                            for (int j = 0; j < listaAcessosEntrada.Count; j++)
                            {
                                // Example: users 1 and 2 have identical horarios and no stored
                                // schedule matches. User 1 gets a new BSchedule, which is appended
                                // to itensDuplicados. User 2 then finds that row's index and is
                                // added to it through AddUtilizador.
                                index = itensDuplicados.CheckHorarios(listaAcessosEntrada[j].Horarios);

                                if (index == -1)
                                {
                                    //Se não encontrou horários iguais cria novo e guarda
                                    BSchedule bs = BSchedule.Create(listaAcessosEntrada[j], blt[i].TerminalID, 0, 124, (int)QuabeLor.Types.Enums2.AccessType2.Entrada);
                                    // Appending to the same list lets later entries in this batch
                                    // match the schedule just created.
                                    itensDuplicados.Add(bs);
                                }
                                else
                                {
                                    //Se encontrou Horário igual ao Horario que ja existe, Adicionar UserRegistos nessa linha.
                                    itensDuplicados[index].AddUtilizador(listaAcessosEntrada[j].UserID, blt[i].TerminalID, listaAcessosEntrada[j].GetDataInicio(), listaAcessosEntrada[j].GetDataFim());
                                }
                            }

                            // Persists everything once, after all entries have been placed into
                            // schedules.
                            itensDuplicados.InsertAllChilds();
                        }

                        // Marks every loaded entry request processed, including those that
                        // produced no access entries.
                        listaEntrada.SetProcessados();
                    }

                    if (listaSaida.Count > 0)
                    {
                        // Mirrors the entry branch with AccessType2.Saida and different numeric
                        // arguments to BSchedule.Create.
                        QuabeLor.WebServices.DataClasses.Local.UtilizadorRegistosList listaAcessosSaida = QuabeLor.WebServices.DataClasses.Local.UtilizadorRegistosList.Constroi(listaSaida, blt[i].TerminalID, (int)QuabeLor.Types.Enums2.AccessType2.Saida);

                        if (listaAcessosSaida.Count > 0)
                        {
                            BScheduleList itensDuplicados = new BScheduleList(Sige3AppBase.Database);
                            itensDuplicados.SelectRowByTerminalTipo(blt[i].TerminalID, (int)QuabeLor.Types.Enums2.AccessType2.Saida);

                            for (int j = 0; j < listaAcessosSaida.Count; j++)
                            {
                                index = itensDuplicados.CheckHorarios(listaAcessosSaida[j].Horarios);

                                if (index == -1)
                                {
                                    //Se não encontrou horários iguais cria novo e guarda
                                    BSchedule bs = BSchedule.Create(listaAcessosSaida[j], blt[i].TerminalID, 124, 128, (int)QuabeLor.Types.Enums2.AccessType2.Saida);
                                    itensDuplicados.Add(bs);
                                }
                                else
                                {
                                    //Se encontrou Horário igual ao Horario que ja existe, Adicionar UserRegistos nessa linha.
                                    itensDuplicados[index].AddUtilizador(listaAcessosSaida[j].UserID, blt[i].TerminalID, listaAcessosSaida[j].GetDataInicio(), listaAcessosSaida[j].GetDataFim());
                                }
                            }

                            itensDuplicados.InsertAllChilds();
                        }

                        // Marks the exit requests processed inside the same transaction as their
                        // schedules.
                        listaSaida.SetProcessados();
                    }

                    // Commits only after both the entry and exit branches succeed, so a terminal's
                    // two types are saved or discarded together.
                    Sige3AppBase.Database.CommitIfStartedByMe(true);
                }
                catch (Exception)
                {
                    // The exception is swallowed: this terminal's changes are discarded, its
                    // requests stay unprocessed for a later run, and the overall result is
                    // unaffected.
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                }
            }

            // Returns Ok regardless of how many terminals rolled back.
            return Result.NewOk();
        }

        /// <summary>
        /// Writes the same request and link rows as DarAcesso, but inserts each link as soon as its
        /// user is resolved instead of collecting them first.
        /// </summary>
        public static Result JuntarAcesso(string Local, List<string> Utilizadores, DateTime dataInicio, DateTime dataFim, List<QuabeLor.Types.Enums2.DiasSemana> diasDaSemana,
            QuabeLor.Types.Enums2.AccessType2 tipo)
        {
            AcessoLocal local = AcessoLocal.GetByExternalID(Local);
            if (local == null) return Result.Error(MioResources.LocalInvalido);

            BRegistoWS registo;
            BRegistoWSUtilizadores registoutilizador;
            BTerminalList listaterminais = BTerminalList.GetByLocal(local.ID);

            Utilizador.InitList();

            for (int i = 0; i < listaterminais.Count; i++)
            {
                if (listaterminais[i].Modo == QuabeLor.Hardware.CanCardModes.Entrada || listaterminais[i].Modo == QuabeLor.Hardware.CanCardModes.Entrada_e_Saida)
                {
                        registo = new BRegistoWS(Sige3AppBase.Database);
                        registo.refBioTerminal = listaterminais[i].ID;
                        registo.DataInicio = dataInicio;
                        registo.DataFim = dataFim;
                        registo.Data = Sige3AppBase.Now;
                        registo.Seg = GetDiaSemana(diasDaSemana, QuabeLor.Types.Enums2.DiasSemana.Segunda);
                        registo.Ter = GetDiaSemana(diasDaSemana, QuabeLor.Types.Enums2.DiasSemana.Terca);
                        registo.Qua = GetDiaSemana(diasDaSemana, QuabeLor.Types.Enums2.DiasSemana.Quarta);
                        registo.Qui = GetDiaSemana(diasDaSemana, QuabeLor.Types.Enums2.DiasSemana.Quinta);
                        registo.Sex = GetDiaSemana(diasDaSemana, QuabeLor.Types.Enums2.DiasSemana.Sexta);
                        registo.Sab = GetDiaSemana(diasDaSemana, QuabeLor.Types.Enums2.DiasSemana.Sabado);
                        registo.Dom = GetDiaSemana(diasDaSemana, QuabeLor.Types.Enums2.DiasSemana.Domingo);
                        registo.Tipo = (int)tipo;
                        long ID = registo.Insert();

                        if (ID > 0)
                        {
                            for (int j = 0; j < Utilizadores.Count; j++)
                            {
                                registoutilizador = new BRegistoWSUtilizadores(Sige3AppBase.Database);
                                registoutilizador.refBioRegisto = ID;
                                Utilizador user = Utilizador.GetList().GetByListaExternalID(Utilizadores[j]);
                                if (user != null)
                                {
                                    registoutilizador.refUtilizador = user.UtilizadorID;
                                    // Runs inside the user loop; a failure part-way leaves the
                                    // earlier links of this request already inserted.
                                    registoutilizador.Insert();
                                }
                            }
                        }
                }
            }

            return Result.NewOk();
        }
    }
}
