/*
 * Base class for directory integration: a throttled user sync and a directory login that maps the
 * signed-in account to a local `Processo` number. `Sync` runs `syncUtilizadores` at most once per
 * configured interval, and the base `syncUtilizadores` returns an empty list for subclasses to
 * override. `createDirectoryEntry` opens connections with the import account's credentials for
 * that work. `IsAuthenticated` binds with the user's own credentials, then reads one configured
 * attribute and resolves it in one of three modes chosen by the integration parameters.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using QuabeLor.Applications;
using QuabeLor.Strings;
using QuabeLor.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Licences;
using System.DirectoryServices.Protocols;
using QuabeLor.Sige3.Business;

namespace QuabeLor.WebServices
{
    public class SyncLDAP
    {
        /// <summary>
        /// Starts at `DateTime.MinValue`, so the first `Sync` call runs.
        /// </summary>
        private DateTime _lastsyncUser;

        /// <summary>
        /// Runs only when the last sync is older than `LDAPTempoUtilizadores` minutes. With a
        /// 30-minute interval and a last sync at 10:00, a call at 10:20 does nothing and a call at
        /// 10:31 syncs. The timestamp is taken after `syncUtilizadores` returns, so the interval
        /// counts from the end of the previous run. The returned list is not used here.
        /// </summary>
        public virtual void Sync(List<string> lista)
        {
            DateTime startDate = DateTime.Now;

            if (_lastsyncUser.AddMinutes(MioApplication.SIGE.Params.Integracoes.LDAPTempoUtilizadores) < DateTime.Now)
            {
                UtilizadorList lstNewUsers = syncUtilizadores(startDate,lista);
                _lastsyncUser = DateTime.Now;
            }
        }

        internal virtual UtilizadorList syncUtilizadores(DateTime startDate, List<string> urls)
        {
            return new UtilizadorList(Sige3AppBase.Database);
        }

        /// <summary>
        /// Uses the import account from the integration parameters with secure authentication, not
        /// the credentials of the user being checked.
        /// </summary>
        internal DirectoryEntry createDirectoryEntry(string url)
        {
            DirectoryEntry ldapConnection = new DirectoryEntry(url, MioApplication.SIGE.Params.Integracoes.LDAPImportaUtilizadoresUser, MioApplication.SIGE.Params.Integracoes.LDAPImportaUtilizadoresPass);
            ldapConnection.AuthenticationType = AuthenticationTypes.Secure;
            return ldapConnection;
        }


        /// <summary>
        /// No matching entry returns Ok(0). When an entry is found, `LDAPIsExternalID` looks up the
        /// local user by external ID, `LDAPIsWindowsUserName` looks up the local user by Windows
        /// user name, and otherwise the attribute is parsed directly as the `Processo` number. In
        /// every mode, an empty attribute or a zero `Processo` gives `UtilizadorInvalido`.
        /// </summary>
        public virtual Result IsAuthenticated(string usr, string pwd)
        {
            try
            {
                DirectoryEntry dn = new DirectoryEntry(MioApplication.SIGE.Params.Integracoes.LDAPLoginServer, usr, pwd);
                // Loading the entry forces the bind, so bad credentials throw here and reach the
                // catch blocks.
                dn.RefreshCache();

                // Cuts a trailing "@domain" so the `samaccountname` search uses the bare account
                // name.
                int idx = usr.IndexOf('@');
                if (idx != -1)
                    usr = usr.Substring(0, idx);

                DirectorySearcher sc = new DirectorySearcher(dn);
                sc.Filter = "(samaccountname=" + LDAP.EscapeFilter(usr) + ")";
                sc.SizeLimit = int.MaxValue;
                sc.PageSize = int.MaxValue;

                // Only the configured attribute is loaded, because every mode below reads nothing
                // else.
                sc.PropertiesToLoad.Add((MioApplication.SIGE.Params.Integracoes.LDAPProcesso));

                SearchResult rslts = sc.FindOne();

                long Processo = 0;
                if (rslts != null)
                {
                    if (MioApplication.SIGE.Params.Integracoes.LDAPIsExternalID)
                    {
                        Sige3.Business.Sige3AppBase.Log("A2",System.Diagnostics.EventLogEntryType.Error);
                        if (rslts.Properties[MioApplication.SIGE.Params.Integracoes.LDAPProcesso].Count > 0)
                        {
                            Utilizador item = Utilizador.GetByExternalID(rslts.Properties[MioApplication.SIGE.Params.Integracoes.LDAPProcesso][0].ToString());
                            if (item == null)
                                return Result.Error(MioResources.UtilizadorInvalido);
                            Processo = item.Processo;
                        }
                        if (Processo == 0)
                            return Result.Error(MioResources.UtilizadorInvalido);
                    }
                    else
                    {
                        if (MioApplication.SIGE.Params.Integracoes.LDAPIsWindowsUserName)
                        {
                            Sige3.Business.Sige3AppBase.Log("A2.1", System.Diagnostics.EventLogEntryType.Error);
                            if (rslts.Properties[MioApplication.SIGE.Params.Integracoes.LDAPProcesso].Count > 0)
                            {
                                Utilizador item = Utilizador.GetByWindowsUserName(Sige3AppBase.Database, rslts.Properties[MioApplication.SIGE.Params.Integracoes.LDAPProcesso][0].ToString());
                                if (item == null)
                                    return Result.Error(MioResources.UtilizadorInvalido);
                                Processo = item.Processo;
                            }
                            if (Processo == 0)
                                return Result.Error(MioResources.UtilizadorInvalido);
                        }
                        else
                        {
                            Sige3.Business.Sige3AppBase.Log("A3", System.Diagnostics.EventLogEntryType.Error);

                            // A non-numeric value makes `Int64.Parse` throw, and the general catch
                            // turns that into an error result.
                            if (rslts.Properties[MioApplication.SIGE.Params.Integracoes.LDAPProcesso].Count > 0)
                                Processo = Int64.Parse(rslts.Properties[MioApplication.SIGE.Params.Integracoes.LDAPProcesso][0].ToString());

                            if (Processo == 0)
                                return Result.Error(MioResources.UtilizadorInvalido);
                        }
                    }
                }
                Sige3.Business.Sige3AppBase.Log("A4:"+Processo.ToString(), System.Diagnostics.EventLogEntryType.Error);
                return Result.NewOk(Processo);
            }
            catch (DirectoryServicesCOMException ex)
            {
                Sige3.Business.Sige3AppBase.Log(ex.Message, System.Diagnostics.EventLogEntryType.Error);
                return Result.Error(ex.ToString());
            }
            catch (Exception ex)
            {
                Sige3.Business.Sige3AppBase.Log(ex.Message, System.Diagnostics.EventLogEntryType.Error);
                return Result.Error(ex.ToString());
            }
        }
    }
}
