/*
 * Database-bound list of zones: CreateItem makes each loaded row an AcessoZona, and the static
 * SelectAll returns a new list already filled by the base SelectAll.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.ControloAcessos
{
    public class AcessoZonaList : tblAcessoZonaList<AcessoZona>
    {

        public AcessoZonaList(Sige3Database db) : base(db) { }

        public AcessoZonaList Clone()
        {
            return (AcessoZonaList)MemberwiseClone();
        }

        protected override AcessoZona CreateItem(Sige3Database database)
        {
            return new AcessoZona(database);
        }

        public static AcessoZonaList SelectAll(Sige3Database db)
        {
            AcessoZonaList lst = new AcessoZonaList(db);
            lst.SelectAll();
            return lst;
        }
    }
}
