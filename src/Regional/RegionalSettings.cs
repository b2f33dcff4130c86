using QuabeLor.Business;
using QuabeLor.Business.MultiLanguage;

namespace QuabeLor.Regional
{
    /// <summary>
    /// The regional settings the application works with.
    /// </summary>
    public static class RegionalSettings
    {
        /// <summary>
        /// The logged-in operator's language, else the default language, else an empty language
        /// (whose settings are the machine's).
        /// </summary>
        public static Language SelectedLanguage
        {
            get
            {
                Language l = null;
                if (MioApplication.Operador != null) l = MioApplication.Operador.Lingua;
                if (l == null) l = MioApplication.LinguagemDefault;
                return l ?? new Language(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            }
        }
    }
}
