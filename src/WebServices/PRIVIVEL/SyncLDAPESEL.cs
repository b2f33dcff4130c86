/*
 * Imports directory users changed since a stored cutoff, keyed by process number rather than by
 * mail. For each URL, ProcessaLDapUtilizadores searches one level of user objects. It gets each
 * entry's process number either by resolving the configured attribute as an existing user's
 * external ID or by parsing it as a number. Entries with a positive process number go to
 * ImportarUtilizador. That method finds or creates the user by process number, sets name, taxpayer
 * number and type, saves it, and adds it to a group named after the entry's Description. The
 * Description text alone decides both the type and the group.
 */
using QuabeLor.Applications;
using System;
using System.Collections.Generic;
using QuabeLor.Business.Utilizadores;
using System.Diagnostics;
using System.DirectoryServices;
using QuabeLor.Business;
using QuabeLor.BusinessLayer.Config;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Business.Utilizadores.Acessos;
using BusinessLayer.ViewModels;

namespace QuabeLor.WebServices.PRIVIVEL
{
    public class SyncLDAPESEL : SyncLDAP
    {

        /// <summary>
        /// Same watermark logic as the other directory import: the cutoff starts at 1900 when unset
        /// and moves to startDate only when every URL was imported without failure.
        /// </summary>
        internal override UtilizadorList syncUtilizadores(DateTime startDate, List<string> urls)
        {
            ConfigParamList cParam = new ConfigParamList(Sige3AppBase.Database);
            cParam.SelectByChave("LastImportLDAP");
            ConfigParam cItem = cParam.FirstOrDefault<ConfigParam>();

            string lastImport;
            if (cItem == null)
                lastImport = new DateTime(1900, 1, 1).ToString("yyyyMMddHHmmss");
            else
                lastImport = cItem.Valor;
            MioApplicationBase.Log("A importar utilizadores LDAP");
            UtilizadorList result = new UtilizadorList(Sige3AppBase.Database);
            bool todosOk = true;
            foreach (string u in urls)
            {
                UtilizadorList Lista = ProcessaLDapUtilizadores(u, lastImport, startDate);
                if (Lista != null)
                    result.AddRange(Lista);
                else
                    todosOk = false;
            }
            if (!todosOk)
                return result;
            if (cItem == null)
                cItem = new ConfigParam(Sige3AppBase.Database);
            cItem.Chave = "LastImportLDAP";
            cItem.Valor = startDate.ToString("yyyyMMddHHmmss");
            cItem.UpdateOrInsert();

            return result;

        }
        private UtilizadorList ProcessaLDapUtilizadores(string url, string lastImport, DateTime startDate)
        { 
            UtilizadorList lista = new UtilizadorList(Sige3AppBase.Database);
            try
            {

                DirectoryEntry entry = createDirectoryEntry(url);
                DirectorySearcher mySearcher = new DirectorySearcher(entry);
                mySearcher.Filter = "(&(objectClass=user)(whenChanged>=" + lastImport + ".0Z))";

                mySearcher.SearchScope = SearchScope.OneLevel;

                // Specify the number of record (unlimited)
                mySearcher.SizeLimit = int.MaxValue;
                mySearcher.PageSize = int.MaxValue;
                mySearcher.PropertiesToLoad.Add(MioApplication.SIGE.Params.Integracoes.LDAPProcesso);

                mySearcher.PropertiesToLoad.Add("name");
                mySearcher.PropertiesToLoad.Add("extensionAttribute14");
                mySearcher.PropertiesToLoad.Add("Description");
                mySearcher.PropertiesToLoad.Add("whenCreated");

                SearchResultCollection sl = mySearcher.FindAll();
                // Logs how many entries the search returned, before any of them is imported.
                MioApplicationBase.Log("A importar utilizadores : " + sl.Count.ToString(), EventLogEntryType.Warning);
                foreach (SearchResult s in sl)
                {
                    if (s != null)
                    {
                        // When the attribute is used as an external ID, the process number is that
                        // of the user with that external ID; without one processo stays 0 and the
                        // entry is not imported below.
                        long processo = 0;
                        string processoExternalId = "";
                        // In external-ID mode only users that already exist yield a process
                        // number. For example, an attribute value with no matching user leaves
                        // processo at 0, and the entry is skipped, so this mode updates users but
                        // does not create them.
                        if (MioApplication.SIGE.Params.Integracoes.LDAPIsExternalID)
                        {
                            if (s.Properties[MioApplication.SIGE.Params.Integracoes.LDAPProcesso].Count > 0)
                            {
                                processoExternalId = s.Properties[MioApplication.SIGE.Params.Integracoes.LDAPProcesso][0].ToString();
                                Utilizador item = Utilizador.GetByExternalID(processoExternalId);
                                if (item != null)
                                    processo = item.Processo;
                            }
                        }
                        else
                        {
                            if (s.Properties[MioApplication.SIGE.Params.Integracoes.LDAPProcesso].Count > 0)
                                processo = long.Parse(s.Properties[MioApplication.SIGE.Params.Integracoes.LDAPProcesso][0].ToString());
                            // In numeric mode the external ID is the number as text, e.g. 1234
                            // gives "1234".
                            processoExternalId = processo.ToString();
                        }

                        MioApplicationBase.Log("Erro a importar utilizadores Processo: " + processo.ToString(), EventLogEntryType.Warning);


                        string nome = "";
                        if (s.Properties["name"].Count > 0)
                            nome = s.Properties["name"][0].ToString();

                        // The taxpayer number comes from extensionAttribute14; a missing attribute
                        // leaves it empty, and it still overwrites the stored value.
                        string nif = "";
                        if (s.Properties["extensionAttribute14"].Count > 0)
                            nif = s.Properties["extensionAttribute14"][0].ToString();

                        string Description = "";
                        if (s.Properties["Description"].Count > 0)
                            Description = s.Properties["Description"][0].ToString();


                        // Only entries with a positive process number are imported; all others are
                        // passed over silently.
                        if (processo > 0) {
                            Utilizador u = ImportarUtilizador(processo, nome, nif, Description, processoExternalId);
                            if (u != null)
                                lista.Add(u);
                            MioApplicationBase.Log("Erro a importar utilizadores Processo: " + processo + " end", EventLogEntryType.Information);
                        }

                    }
                }

                return lista;
            }
            catch (Exception e)
            {
                MioApplicationBase.Log("Erro a importar utilizadores LDAP: " + e.ToString(), EventLogEntryType.Error);
                Console.WriteLine("Exception caught:\n\n" + e.ToString());
                return null;
            }
        }

