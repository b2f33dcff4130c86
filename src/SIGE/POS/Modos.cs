/*
 * Lists POS operating modes with explicit values 0 to 2; POS is the default.
 */
namespace QuabeLor.SIGE.POS
{
    public enum Modos {
        
        POS = 0,
        
        KIOSK = 1,
        
        RESTAURANTE = 2,                
    }
}
