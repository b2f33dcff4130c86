using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.MultiLanguage
{
    /// <summary>
    /// One caption's text (Txt) in one language.
    /// </summary>
    public class LanguageTranslate : corLanguageTranslate
    {
        private LanguageKey _key;

        public LanguageTranslate(Sige3Database db) : base(db) { }

        /// <summary>
        /// The caption this text translates, loaded once by refLanguageKey.
        /// </summary>
        public LanguageKey Key
        {
            get
            {
                if (_key == null || _key.ID != refLanguageKey)
                {
                    _key = new LanguageKey(Database);
                    _key.Select(refLanguageKey);
                }
                return _key;
            }
        }
    }
}