        /// <summary>
        /// classe receives the entry's Description, which sets both the user type and the group.
        /// </summary>
        private Utilizador ImportarUtilizador(long processo, string nome, string nif, string classe, string externalid)
        {
            UtilizadorTipos tipo = GetByClasse(classe);
            Utilizador u = Utilizador.GetByProcessoTipo(processo, 0);
            Utilizador origem = Utilizador.GetByProcessoTipo(processo, 0);
            if (u == null)
            {
                u = new Utilizador(Sige3AppBase.Database);
                u.Processo = processo;
                u.Nome = nome;
                // ExternalID is set only when the user is created, so an existing user keeps the
                // external ID it already has.
                u.ExternalID = externalid;
            }
            u.NomeCompleto = nome;
            u.NContribuinte = nif;
            u.Tipo = tipo;

            // A failed save is only logged; the user is still grouped and returned.
            long updates = u.UpdateOrInsert();
            if (updates > 0)
            {
                RegistoAcessoInformacaoHelper.LogCreateOrUpdate(origem, u);
            }
            else
            {
                MioApplicationBase.Log("Erro a criar utilizador: " + u.ErrorMsg());
            }
            MioApplicationBase.Log("Processo: " + processo.ToString(), EventLogEntryType.Error);
            // The group is looked up by the Description text as its external ID; an empty
            // Description gives no group.
            UtilizadorGrupo ug = UtilizadorGrupo.GetByExternalID(classe);
            if (ug == null)
            {
                if (!string.IsNullOrEmpty(classe))
                {
                    ug = new UtilizadorGrupo(Sige3AppBase.Database);
                    ug.Nome = classe;
                    ug.ExternalID = classe;
                    // The user type is cast to the group type by its numeric value.
                    ug.Tipo = (QuabeLor.Types.Enums2.UtilizadorGrupoTipos)tipo;
                    ug.UpdateOrInsert();
                    u.Grupos.AddGrupo(ug);
                }
            }
            else
            {
                u.Grupos.AddGrupo(ug);
            }
            return u;
        }

        private UtilizadorTipos GetByClasse(string classe)
        {

            // The match is exact and case-sensitive on the whole Description; any other text,
            // including an empty one, gives Outro.
            switch (classe)
            {
                case "Estudante da PRIVIVEL": return UtilizadorTipos.aluno;
                case "Funcionario da PRIVIVEL": return UtilizadorTipos.funcionario;
                case "Docente da PRIVIVEL": return UtilizadorTipos.professor;
                default:
                    return UtilizadorTipos.Outro;
            }
        }
    }
}
