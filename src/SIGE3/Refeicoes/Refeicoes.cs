/*
 * Defines allergen and menu-item kinds, both valued 0 to 3, AlergenicoTipos by declaration order
 * and EmentaTipos explicitly.
 */
namespace QuabeLor.Sige3.Refeicoes {
    public enum AlergenicoTipos {
        
        NaoTem,
        
        PodeConter,
        
        Contem,
        
        SemInformacao,
    }

    public enum EmentaTipos {
        
        Sopa = 0,

        Prato = 1,

        Sobremesa = 2,
        
        Outro = 3,
    }
}
