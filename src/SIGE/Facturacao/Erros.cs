/*
 * Lists invoicing error kinds with implicit values, from lista_tipo_vazia 0 through
 * Condição_Pagamento_null 7.
 */
namespace QuabeLor.SIGE.Facturacao {
    
    
    public enum Erros {
        
        lista_tipo_vazia,
        
        lista_série_vazia,
        
        número_ja_existe,
        
        rollback,
        
        Tipo_Documento_null,
        
        Tipo_Documento_Série_null,
        
        Terceiro_null,
        
        Condição_Pagamento_null,
    }
}
