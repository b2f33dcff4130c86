/*
 * Typed list of tax sectors whose CreateItem override makes the base list build SectorIRS items
 * bound to the given database.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.IRS
{
    /// <summary>
    /// List of tax sectors (tblSectorIRS).
    /// </summary>
    public class SectorIRSList : tblSectorIRSList<SectorIRS>
    {
        public SectorIRSList(Sige3Database db)
            : base(db)
        {
        }

        protected override SectorIRS CreateItem(Sige3Database database)
        {
            return new SectorIRS(database);
        }
    }
}
