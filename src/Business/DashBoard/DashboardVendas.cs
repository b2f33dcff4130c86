/*
 * Holds three string totals per establishment, two of them marked with DataMember.
 */
using System.Runtime.Serialization;

namespace QuabeLor.Business.DashBoard
{
    public class DashboardVendas
    {
        
        [DataMember]
        public string saldosCaixaByEstabelecimento { get; set; }
        public string vendasDinheiroByEstabelecimento { get; set; }
        [DataMember]
        public string vendasCartaoByEstabelecimento { get; set; }
    }
}
