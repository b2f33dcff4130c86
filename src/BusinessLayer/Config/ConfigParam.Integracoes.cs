/*
 * Adds to ConfigParam a cached workstation field and fourteen internal static getters, each
 * returning the ConfigParam that GetAll1 gives for the Key member of the same name. The getters
 * keep no state of their own, so every read calls GetAll1 again. Being internal, they can be
 * reached only from this assembly.
 */
namespace QuabeLor.BusinessLayer.Config
{
    public partial class ConfigParam
    {
        /// <summary>
        /// The workstation of refPosto, loaded on first use (GetPosto) and dropped when refPosto
        /// changes.
        /// </summary>
        private QuabeLor.Business.Config.RedeSIGE.Postos.Posto _posto;

        // Integration settings read by Business/SIGE3/Params/Integracao/Integracoes, stored under
        // the keys of the same names (see ConfigParamKeys).

        internal static ConfigParam ImportUCPAAccounts
        {
            // Each getter pairs with exactly one Key member, so a new setting needs both a Key
            // member and a getter like these.
            get { return GetAll1(Key.ImportUCPAAccounts); }
        }

        internal static ConfigParam ImportUCPAAccountsUrl
        {
            get { return GetAll1(Key.ImportUCPAAccountsUrl); }
        }

        internal static ConfigParam UCPAAuthenticationServiceUrl
        {
            get { return GetAll1(Key.UCPAAuthenticationServiceUrl); }
        }

        internal static ConfigParam ImportUCPAAccountsApiKey
        {
            get { return GetAll1(Key.ImportUCPAAccountsApiKey); }
        }

        internal static ConfigParam UrlSASUAL
        {
            get { return GetAll1(Key.UrlSASUAL); }
        }

        internal static ConfigParam UsernameSASUAL
        {
            get { return GetAll1(Key.UsernameSASUAL); }
        }

        /// <summary>
        /// The getter hands back a ConfigParam object, not the password text, so reading it here
        /// exposes no value by itself.
        /// </summary>
        internal static ConfigParam PasswordSASUAL
        {
            get { return GetAll1(Key.PasswordSASUAL); }
        }

        /// <summary>
        /// This group spells SASUL while the three above spell SASUAL; each getter must keep the
        /// exact spelling of its Key member.
        /// </summary>
        internal static ConfigParam ConnectionStringSASUL
        {
            get { return GetAll1(Key.ConnectionStringSASUL); }
        }

        internal static ConfigParam QuerySASULTotal
        {
            get { return GetAll1(Key.QuerySASULTotal); }
        }

        internal static ConfigParam QuerySASULParcial
        {
            get { return GetAll1(Key.QuerySASULParcial); }
        }

        internal static ConfigParam SASUL_APICliente
        {
            get { return GetAll1(Key.SASUL_APICliente); }
        }

        internal static ConfigParam SASUL_APIPass
        {
            get { return GetAll1(Key.SASUL_APIPass); }
        }

        internal static ConfigParam SASUL_APITipo
        {
            get { return GetAll1(Key.SASUL_APITipo); }
        }

        internal static ConfigParam SASUL_APIUrl
        {
            get { return GetAll1(Key.SASUL_APIUrl); }
        }
    }
}
