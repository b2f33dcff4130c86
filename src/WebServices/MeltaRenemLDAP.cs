/*
 * Authenticates a user against the directory domain recorded on their local account, matching the
 * login by its `mail` attribute.
 */
using System;
using System.DirectoryServices;
using QuabeLor.Strings;
using QuabeLor.Applications;
using QuabeLor.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Armazems;


namespace QuabeLor.WebServices
{
    public class MeltaRenemLDAP
    {
        /// <summary>
        /// Success carries the user's `Processo`. Ok(-1) means there is no local user with this
        /// external ID, the user has no `Custom` data, or the search found nothing. Both exception
        /// paths log the message and return an error that also carries -1. The bind path is the
        /// domain, then " /", then `Caminho`, and `RefreshCache` forces the bind so bad credentials
        /// throw.
        /// </summary>
        public static Result IsAuthenticated(string usr, string pwd)
        {
            try
            {

                Utilizador item = Utilizador.GetByExternalID(usr);

                if ((item != null) && (item.Custom != null))
                {
                    Dominio dm = Dominio.GetByID(item.Custom.refDominio);

                    DirectoryEntry dn = new DirectoryEntry(dm.Dominio+" /"+dm.Caminho, usr, pwd);
                    dn.RefreshCache();

                    DirectorySearcher sc = new DirectorySearcher(dn);
                    sc.Filter = "(mail=" + LDAP.EscapeFilter(usr) + ")";

                    SearchResult rslts = sc.FindOne();

                    long Processo = 0;
                    if (rslts != null)
                    {
                        return Result.NewOk(item.Processo);
                    }
                }
                return Result.NewOk(-1L);
            }
            catch (DirectoryServicesCOMException ex)
            {
                MioApplicationBase.Log(ex.Message, System.Diagnostics.EventLogEntryType.Error);
                return Result.Error(ex.ToString(), -1L);
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log(ex.Message, System.Diagnostics.EventLogEntryType.Error);
                return Result.Error(ex.ToString(), -1L);
            }
        }
    }
}
