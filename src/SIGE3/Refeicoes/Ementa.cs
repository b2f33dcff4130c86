/*
 * Holds one meal's menu as read-only text: five dish descriptions, a calorie total, and a full and
 * a simplified allergen string for each dish. All sixteen values are set once through the
 * positional constructor, either directly or copied from a RefeicaoAgenda, and are exposed only
 * through getters.
 */
namespace QuabeLor.Sige3.Refeicoes
{
	public class Ementa
	{
		/// <summary>
		/// These "" initialisers are always overwritten by the constructor, so a null argument
		/// yields a null property, not an empty one.
		/// </summary>
		string _sopa = "";
		string _prato1 = "";
		string _prato2 = "";
		string _sobremesa = "";
        string _outros = "";

        string _alergenicoSopa = "";
        string _alergenicoprato1 = "";
        string _alergenicoprato2 = "";
        string _alergenicosobremesa = "";
        string _alergenicooutros = "";

        string _alergenicoSopaSimplificado = "";
        string _alergenicoprato1Simplificado = "";
        string _alergenicoprato2Simplificado = "";
        string _alergenicosobremesaSimplificado = "";
        string _alergenicooutrosSimplificado = "";

        string _totalcalorias = "";


        /// <summary>
        /// Argument order differs from the field order: s1–s5 are the dishes, s6 is the calorie
        /// total, s7–s11 are the full allergens and s12–s16 are the simplified allergens. All are
        /// strings, so swapped arguments compile and silently mismatch.
        /// </summary>
        public Ementa(string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8, string s9, string s10, string s11, string s12, string s13, string s14, string s15, string s16) {
            _sopa = s1;
            _prato1 = s2;
            _prato2 = s3;
            _sobremesa = s4;
            _outros = s5;
            _totalcalorias = s6;

            _alergenicoSopa = s7;
            _alergenicoprato1 = s8;
            _alergenicoprato2 = s9;
            _alergenicosobremesa = s10;
            _alergenicooutros = s11;

            _alergenicoSopaSimplificado = s12;
            _alergenicoprato1Simplificado = s13;
            _alergenicoprato2Simplificado = s14;
            _alergenicosobremesaSimplificado = s15;
            _alergenicooutrosSimplificado = s16;
        }

        /// <summary>
        /// Chains to the positional constructor in that same order, and a null ra throws when its
        /// properties are read.
        /// </summary>
        public Ementa(RefeicaoAgenda ra) : this(ra.RefeicaoSopa, ra.RefeicaoPrato1, ra.RefeicaoPrato2, ra.RefeicaoSobremesa, ra.RefeicaoOutro, ra.TotalCalorias, ra.AlergenicosSopa, ra.AlergenicosPrato1, ra.AlergenicosPrato2, ra.AlergenicosSobremesa, ra.AlergenicosOutro, ra.AlergenicosSopaSimplificado, ra.AlergenicosPrato1Simplificado, ra.AlergenicosPrato2Simplificado, ra.AlergenicosSobremesaSimplificado, ra.AlergenicosOutroSimplificado) {
            
        }

        public string Sopa { get { return _sopa; } }
        public string Prato1 { get { return _prato1; } }
        public string Prato2 { get { return _prato2; } }
        public string Sobremesa { get { return _sobremesa; } }
        public string Outros { get { return _outros; } }
        
        /// <summary>
        /// Each allergen getter pairs with the dish getter of the same name, for example
        /// AlergenicoPrato1 with Prato1.
        /// </summary>
        public string AlergenicoSopa { get { return _alergenicoSopa; } } 
        public string AlergenicoPrato1 { get { return _alergenicoprato1; } }
        public string AlergenicoPrato2 { get { return _alergenicoprato2; } }
        public string AlergenicoSobremesa { get { return _alergenicosobremesa; } }
        public string AlergenicoOutros { get { return _alergenicooutros; } }

        public string AlergenicoSopaSimplificado { get { return _alergenicoSopaSimplificado; } }
        public string AlergenicoPrato1Simplificado { get { return _alergenicoprato1Simplificado; } }
        public string AlergenicoPrato2Simplificado { get { return _alergenicoprato2Simplificado; } }
        public string AlergenicoSobremesaSimplificado { get { return _alergenicosobremesaSimplificado; } }
        public string AlergenicoOutrosSimplificado { get { return _alergenicooutrosSimplificado; } }
        /// <summary>
        /// The calorie total is stored as text exactly as given; it is not computed from the
        /// dishes.
        /// </summary>
        public string TotalCalorias { get { return _totalcalorias; } }
        
    }
}
