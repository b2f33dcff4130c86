/*
 * Collection of SectorEquitrac rows. The parameterless constructor uses the application-wide
 * database, and CreateItem builds each loaded row on the list's own database.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.SectorEquitracs
{
    public class SectorEquitracList : tblSectorEquitracList<SectorEquitrac>
    {
        #region Constructor and Destructor

        public SectorEquitracList()
            : this(Sige3AppBase.Database) { }

        public SectorEquitracList(Sige3Database db)
            : base(db) { }

        protected override SectorEquitrac CreateItem(Sige3Database database)
        {
            return new SectorEquitrac(database);
        }
        #endregion

        #region System Tasks

        /// <summary>
        /// Returns a filled list, which is empty rather than null when there are no rows.
        /// </summary>
        public static SectorEquitracList GetAll()
        {
            SectorEquitracList list = new SectorEquitracList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }
        #endregion

        #region Others

        #endregion
    }
}
