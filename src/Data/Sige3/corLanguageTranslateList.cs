/*
 * Fills a list of corLanguageTranslate subclasses through LoadFromSP. It can select by
 * refLanguage, by refLanguageKey, with no filter, or with the clist routine for a given ID.
 */
using System;


using QuabeLor;


using QuabeLor.Data.Sige3;





namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class corLanguageTranslateList<T> : DBEntityListBase<T, Sige3Database>  where T: corLanguageTranslate
    {
        public corLanguageTranslateList(Sige3Database Database) : base(Database) { }
        public void SelectByrefLanguage(System.Int64 refLanguage)
        {
          LoadFromSP("corLanguageTranslate_SelectByrefLanguage", refLanguage);
        }
        public void SelectByrefLanguageKey(System.Int64 refLanguageKey)
        {
          LoadFromSP("corLanguageTranslate_SelectByrefLanguageKey", refLanguageKey);
        }
        public void SelectRowAll1()
        {
          LoadFromSP("corLanguageTranslate_clist_SelectRowAll1");
        }
        /// <summary>
        /// Passes its ID to the clist routine, which is a different routine from the one
        /// SelectByrefLanguage calls.
        /// </summary>
        public void SelectRowByLanguage(System.Int64 ID)
        {
          LoadFromSP("corLanguageTranslate_clist_SelectRowByLanguage", ID);
        }
    }
}
