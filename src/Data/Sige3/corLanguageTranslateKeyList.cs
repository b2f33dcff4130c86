/*
 * Loads corLanguageTranslateKey rows through DBViewBase, passing a single ID to
 * corLanguageTranslateKey_clist_SelectByLanguage.
 */
using System;


using QuabeLor;


using QuabeLor.Data.Sige3;





namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class corLanguageTranslateKeyList<T> : DBViewBase<T, Sige3Database>  where T: corLanguageTranslateKey
    {
        public corLanguageTranslateKeyList(Sige3Database Database) : base(Database) { }
        public void SelectByLanguage(System.Int64 ID)
        {
          LoadFromSP("corLanguageTranslateKey_clist_SelectByLanguage", ID);
        }
    }
}
