using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.MultiLanguage
{
    /// <summary>
    /// A caption to translate (Chave).
    /// </summary>
    public class LanguageKey : corLanguageKey
    {
        public LanguageKey(Sige3Database db) : base(db) { }
    }
}
