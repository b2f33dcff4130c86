using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.MultiLanguage
{
    /// <summary>
    /// A language's regional texts: the day and month names.
    /// </summary>
    public class LanguageRegional : corLanguageRegional
    {
        public LanguageRegional(Sige3Database db) : base(db) { }
    }
}
