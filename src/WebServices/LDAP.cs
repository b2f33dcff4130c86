/*
 * Routes LDAP login checks and directory sync to the implementation picked by the licence's
 * `SYSID`, with one directory login handled in-line. `EscapeFilter` is shared with the other LDAP
 * classes to make user input safe inside search filters. Login results are `Result` values
 * carrying the user's `Processo` number on success.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Text;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
using QuabeLor.Applications;
using QuabeLor.Business;
using QuabeLor.Business.Licences;
using QuabeLor.Business.Utilizadores;


namespace QuabeLor.WebServices
{
    public class LDAP
    {


        /// <summary>
        /// Unlisted `SYSID` values log "A1" at error level and fall through to the `PRIVIVEL`
        /// implementation.
        /// </summary>
        public static Result IsAuthenticated(string usr, string pwd)
        {
            CYRIVIO.SyncLDAPNordalio ldap;
            switch (Licenca.SYSID)
            {
                case "IPOTOMAR":
                    ldap = new CYRIVIO.SyncLDAPNordalio();
                    return ldap.IsAuthenticated(usr, pwd);
                case "MELTAREN":
                    return MeltaRenemLDAP.IsAuthenticated(usr, pwd);
                case "SASUALGA":
                    return IsAutenticatedBRATERIA(usr,pwd);
                default:
                    QuabeLor.Applications.MioApplicationBase.Log("A1",System.Diagnostics.EventLogEntryType.Error);
                    PRIVIVEL.SyncLDAPESEL ldapPRIVIVEL = new PRIVIVEL.SyncLDAPESEL();
                    return ldapPRIVIVEL.IsAuthenticated(usr, pwd);
            }
        }

        private static Result IsAutenticatedBRATERIA(string usr, string pwd)
        {
            try
            {
                DirectoryEntry dn = new DirectoryEntry(MioApplication.SIGE.Params.Integracoes.LDAPLoginServer, usr, pwd);
                dn.RefreshCache();

                int idx = usr.IndexOf('@');
                if (idx != -1)
                    usr = usr.Substring(0, idx);

                DirectorySearcher sc = new DirectorySearcher(dn);
                sc.Filter = "(samaccountname=" + EscapeFilter(usr) + ")";
                sc.SizeLimit = int.MaxValue;
                sc.PageSize = int.MaxValue;
                sc.PropertiesToLoad.Add("samaccountname");

                SearchResult rslts = sc.FindOne();

                long Processo = 0;
                if (rslts != null)
                {
                    Utilizador item = Utilizador.GetByWindowsUserName(Sige3AppBase.Database, usr);
                    if (item == null)
                        return Result.Error(MioResources.UtilizadorInvalido);
                    Processo = item.Processo;
                    if (Processo == 0)
                        return Result.Error(MioResources.UtilizadorInvalido);
                }
                MioApplicationBase.Log("A4:" + Processo.ToString(), System.Diagnostics.EventLogEntryType.Error);
                return Result.NewOk(Processo);
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log(ex.Message, System.Diagnostics.EventLogEntryType.Error);
                return Result.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces backslash, asterisk, parentheses and NUL with a backslash and two hex digits,
        /// leaving other characters as they are. For example, "a*(b)" becomes "a\2a\28b\29". Null
        /// is returned unchanged.
        /// </summary>
        internal static string EscapeFilter(string value)
        {
            if (value == null)
                return value;

            StringBuilder sb = new StringBuilder();
            foreach (char ch in value)
            {
                switch (ch)
                {
                    case '\\': sb.Append(@"\5c"); break;
                    case '*': sb.Append(@"\2a"); break;
                    case '(': sb.Append(@"\28"); break;
                    case ')': sb.Append(@"\29"); break;
                    case '\0': sb.Append(@"\00"); break;
                    default: sb.Append(ch); break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Only "IPOTOMAR" has a sync; any other `SYSID` makes this a no-op.
        /// </summary>
        public static void Sync(List<string> lista)
        {
            switch(Licenca.SYSID)
            {
                case "IPOTOMAR":
                CYRIVIO.SyncLDAPNordalio ldap = new CYRIVIO.SyncLDAPNordalio();
                ldap.Sync( lista);
                break;

            }
        }
    }
}
