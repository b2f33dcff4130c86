/*
 * Reads and writes one fixed-width text record: each public property of RHVLinha carries an
 * RHVPropertyAttribute giving its 1-based start column, width, alignment and number or date
 * format. TryParse walks the properties by reflection, has the attribute cut each field's slice
 * out of the line and converts that slice to the property's type. ToString goes the other way,
 * turning each value into text, padding it to its width and joining the pieces. Properties without
 * the attribute are skipped in both directions.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;

namespace QuabeLor.Business.RHV
{
    /// <summary>
    /// Parsing reads each field from its attribute's StartPosition, but ToString writes fields back
    /// to back in the order GetProperties returns them, so the two agree only while that order
    /// matches the column order and the widths leave no gaps.
    /// </summary>
    public class RHVLinha
    {
        #region Properties
        ///(At-cobr) Código Instituição
        [RHVProperty(startPosition:1, valueLength:4, valueAlignment: RHVValueAlignment.LeftJustified)]
        public string CodigoInstuituicao { get; set; }

        // (At-cobr) Número Mecanográfico
        [RHVProperty(startPosition:5, valueLength:12,valueAlignment: RHVValueAlignment.LeftJustified)]
        public string NumeroMecanografico { get; set; }

        // (1) Tipo de Registo 
        [RHVProperty(startPosition:17,valueLength:1,valueAlignment: RHVValueAlignment.None,isEnumValueChar:true)]
        public RHVTipoRegisto TipoRegisto { get; set; }

        // (At-cobr) Código Tipo de Abono
        [RHVProperty(startPosition:18,valueLength:3, valueAlignment: RHVValueAlignment.LeftJustified)]
        public string CodigoTipoAbono { get; set; }

        // (At-cobr) Sub-Código de Tipo de Abono
        [RHVProperty(startPosition:21,valueLength:3,valueAlignment: RHVValueAlignment.LeftJustified)]
        public string SubCodigoTipoAbono { get; set; }

       // (At-cobr) Código de Entidade de Desconto
       [RHVProperty(startPosition:24,valueLength:8,valueAlignment: RHVValueAlignment.LeftJustified)]
        public string CodigoEntidadeDesconto { get; set; }

        // (At-cobr) Data
        [RHVProperty(startPosition:32,valueLength:10, valueAlignment: RHVValueAlignment.None, dateFormat:"yyyy-MM-dd")]
        public DateTime Data { get; set; }


        // (At-cobr) Valor / Número de Meses
        [RHVProperty(startPosition: 42, valueLength: 10, valueAlignment: RHVValueAlignment.RightJustified, decimalPlaces: 2, hasDecimalComma: false)]
        public decimal Valor { get; set; }

        // (At-cobr) Valor Especial
        [RHVProperty(startPosition: 52, valueLength: 10, valueAlignment: RHVValueAlignment.RightJustified, decimalPlaces: 2, hasDecimalComma: false)]
        public decimal ValorEspecial { get; set; }

        // (At-cobr) Centro de Custo
        [RHVProperty(startPosition:62,valueLength:10, valueAlignment: RHVValueAlignment.RightJustified)]
        public string CentroCusto { get; set; }

        // (At-cobr) Código de Tipo de Processamento
        [RHVProperty(startPosition: 72, valueLength: 4, valueAlignment: RHVValueAlignment.LeftJustified)]
        public string CodigoTipoProcessamento { get; set; }

        // (At-cobr) Número de Processamento
        [RHVProperty(startPosition:76, valueLength:8, valueAlignment: RHVValueAlignment.LeftJustified)]
        public string NumeroProcesso { get; set; }


        // (At-cobr) Código de Escala
        [RHVProperty(startPosition:84,valueLength:6,valueAlignment: RHVValueAlignment.None,fillCharIfEmpty:' ')]
        public string CodigoEscala { get; set; }

        // (At-cobr) Data Fim
        [RHVProperty(startPosition:90,valueLength:10, valueAlignment: RHVValueAlignment.None, dateFormat:"dd-MM-yyyy")]
        public DateTime DataFim { get; set; }

        // (At-cobr) Unidades de Produção
        [RHVProperty(startPosition:100,valueLength:5,valueAlignment: RHVValueAlignment.RightJustified, decimalPlaces:2,padChar:'0',hasDecimalComma:false)]
        public decimal UnidadesProducao { get; set; }

        // (At-cobr) Ano do PRC Especial
        [RHVProperty(startPosition:105,valueLength:4,valueAlignment: RHVValueAlignment.None)]
        public int AnoPrc { get; set; }

        // (At-cobr) Mês do PRC Especial
        [RHVProperty(startPosition:109,valueLength:2,valueAlignment: RHVValueAlignment.None)]
        public int MesPrc { get; set; }

        // (At-cobr) Dias para CRSSCGA
        [RHVProperty(startPosition:111,valueLength:6, valueAlignment: RHVValueAlignment.RightJustified, decimalPlaces:3,hasDecimalComma:false)]
        public int DiasCRSSCGA { get; set; }
        #endregion
        #region Métodos
        /// <summary>
        /// Never returns null and never reports failure: a field that cannot be converted or lies
        /// past the end of the line is left at its default, or set to DateTime.MinValue, 0 or an
        /// empty string for dates, decimals and strings.
        /// </summary>
        public static RHVLinha TryParse(string line)
        {
            var linha = new RHVLinha();
            var properties = linha.GetType().GetProperties();

            foreach (var prop in properties)
            {
                var attrib = ObterAtributoLinha(prop);

                if (attrib == null)
                {
                    continue;
                }

                // A null result means no conversion applied, so the property keeps the value it
                // had after construction.
                var value = GetValorPropriedade(line, prop, attrib);

                if (value != null)
                    prop.SetValue(linha, value, null);
            }

            return linha;
        }

        /// <summary>
        /// AllowMultiple is false on the attribute, so there is at most one to return; null means
        /// the property is not part of the record.
        /// </summary>
        private static RHVPropertyAttribute ObterAtributoLinha(PropertyInfo prop)
        {
            var attribs = prop.GetCustomAttributes(typeof(RHVPropertyAttribute), false);
            if (attribs.Length == 0)
                return null;

            return (RHVPropertyAttribute)attribs[0];
        }

        private static object GetValorPropriedade(string line, PropertyInfo prop, RHVPropertyAttribute attrib)
        {
            object value;
            // The conversion is picked from the property's declared type, and any type not listed
            // here goes to TryGetFromPropertyType.
            if (prop.PropertyType.Equals(typeof(string)))
            {
                value = attrib.GetValor(line);
            }
            else if (prop.PropertyType.Equals(typeof(DateTime)))
            {
                value = attrib.GetValorComoDateTime(line);
            }
            else if (prop.PropertyType.IsEnum)
            {
                value = attrib.GetValorComoEnum(line, prop.PropertyType);
            }
            else if (prop.PropertyType.Equals(typeof(decimal)) || prop.PropertyType.Equals(typeof(decimal)))
            {
                // Decimal fields hold digits with an implied decimal point: the text is read as an
                // int and divided by 10^DecimalPlaces, so "0000012345" with two places gives 12345
                // / 100 = 123.45. Blank text, non-digits or anything beyond int.MaxValue leave
                // valInt at 0.
                int valInt = 0;
                int.TryParse(attrib.GetValor(line), out valInt);

                decimal divisor = decimal.Parse("1" + new string('0', attrib.DecimalPlaces));
                value = Convert.ToDecimal(valInt) / divisor;
            }
            else
            {
                value = TryGetFromPropertyType(line, prop, attrib);
            }

            return value;
        }

        /// <summary>
        /// Used for the remaining types such as int: reflection looks for a public static
        /// TryParse(string, out T) on the type, and Invoke writes the out value back into args[1].
        /// A type without such a method, or a failed parse, yields null.
        /// </summary>
        private static object TryGetFromPropertyType(string line, PropertyInfo prop, RHVPropertyAttribute attrib)
        {
            Type[] types = new Type[] { typeof(string), prop.PropertyType.MakeByRefType() };
            var method = prop.PropertyType.GetMethod("TryParse", types);

            if (method == null)
                return null;

            object[] args = new object[] { attrib.GetValor(line), null };
            var success = (bool)method.Invoke(null, args);

            if (!success)
                return null;

            return args[1];
        }



        /// <summary>
        /// Each field takes at least ValueLength characters; a longer value is not cut and pushes
        /// later fields to the right.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            foreach (var prop in GetType().GetProperties())
            {
                var attrib = ObterAtributoLinha(prop);

                if (attrib == null)
                {
                    continue;
                }
                var propValue = GetPropertyValueAsString(prop, attrib);

                // A null or empty value becomes ValueLength copies of FillCharIfEmpty when one is
                // set ('\0' means none); otherwise it stays empty for the padding below.
                if (propValue == null)
                    propValue = "";

                if (string.IsNullOrEmpty(propValue) && attrib.FillCharIfEmpty != '\0')
                    propValue = new string(attrib.FillCharIfEmpty, attrib.ValueLength);

                // RightJustified pads on the left with PadChar; LeftJustified and None pad on the
                // right.
                switch (attrib.ValueAlignment)
                {
                    case RHVValueAlignment.RightJustified:
                        propValue = propValue.PadLeft(attrib.ValueLength, attrib.PadChar);
                        break;
                    default:
                        propValue = propValue.PadRight(attrib.ValueLength, attrib.PadChar);
                        break;
                }

                sb.Append(propValue);
            }
            // Trailing whitespace is dropped, so blank fields at the end shorten the line; parsing
            // copes because GetValor returns an empty string past the line's end.
            return sb.ToString().TrimEnd();
        }

        /// <summary>
        /// Types other than string, enum, DateTime, decimal and int come back as an empty string.
        /// </summary>
        private string GetPropertyValueAsString(PropertyInfo prop, RHVPropertyAttribute attrib)
        {
            string value = "";

            if (prop.PropertyType.Equals(typeof(string)))
            {
                value = (string)prop.GetValue(this, null);
            }

            else if (prop.PropertyType.IsEnum)
            {
                var val = prop.GetValue(this, null);
                // With IsEnumValueChar the enum's numeric value becomes the character with that
                // code, the reverse of the one-character branch in GetValorComoEnum; otherwise the
                // number is written.
                value = (attrib.IsEnumValueChar ? Convert.ToChar(Convert.ChangeType(val, Enum.GetUnderlyingType(val.GetType()))) : Convert.ChangeType(val, typeof(int))).ToString();

            }
            else if (prop.PropertyType.Equals(typeof(DateTime)))
            {
                var val = (DateTime)prop.GetValue(this, null);
                // An empty DateFormat falls back to DateTime.ToString() in the current culture.
                value = attrib.DateFormat != string.Empty ? val.ToString(attrib.DateFormat) : val.ToString();
            }
            else if (prop.PropertyType.Equals(typeof(decimal)))
            {
                // Reverses the implied decimal point. Without a decimal comma the product is
                // written with DecimalPlaces+1 zeros and no fraction: 123.45 with two places gives
                // "12345", 0.05 gives "005", and UnidadesProducao 1.5 gives "150", then "00150"
                // after zero padding.
                decimal divisor = decimal.Parse("1" + new string('0', attrib.DecimalPlaces));
                var val = (decimal)prop.GetValue(this, null) * divisor;
                value = attrib.HasDecimalComma ? string.Format("{0:." + new string('#', attrib.DecimalPlaces) + "}", val) : val.ToString(new string('0', attrib.DecimalPlaces + 1));
            }
            else if (prop.PropertyType.Equals(typeof(int)))
            {
                // DecimalPlaces is not applied to int properties, here or when parsing.
                value = prop.GetValue(this, null).ToString();
            }

            return value;
        }

        /// <summary>
        /// Drops the leading zero of a two-character number string, so "05" becomes "5"; other
        /// lengths come back unchanged.
        /// </summary>
        private string GetValorDecimalSemZeroNaEsquerda(decimal numero)
        {
            var numeroSemZeroNaEsquerda = numero.ToString();

            if (numeroSemZeroNaEsquerda.Length == 2 && numeroSemZeroNaEsquerda[0] == '0')
                return numeroSemZeroNaEsquerda.Substring(1);

            return numeroSemZeroNaEsquerda;
        }
        #endregion
    }

    /// <summary>
    /// Layout of one fixed-width field, fixed in the constructor. Defaults: no decimal places,
    /// empty DateFormat, space padding, HasDecimalComma true and '\0' for FillCharIfEmpty, which
    /// ToString treats as no fill.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    sealed class RHVPropertyAttribute : Attribute
    {
        private readonly int startPosition;
        private readonly int valueLength;
        private readonly int decimalPlaces;
        private readonly string dateFormat;
        private readonly bool isEnumValueChar;
        private readonly bool hasDecimalComma;
        private readonly char padChar;
        private readonly char fillCharIfEmpty;
        private readonly RHVValueAlignment valueAlignment = RHVValueAlignment.None;

        public RHVPropertyAttribute(int startPosition, int valueLength,
                                    RHVValueAlignment valueAlignment,
                                    int decimalPlaces = 0, string dateFormat = "",
                                    bool isEnumValueChar = false,
                                    char padChar = ' ', bool hasDecimalComma = true,
                                    char fillCharIfEmpty = '\0')
        {
            this.startPosition = startPosition;
            this.valueLength = valueLength;
            this.valueAlignment = valueAlignment;
            this.decimalPlaces = decimalPlaces;
            this.dateFormat = dateFormat;
            this.isEnumValueChar = isEnumValueChar;
            this.padChar = padChar;
            this.hasDecimalComma = hasDecimalComma;
            this.fillCharIfEmpty = fillCharIfEmpty;
        }

        public int StartPosition
        {
            get { return startPosition; }
        }

        public int ValueLength
        {
            get { return valueLength; }
        }

        public int DecimalPlaces
        {
            get { return decimalPlaces; }
        }

        public RHVValueAlignment ValueAlignment
        {
            get { return valueAlignment; }
        }

        public string DateFormat
        {
            get { return dateFormat; }
        }

        public bool IsEnumValueChar
        {
            get { return isEnumValueChar; }
        }

        public bool HasDecimalComma
        {
            get { return hasDecimalComma; }
        }

        public char PadChar
        {
            get { return padChar; }
        }

        public char FillCharIfEmpty
        {
            get { return fillCharIfEmpty; }
        }

        /// <summary>
        /// Método que trunca uma linha utilizando os parâmetros StartPosition e ValueLength
        /// </summary>
        /// <param name="line"></param>
        /// <returns>Retorna o truncamento da linha</returns>
        public string GetValor(string line)
        {
            // StartPosition is 1-based; a line ending inside the field yields only the characters
            // present, trimmed. For example, start 5 and width 12 on a 10-character line read
            // Substring(4, 6).
            if (line.Length < StartPosition)
                return string.Empty;

            return line.Substring(StartPosition - 1, Math.Min(ValueLength, line.Length - StartPosition + 1)).Trim();
        }

        public T GetValorComoEnum<T>(string line) where T : struct
        {
            return (T)GetValorComoEnum(line, typeof(T));
        }

        public object GetValorComoEnum(string line, Type t)
        {
            if (!t.IsEnum)
                return null;

            if (line.Length < StartPosition || line.Length < ValueLength)
                return null;

            var val = GetValor(line);

            // The text is first tried as a member name; failing that, a one-character field is
            // converted through its character code, so '1' becomes the value 49, not 1.
            if (Enum.IsDefined(t, val))
                return Enum.Parse(t, val);
            else if (ValueLength == 1)
                return Enum.ToObject(t, GetValor(line)[0]);

            return null;
        }

        /// <summary>
        /// Either yyyy-MM-dd or dd-MM-yyyy is accepted whatever DateFormat the attribute declares;
        /// a short line, blank text or any parse failure gives DateTime.MinValue.
        /// </summary>
        public DateTime GetValorComoDateTime(string line)
        {
            if (line.Length < StartPosition || line.Length < ValueLength)
                return DateTime.MinValue;

            try
            {
                return DateTime.ParseExact(GetValor(line), new string[] { "yyyy-MM-dd", "dd-MM-yyyy" }, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None);
            }
            catch (Exception)
            {
                return DateTime.MinValue;
            }
        }
    }
}
