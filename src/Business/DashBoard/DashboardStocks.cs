/*
 * Groups four stock lists for a dashboard, each marked with DataMember. The constructor creates
 * every list empty on the shared application database, so none of them is null before it is
 * filled.
 */
using System.Runtime.Serialization;
using QuabeLor.Business.DashBoards;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.DashBoard
{
    public class DashboardStocks
    {
        public DashboardStocks()
        {
            Stock10MaisStock = new DashBoardStockList(Sige3AppBase.Database);
            Stock10MenosStock = new DashBoardStockList(Sige3AppBase.Database);
            Stock10MaisVendidos = new DashBoardStockList(Sige3AppBase.Database);
            StockMaisCaro = new DashBoardStockList(Sige3AppBase.Database);
        }

        [DataMember]
        public DashBoardStockList Stock10MaisStock { get; set; }
        [DataMember]
        public DashBoardStockList Stock10MenosStock { get; set; }
        [DataMember]
        public DashBoardStockList Stock10MaisVendidos { get; set; }
        [DataMember]
        public DashBoardStockList StockMaisCaro { get; set; }
    }
}
