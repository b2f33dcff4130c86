/*
 * Typed list of ChuveiroControlador rows. CreateItem makes the base list build each loaded row as
 * the business class, and GetAll loads every row from the application-wide database.
 */
using QuabeLor.Sige3.Business;


namespace QuabeLor.Business.Chuveiros
{
    public class ChuveiroControladorList : QuabeLor.Data.Sige3.tblChuveiroControladorList<ChuveiroControlador>
    {
        //construtores
        public ChuveiroControladorList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {

        }
        protected override ChuveiroControlador CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new ChuveiroControlador(database);
        }


        //---------------------------------------------- static

        public static ChuveiroControladorList GetAll()
        {
            ChuveiroControladorList list = new ChuveiroControladorList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }


    }
}
