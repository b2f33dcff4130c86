/*
 * Typed list of LanguageTranslate rows, so each item offers the cached Key lookup; CreateItem
 * builds one on the database given.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.MultiLanguage
{
    public class LanguageTranslateList : corLanguageTranslateList<LanguageTranslate>
    {
        public LanguageTranslateList(Sige3Database db) : base(db) { }

        protected override LanguageTranslate CreateItem(Sige3Database database)
        {
            return new LanguageTranslate(database);
        }
    }
}
