/*
 * Typed list of delivery records on the application database, where CreateItem builds each loaded
 * item.
 */
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Sige3.Data
{
    class tblEncomendaDeliver_List : tblEncomendaDeliverList<tblEncomendaDeliver>
    {
        internal tblEncomendaDeliver_List()
            : base(Sige3AppBase.Database)
        {
            
        }

        protected override tblEncomendaDeliver CreateItem(Sige3Database database)
        {
            return new tblEncomendaDeliver(database);
        }

        internal void SelectByUtilizador(long id)
        {
            // Clearing first makes the selection replace any rows already loaded instead of adding
            // to them.
            this.Clear();
            this.SelectRowByUtilizador(id);
        }
    }
}
