/*
 * Typed list of ChuveiroGateWay rows. CreateItem builds each loaded row as the business class, and
 * GetAll fills a new list with every row from the application-wide database.
 */
using QuabeLor.Sige3.Business;


namespace QuabeLor.Business.Chuveiros
{
    public class ChuveiroGateWayList : QuabeLor.Data.Sige3.tblChuveiroGateWayList<ChuveiroGateWay>
    {
        //construtores
        public ChuveiroGateWayList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {

        }
        protected override ChuveiroGateWay CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new ChuveiroGateWay(database);
        }


        //---------------------------------------------- static

        public static ChuveiroGateWayList GetAll()
        {
            ChuveiroGateWayList list = new ChuveiroGateWayList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }


    }
}
