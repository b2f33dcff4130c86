/*
 * Lists status kinds by implicit value, from Error 0 through Totais 3.
 */
namespace QuabeLor.Partners {
    
    
    public enum Status {
        
        Error,
        
        Log,
        
        Ping,
        
        Totais,
    }
}
