/*
 * Lists payment platforms by implicit value; Nenhuma is 0, so the default value means none.
 */
namespace QuabeLor.PlataformaMB {
    
    
    public enum PlataformaPagamentosTipos {
        
        Nenhuma,
        
        Multibanco,

        ProxyPay,
        
        PTPay,

        IfThen,

        SIBS,
    }
}
