using System.Linq;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.MultiLanguage
{
    public class LanguageList : corLanguageList<Language>
    {
        public LanguageList(Sige3Database db) : base(db) { }

        protected override Language CreateItem(Sige3Database database)
        {
            return new Language(database);
        }

        /// <summary>
        /// The language used by default: the first one stored, as an operator with no language
        /// gets (Operador.Lingua); null when there is none.
        /// </summary>
        public static Language GetDefault()
        {
            LanguageList list = new LanguageList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectAll();
            return list.FirstOrDefault();
        }
    }
}
