using System;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// Stock of products at this workstation, read from the database at most once a minute per
    /// product (screens that show many products ask often).
    /// </summary>
    public static class StockCache
    {
        private static readonly Dictionary<long, KeyValuePair<DateTime, double>> _stock = new Dictionary<long, KeyValuePair<DateTime, double>>();

        public static double Stock(Produto produto)
        {
            lock (_stock)
            {
                KeyValuePair<DateTime, double> v;
                DateTime agora = DateTime.Now;
                if (_stock.TryGetValue(produto.ID, out v) && (agora - v.Key).TotalSeconds < 60)
                    return v.Value;
                double stock = produto.GetStockForced(Sige3AppBase.Info.Computer);
                _stock[produto.ID] = new KeyValuePair<DateTime, double>(agora, stock);
                return stock;
            }
        }
    }
}
