/*
 * Imports directory user accounts changed since a stored cutoff into the application's users, with
 * one search per URL. syncUtilizadores reads the "LastImportLDAP" value and passes it to
 * ProcessaLDapUtilizadores for each URL. It moves the cutoff forward only when no URL failed. Each
 * entry with a mail value goes to ImportarUtilizador, which finds or creates the user by that mail
 * as external ID and saves it. The OU name inside the URL sets the user's type, class and group
 * through GetByClasse, GetClasse and GetGrupoByClasse. These three parse the name the same way,
 * and the first two fall back to an optional mapping file for names they don't know.
 */
using System;
using System.Data.SqlClient;
using System.DirectoryServices;
using System.IO;
using QuabeLor.Applications;
using System.Diagnostics;
using QuabeLor.BusinessLayer.Config;
using QuabeLor.Business;
using QuabeLor.Business.Acessos;
using QuabeLor.Business.Disciplinas;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Grupos;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using BusinessLayer.ViewModels;
using QuabeLor.Business.Utilizadores.Acessos;



namespace QuabeLor.WebServices.CYRIVIO
{
    public class SyncLDAPNordalio : SyncLDAP
    {
        internal override UtilizadorList syncUtilizadores(DateTime startDate, List<string> urls)
        {
            // The cutoff is stored as text in the config table under the key "LastImportLDAP";
            // only the first matching row is read.
            ConfigParamList cParam = new ConfigParamList(Sige3AppBase.Database);
            cParam.SelectByChave("LastImportLDAP");
            ConfigParam cItem = cParam.FirstOrDefault<ConfigParam>();

            string lastImport;
            // With no stored row the cutoff is 1 January 1900, which formats as "19000101000000",
            // so the first run asks for every user.
            if (cItem == null)
                lastImport = new DateTime(1900, 1, 1).ToString("yyyyMMddHHmmss");
            else
                lastImport = cItem.Valor;
            QuabeLor.Applications.MioApplicationBase.Log("A importar utilizadores LDAP");
            UtilizadorList result = new UtilizadorList(Sige3AppBase.Database);
            // A URL whose search fails gives null and is skipped, and the watermark is then left
            // where it was.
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
            // On the first run that succeeds there is no row yet, so a new one is built here and
            // UpdateOrInsert stores it.
            if (cItem == null)
                cItem = new ConfigParam(Sige3AppBase.Database);
            cItem.Chave = "LastImportLDAP";
            // The watermark is written only when every URL succeeded, so entries on a failed URL
            // are asked for again on the next run.
            cItem.Valor = startDate.ToString("yyyyMMddHHmmss");
            cItem.UpdateOrInsert();

            return result;
        }
        /// <summary>
        /// Searches one URL and imports its entries, returning the imported users. It returns null
        /// when anything in the try block throws, including a parse failure inside
        /// ImportarUtilizador for a single entry. Users saved before that point are not in the
        /// returned list.
        /// </summary>
        private UtilizadorList ProcessaLDapUtilizadores(string url, string lastImport, DateTime startDate)
        { 
            UtilizadorList lista = new UtilizadorList(Sige3AppBase.Database);
            try
            {

                DirectoryEntry entry = createDirectoryEntry(url);
                DirectorySearcher mySearcher = new DirectorySearcher(entry);
                // The stored text plus ".0Z" forms a directory generalized-time value, e.g.
                // "19000101000000.0Z". The test is >=, so entries changed exactly at the cutoff
                // are read again on the next run.
                mySearcher.Filter = "(&(objectClass=user)(whenChanged>=" + lastImport + ".0Z))"; 

                // OneLevel reads only the direct children of the container the URL names, not
                // entries in deeper OUs.
                mySearcher.SearchScope = SearchScope.OneLevel;

                // Specify the number of record (unlimited)
                mySearcher.SizeLimit = int.MaxValue;
                mySearcher.PageSize = int.MaxValue;
                // The attribute holding the process value is named by configuration; its first
                // value is passed on as externalid.
                mySearcher.PropertiesToLoad.Add(MioApplication.SIGE.Params.Integracoes.LDAPProcesso);
                mySearcher.PropertiesToLoad.Add("displayName");
                mySearcher.PropertiesToLoad.Add("mail");
                mySearcher.PropertiesToLoad.Add("facsimileTelephoneNumber");
                mySearcher.PropertiesToLoad.Add("pager");
                mySearcher.PropertiesToLoad.Add("whenCreated");

                SearchResultCollection sl = mySearcher.FindAll();
                foreach (SearchResult s in sl)
                {
                    if (s != null)
                    {
                        string processo = "";
                        // Each attribute uses only its first value; a missing attribute leaves an
                        // empty string.
                        if (s.Properties[MioApplication.SIGE.Params.Integracoes.LDAPProcesso].Count > 0)
                        {
                            processo = s.Properties[MioApplication.SIGE.Params.Integracoes.LDAPProcesso][0].ToString();
                        }
                        string nome = "";
                        if (s.Properties["displayName"].Count > 0)
                            nome = s.Properties["displayName"][0].ToString();
                        
                        string email = "";
                        if (s.Properties["mail"].Count > 0)
                            email = s.Properties["mail"][0].ToString();

                        string nif = "";
                        if (s.Properties["facsimileTelephoneNumber"].Count > 0)
                            nif = s.Properties["facsimileTelephoneNumber"][0].ToString();

                        string n_elem = "";
                        if (s.Properties["pager"].Count > 0)
                            n_elem = s.Properties["pager"][0].ToString();

                        // Logged for every entry at Error level, before the mail check and whether
                        // or not the entry is then imported.
                        MioApplicationBase.Log("Erro a importar utilizadores Processo: " + processo + "", EventLogEntryType.Error);
                        // Entries without mail are skipped, because the mail is the key used to
                        // find or create the user.
                        if (!string.IsNullOrEmpty(email))
                        {
                            // The URL itself is passed as classe, so the OU it names sets the
                            // type, class and group of every entry it returns.
                            Utilizador u = ImportarUtilizador(nome, email, url, processo, nif, n_elem);
                            if (u != null)
                                lista.Add(u);
                            MioApplicationBase.Log("Erro a importar utilizadores Processo: " + processo + " end", EventLogEntryType.Error);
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
        /// Looks up the user by mail in ExternalID, creating it when absent; processoprofessor and
        /// processoalunos receive the fax and pager attributes. The process number is set only on
        /// creation; an empty student value leaves it 0, and another non-numeric value throws
        /// FormatException, which ends the whole URL's import.
        /// </summary>
        private Utilizador ImportarUtilizador(string nome, string email, string classe, string externalid, string processoprofessor, string processoalunos)
        {
            string[] configs = null;
            // The mapping file is read again for every imported entry. Without a configured path
            // configs stays null, and only the fixed OU names are recognised.
            if (!string.IsNullOrEmpty(MioApplication.SIGE.Params.Integracoes.LDAPFicheiro))
                configs = File.ReadAllLines(MioApplication.SIGE.Params.Integracoes.LDAPFicheiro);
            UtilizadorTipos tipo = GetByClasse(classe, configs);
            Utilizador u = Utilizador.GetByExternalID(email);
            // A second lookup with the same mail is kept as origem and passed with the saved user
            // to LogCreateOrUpdate; it is null when the user is new.
            Utilizador origem = Utilizador.GetByExternalID(email);
            if (u == null)
            {
                u = new Utilizador(Sige3AppBase.Database);
                u.Processo = 0;
                u.Nome = nome;
                u.ExternalID = email;
                if (tipo == UtilizadorTipos.aluno && !string.IsNullOrEmpty(processoalunos))
                    u.Processo = long.Parse(processoalunos);
                else
                    if (tipo == UtilizadorTipos.professor)
                        u.Processo = long.Parse(processoprofessor);
            }
            // Full name, mail, type and class are overwritten on every run for new and existing
            // users alike, while Nome and ExternalID are set only on creation.
            u.NomeCompleto = nome;
            u.Email = email;
            u.Tipo = tipo;
            UtilizadorClasse uc = GetClasse(classe, configs);
            // GetClasse returns a class on every path, inserting one when none has the wanted
            // name, so uc is not null here.
            u.refUtilizadorClasse = uc.ID;
            
            // When the save reports no rows, only an error is logged. The user is still grouped
            // and returned, so it still appears in the result.
            long updates = u.UpdateOrInsert();
            if (updates > 0)
            {
                RegistoAcessoInformacaoHelper.LogCreateOrUpdate(origem, u);
            }
            else
            {
                MioApplicationBase.Log("Erro a criar utilizador: " + u.ErrorMsg());
            }


            // The group is matched by its name used as external ID; a missing group is created
            // only for a non-empty name.
            string classeNome= GetGrupoByClasse(classe);
            UtilizadorGrupo ug = UtilizadorGrupo.GetByExternalID(classeNome);
            if (ug == null)
            {
                if (!string.IsNullOrEmpty(classeNome))
                {
                    ug = new UtilizadorGrupo(Sige3AppBase.Database);
                    ug.Nome = classeNome;
                    ug.ExternalID = classeNome;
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
        /// <summary>
        /// Maps the OU name in the URL to a group name built from resources; an unknown or absent
        /// OU gives the Outros resource.
        /// </summary>
        private string GetGrupoByClasse(string classe)
        {
            string classeNome = "";
            // The name runs from three characters after "OU", which skips "OU=", up to the next
            // comma. A URL containing "OU=alunosesgt,DC=..." yields "alunosesgt". With no "OU", or
            // no comma after it, the name is empty, and the search is case-sensitive.
            int i = classe.IndexOf("OU");
            int i2 = i != -1 ? classe.IndexOf(",", i) : -1;
            if (i != -1 && i2 != -1)
            {
                classeNome = classe.Substring(i + 3 , i2 - (i + 3));
               
            }
            switch (classeNome)
            {
                // The four student OUs share the Aluno resource and differ only by suffix, e.g.
                // "alunosesgt" gives Aluno + " - ESGT".
                case "alunosesta": return MioResources.Aluno + " - " + "ESTA";
                case "alunosesgt": return MioResources.Aluno + " - " + "ESGT";
                case "alunosestt": return MioResources.Aluno + " - " + "ESTT";
                case "alunosipt": return MioResources.Aluno + " - " + "IPT"; ;
                case "Funcionarios": return MioResources.Funcionarios;
                case "IPT": return MioResources.Professores;
                default: return MioResources.Outros;
            }
        }
        /// <summary>
        /// Returns the user type for the OU name: the fixed names first, then the mapping file,
        /// then Outro.
        /// </summary>
        private UtilizadorTipos GetByClasse(string classe, string[] configs)
        {
            string classeNome = "";
            int i = classe.IndexOf("OU");
            int i2 = i != -1 ? classe.IndexOf(",", i) : -1;
            if (i != -1 && i2 != -1)
            {
                classeNome = classe.Substring(i + 3, i2 - (i + 3));
            }
            switch (classeNome)
            {
                case "alunosesta":
                case "alunosesgt":
                case "alunosestt":
                case "alunosipt": return UtilizadorTipos.aluno;
                case "Funcionarios": return UtilizadorTipos.funcionario;
                case "IPT": return UtilizadorTipos.professor;
                default:
                    if (configs != null)
                    { 
                        // The first line that contains the OU name anywhere is used, and its
                        // second '|' field is parsed as the numeric type. An empty OU name matches
                        // the first line, because IndexOf of an empty string returns 0. A line
                        // without '|' or with a non-numeric second field throws.
                        foreach(string config in configs)
                        {
                            if (config.IndexOf(classeNome) != -1)
                            {
                                string[] vars = config.Split('|');
                                return (UtilizadorTipos)int.Parse(vars[1]);
                            }
                        }
                    }
                    return UtilizadorTipos.Outro;
            }
        }
        /// <summary>
        /// Finds the class for the OU name among all classes by Nome, inserting one with Codigo set
        /// to the OU name when it is absent. The four student OUs share one class, whose Codigo is
        /// whichever of them created it first.
        /// </summary>
        private UtilizadorClasse GetClasse(string classe, string[] configs)
        {
            UtilizadorClasseList ucl = new UtilizadorClasseList(Sige3AppBase.Database);
            ucl.SelectAll();
            string classeNome = "";
            int i = classe.IndexOf("OU");
            int i2 = i != -1 ? classe.IndexOf(",", i) : -1;
            if (i != -1 && i2 != -1)
            {
                classeNome = classe.Substring(i + 3, i2 - (i + 3));

            }

            switch (classeNome)
            {
                case "alunosesta":
                case "alunosesgt":
                case "alunosestt":
                case "alunosipt":
                    {
                        UtilizadorClasse uc = ucl.Find(p => p.Nome == MioResources.Aluno);
                        if (uc != null)
                            return uc;
                        uc = new UtilizadorClasse(Sige3AppBase.Database);
                        uc.Nome = MioResources.Aluno;
                        uc.Codigo = classeNome;
                        uc.Insert();
                        return uc;
                    }
                case "Funcionarios":
                    {
                        UtilizadorClasse uc = ucl.Find(p => p.Nome == MioResources.Funcionario);
                        if (uc != null)
                            return uc;
                        uc = new UtilizadorClasse(Sige3AppBase.Database);
                        uc.Nome = MioResources.Funcionario;
                        uc.Codigo = classeNome;
                        uc.Insert();
                        return uc;
                    }
                case "IPT":
                    {
                        UtilizadorClasse uc = ucl.Find(p => p.Nome == MioResources.Professor);
                        if (uc != null)
                            return uc;
                        uc = new UtilizadorClasse(Sige3AppBase.Database);
                        uc.Nome = MioResources.Professor;
                        uc.Codigo = classeNome;
                        uc.Insert();
                        return uc;
                    }
                default:
                    if (configs != null)
                    {
                        foreach (string config in configs)
                        {
                            if (config.IndexOf(classeNome) != -1)
                            {
                                // The third '|' field is the class name, so a matched line needs
                                // three fields. A line like "ouname|3|ClassName" gives type 3 in
                                // GetByClasse and the class "ClassName" here.
                                string[] vars = config.Split('|');
                                UtilizadorClasse uc = ucl.Find(p => p.Nome == vars[2]);
                                if (uc != null)
                                    return uc;
                                uc = new UtilizadorClasse(Sige3AppBase.Database);
                                uc.Nome = vars[2];
                                uc.Codigo = classeNome;
                                uc.Insert();
                                return uc;
                            }
                        }
                    }
                    // When nothing matches, the shared Outro class is used, or created if it is
                    // missing.
                    UtilizadorClasse outro = ucl.Find(p => p.Nome == MioResources.Outro);
                    if (outro != null)
                        return outro;
                    outro = new UtilizadorClasse(Sige3AppBase.Database);
                    outro.Nome = MioResources.Outro;
                    outro.Codigo = classeNome;
                    outro.Insert();
                    return outro;
            }
        }
        
    }
    
}
