namespace QuabeLor.Business.MultiLanguage
{
    /// <summary>
    /// The languages of the application's database (MioApplication.Linguas).
    /// </summary>
    public class Linguas : LanguageList
    {
        public Linguas() : base(QuabeLor.Sige3.Business.Sige3AppBase.Database) { }
    }
}
