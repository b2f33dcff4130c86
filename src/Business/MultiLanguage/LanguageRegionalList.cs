/*
 * Typed list of LanguageRegional rows; its CreateItem override makes each item a LanguageRegional
 * on the database it is given.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.MultiLanguage
{
    public class LanguageRegionalList : corLanguageRegionalList<LanguageRegional>
    {
        public LanguageRegionalList(Sige3Database db) : base(db) { }

        protected override LanguageRegional CreateItem(Sige3Database database)
        {
            return new LanguageRegional(database);
        }
    }
}
