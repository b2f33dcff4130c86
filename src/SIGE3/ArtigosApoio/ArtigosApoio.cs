/*
 * Defines day-part and period choices with explicit values.
 */
namespace QuabeLor.Sige3.ArtigosApoio {
    /// <summary>
    /// Manha 0 is also the default value.
    /// </summary>
    public enum PeriodicidadeDia {
        
        Manha = 0,
        
        Tarde = 1,
    }
    
    /// <summary>
    /// Total 0 is the default, and the values run up to Manha_Tarde 6.
    /// </summary>
    public enum Periodicidades {
        
        Total = 0,
        
        Diária = 1,
        
        Semanal = 2,
        
        Mensal = 3,
        
        Anual = 4,
        
        Ano_Lectivo = 5,
        
        Manha_Tarde = 6,
    }
}
