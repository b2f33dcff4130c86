/*
 * Talks to the multibanco web service for one licence. It connects with the licence SYSID and
 * password, pulls pending top-ups and payments, posts each one to the matching local user account
 * or third party, and records a movement row. It then tells the service which IDs were handled.
 * Start must be called first; until then, or when the address is empty or building the proxy
 * fails, the inner webServer stays null. It also keeps local ReferenciaUtilizador rows in step
 * with reference data from the service and forwards enrolment and client-data requests.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Multibanco;
using QuabeLor.Business.Documentos;
using System.Net;
using QuabeLor.Business.Licences;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Utilizadores.MB;


namespace QuabeLor.Sige3.Business
{
    public class MBServiceClient : QuabeLor.Business.Multibanco.IMultiBancoClient
    {

        /// <summary>
        /// Null until Init builds the proxy; the methods below expect it to be set.
        /// </summary>
        QuabeLor.MB.MutibancoWebService webServer = null;
        string _ServerAddress = "";

        public MBServiceClient()
        {
        }

        public QuabeLor.MB.MutibancoWebService webservice
        {
            get
            {
                return webServer;
            }
        }


        /// <summary>
        /// Does nothing when no address has been stored. Any exception, including one from the
        /// GetData round-trip, is caught and dropped. If construction succeeded, the proxy stays
        /// assigned even though the server did not answer.
        /// </summary>
        public void Init()
        {
            if (string.IsNullOrEmpty(_ServerAddress)) return;
            try
            {
                webServer = new QuabeLor.MB.MutibancoWebService();
                webServer.Url = _ServerAddress;
                webServer.Credentials = new System.Net.NetworkCredential(Licenca.SYSID, QuabeLor.Business.MioApplication.Params.MBPassword);
                webServer.Timeout = 60000;// 1Min;
                DateTime dt = webServer.GetData();
            }
            catch
            {
            }


        }

        /// <summary>
        /// Cuts a long ID list into batches of at most 30000. With 30000 or fewer IDs it returns
        /// the same list object. Otherwise it removes the first 30000 entries from cp and returns
        /// them in a new list, so the caller's list shrinks on each call.
        /// </summary>
        private List<long> GetCarregamentos(List<long> cp)
        {
            if (cp.Count <= 30000) return cp;

            int count=0;
            List<long> list = new List<long>();
            while (cp.Count > 0 && count < 30000)
            {
                list.Add(cp[0]);
                cp.RemoveAt(0);
                count++;
            }
            return list;
        }
        /// <summary>
        /// Must run before any other call here; it stores the address and connects through Init.
        /// </summary>
        public void Start(string serverAddress)
        {
            _ServerAddress = serverAddress;
            Init();
        }
      

        /// <summary>
        /// Each top-up runs in its own transaction, so one bad entry is rolled back and skipped
        /// without undoing the others. Returns false when the fetch fails, when no entry could be
        /// posted, or when marking fails. An empty fetch returns true.
        /// </summary>
        public bool Carregamentos()
        {
            List<long> ids = new List<long>();
            List<long> ids2;

            QuabeLor.MB.Carregamentos[] carregamentos;
            try
            {
                carregamentos = webServer.GetCarregamentos(Licenca.SYSID);
                QuabeLor.Applications.MioApplicationBase.Log("Carregamentos MB " + carregamentos.Length);
            }
            catch (Exception ex)
            {
                QuabeLor.Applications.MioApplicationBase.Log("Carregamentos MB ERRO " + ex.Message);
                return false;
            }
            // Nothing to post or to mark as processed.
            if (carregamentos.Length == 0) return true;


            foreach (QuabeLor.MB.Carregamentos car in carregamentos)
            {
                Sige3AppBase.Database.StartTransactionIfStartedByMe(true);

                try
                {
                    // The service gives an amount paid as a negative Montante: negated, it posts
                    // as a top-up.
                    if (CarregarMB(car.Processo, -car.Montante))
                    {

                        if (!MBTransferencia.InsertMovimento(car.ID))
                        {
                            Sige3AppBase.Database.RollbackIfStartedByMe(true);
                            continue;
                        }
                    
                    Sige3AppBase.Database.CommitIfStartedByMe(true);
                    // The ID is recorded only once the top-up and its movement row are committed.
                    ids.Add(car.ID);
                    }
                    else
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe(true);
                        QuabeLor.Applications.MioApplicationBase.Log("Carregamentos MB ERRO Carregamento");
                    }
                }
                catch (Exception ex)
                {
                    QuabeLor.Applications.MioApplicationBase.Log("Carregamentos MB ERRO " + ex.Message);
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                }
            }


            // A non-empty fetch in which every entry failed counts as a failure.
            if (ids.Count == 0)
            {
                QuabeLor.Applications.MioApplicationBase.Log("Carregamentos MB ERRO Sem carregamentos processados ");
                return false;
            };

            // The loop ends by reference. With 70000 IDs, the first two calls return new lists of
            // 30000 each and the third returns ids itself with the last 10000, which stops the
            // loop. Batches marked before a failure stay marked.
            do
            {
                ids2 = GetCarregamentos(ids);
                if (!webServer.MarcarCarregamentosComoProcessados(ids2.ToArray()))
                {
                    QuabeLor.Applications.MioApplicationBase.Log("Carregamentos MB ERRO Erro a processar carregamentos");
                    return false;
                }
            } while (ids2 != ids);

            return true;
        }

        /// <summary>
        /// Unlike Carregamentos, all payments share one transaction, committed only after the
        /// service accepts the processed IDs. A payment that Pagar rejects is skipped. A failed
        /// movement insert, a failed mark or any exception rolls back everything and returns false.
        /// So does a fetch with no accepted payment, including an empty one.
        /// </summary>
        public bool Pagamentos()
        {
            List<long> ids = new List<long>();


            Sige3AppBase.Database.StartTransactionIfStartedByMe(true);

            try
            {
                List<long> ids2;

                QuabeLor.MB.Pagamentos[] pagamentos = webServer.GetPagamentos(Licenca.SYSID);


                foreach (QuabeLor.MB.Pagamentos car in pagamentos)
                {
                    // Montante is negated as in Carregamentos before it is posted to the third
                    // party.
                    if (Pagar(car.Processo, -car.Montante))
                    {
                        // The ID is recorded before the movement row; if that insert fails, the
                        // whole batch is rolled back anyway.
                        ids.Add(car.ID);
                        if (!MBTransferencia.InsertMovimento(car.ID))
                        {
                            Sige3AppBase.Database.RollbackIfStartedByMe(true);
                            return false;
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                    }
                }



                if (ids.Count == 0)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return false;
                };

                // Uses the same 30000-ID batching as Carregamentos. Marking happens inside the
                // open transaction, so a rejected batch rolls back all the local posts.
                do
                {
                    ids2 = GetCarregamentos(ids);
                    if (!webServer.MarcarCarregamentosComoProcessados(ids2.ToArray()))
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe(true);
                        return false;
                    }
                } while (ids2 != ids);


                Sige3AppBase.Database.CommitIfStartedByMe(true);
                return true;

            }
            catch
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(true);
                return false;

            }
        }

        /// <summary>
        /// Posts a top-up to the account of the user whose ID equals Processo, using the configured
        /// MB top-up series and the current time. Returns false, with a log line, when the user or
        /// the account is missing, and false when CarregamentoMB returns null.
        /// </summary>
        private bool CarregarMB(long Processo, Decimal Montante)
        {
            Utilizador utilizador = Utilizador.GetByID(Processo);
            if (utilizador == null)
            {
                QuabeLor.Applications.MioApplicationBase.Log("Utilizador MB inválido " + Processo.ToString());
                return false;
            }

            if (utilizador.Conta == null)
            {
                QuabeLor.Applications.MioApplicationBase.Log("Conta de utilizador inválida " + Processo.ToString());
                return false;
            }

            return (utilizador.Conta.CarregamentoMB(false, Montante, Sige3AppBase.Now, QuabeLor.Business.MioApplication.SIGE.Params.Multibanco.SerieCarregamentoMB, "") != null);


        }

        /// <summary>
        /// Here Processo is looked up as a third-party ID, not a user ID. Returns false when none
        /// is found or when PagarByMultibanco returns null.
        /// </summary>
        private bool Pagar(long Processo, Decimal Montante)
        {
            Terceiro ter = Terceiro.GetByID(Processo);
            if (ter == null) return false;

            return (ter.PagarByMultibanco(false, Montante) != null);
        }
    
        /// <summary>
        /// UtilizadorID 0 means no local user, so nothing is stored. The object must be a
        /// WSReferencia or the cast throws. Otherwise a new active row is inserted.
        /// </summary>
        public void AddReferencia(object referencia, long UtilizadorID)
        {
            if (UtilizadorID==0) return;
            ReferenciaUtilizador mb = ReferenciaUtilizador.FromWS((QuabeLor.MB.WSReferencia)referencia, UtilizadorID);
            mb.Activa = 1;
            mb.Insert();
        }


        /// <summary>
        /// Builds a row from the reference and updates it as inactive, without first looking up an
        /// existing row.
        /// </summary>
        public void DisactivarReferencia(object referencia, long UtilizadorID)
        {
            if (UtilizadorID == 0) return;
            ReferenciaUtilizador mb = ReferenciaUtilizador.FromWS((QuabeLor.MB.WSReferencia)referencia, UtilizadorID);
            mb.Activa = 0;
            mb.Update();
        }

        /// <summary>
        /// Works as an upsert keyed by the reference number. An unknown reference is inserted and a
        /// known one is refilled from the details; both end up active.
        /// </summary>
        public void UpdateReferenciaDetalhe(object referencia,long UtilizadorID)
        {
            if (UtilizadorID == 0) return;
            ReferenciaUtilizador mb = ReferenciaUtilizadorList.GetByReferencia(((QuabeLor.MB.WSReferenciaDetalhes)referencia).Referencia);
                        
            if (mb == null)
            {
                mb = ReferenciaUtilizador.FromWS((QuabeLor.MB.WSReferenciaDetalhes)referencia, UtilizadorID);
                mb.Activa = 1;
                mb.Insert();
            }
            else
            {
                mb.Preenche((QuabeLor.MB.WSReferenciaDetalhes)referencia);
                mb.Activa = 1;
                mb.Update();
            }
          
        }

        /// <summary>
        /// Only an already stored reference is deactivated; an unknown one is ignored.
        /// </summary>
        public void DisactivarReferenciaDetalhe(object referencia, long UtilizadorID)
        {
            if (UtilizadorID == 0) return;

            ReferenciaUtilizador mb = ReferenciaUtilizadorList.GetByReferencia(((QuabeLor.MB.WSReferenciaDetalhes)referencia).Referencia);
            if (mb == null) return;
            mb.Activa = 0;
            mb.Update();
        }

        /// <summary>
        /// Builds the WSUser field by field from the user, taking SysID from the sysid argument
        /// rather than from the licence. The name, NIF and contact data go straight to the
        /// service's enrolment call. Returns null without calling the service when ut is null.
        /// </summary>
        public QuabeLor.MB.WSReferencia RegistaAdesao(QuabeLor.Business.Utilizadores.Utilizador ut, string nome, string nif,string morada, string email, string sysid)
        {
            if (ut == null) return null;

            QuabeLor.MB.WSUser wsut = new QuabeLor.MB.WSUser();
            wsut.SysID = sysid;
            wsut.Nome = ut.Nome;
            wsut.Codigo = ut.Codigo;
            wsut.NomeCompleto = ut.NomeCompleto;
            wsut.Sexo = (ut.Sexo == QuabeLor.Types.Enums2.Sexos.Masculino);
            wsut.DataNascimento = ut.DataNascimento;
            wsut.Naturalidade = ut.Naturalidade;
            wsut.Localidade = ut.Localidade;
            wsut.Morada = ut.Morada;
            wsut.CodigoPostal = ut.CodigoPostal;
            wsut.CodigoPostalExtencao = ut.CodigoPostalExtencao;
            wsut.CodigoPostalDesignacao = ut.CodigoPostalDesignacao;
            wsut.BI = ut.BI;
            wsut.BIDataEmissao = ut.BIDataEmissao;
            wsut.BIValidade = ut.BIValidade;
            wsut.BIArquivo = ut.BIArquivo;
            wsut.DataIncricao = ut.DataIncricao;
            wsut.Nacionalidade = ut.Nacionalidade;
            wsut.Email = ut.Email;
            wsut.TelCasa = ut.TelCasa;
            wsut.Telemovel = ut.Telemovel;
            wsut.Processo = ut.ID;
            wsut.Contribuinte = ut.NContribuinte;

            return webServer.RegistaAdesao(wsut, nome, nif, morada, email);
        }


        /// <summary>
        /// Asks the service by UtilizadorID; returns null when no user is given.
        /// </summary>
        public QuabeLor.MB.WSTerceiro GetDadosCliente(Utilizador u,string sysid)
        {
            if (u == null) return null;

            return webServer.GetDadosCliente(u.UtilizadorID, sysid);
        }


    }
}
