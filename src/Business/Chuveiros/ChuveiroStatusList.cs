/*
 * Typed list of Chuveirostatus rows. CreateItem builds each loaded row as the business class, and
 * GetAll loads every row from the application-wide database.
 */
using QuabeLor.Sige3.Business;


namespace QuabeLor.Business.Chuveiros
{
    public class ChuveirostatusList : QuabeLor.Data.Sige3.tblchuveirostatusList<Chuveirostatus>
    {
        //construtores
        public ChuveirostatusList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {

        }
        protected override Chuveirostatus CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new Chuveirostatus(database);
        }


        //---------------------------------------------- static

        public static ChuveirostatusList GetAll()
        {
            ChuveirostatusList list = new ChuveirostatusList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }


    }
}
