/*
 * Lists door choices with explicit values: Porta1 0, Porta2 1 and Ambas 3.
 */
namespace QuabeLor.SIGE3.Gestor.Biometria.Terminais {
    
    
    public enum PortaTipos {
        
        Porta1 = 0,

        Porta2 = 1,

        Ambas = 3,
    }
}
