/*
 * Holds the codes of a direct-debit text file. It defines enums for currency, processing
 * direction, client period, operation type and record type, and two-way converters between those
 * enums and their fixed-width string codes. It also holds the filler strings used in record lines
 * and the folder where copies of files go. The converters fall back to a default value rather than
 * throwing when a code is not known.
 */
using System;
using System.Windows.Forms;

namespace QuabeLor.DebitosDirectos.Data
{
    public class DDBusiness
    {
        /// <summary>
        /// Only one currency is defined.
        /// </summary>
        public enum MoedaCodigos
        {
            EUR
        }
        public enum TipoProcessamento
        {
            Envio,
            Retorno
        }

        public enum TipoProcessamentoCleinte
        {
            Ambos,
            Mensal,
            Trimestral
        }

        /// <summary>
        /// Values equal the two-digit operation codes, so casting to int gives the code for most
        /// members. Transferência is declared as 12, the same value as PAG_Transferência, so the
        /// two names are one enum value and no member has the value 62; the converters below decide
        /// its string code.
        /// </summary>
        public enum TiposOperacoes
        {
            Desconhecido = 0,
            PAG_Água = 1,
            PAG_Gás = 2,
            PAG_Electricidade = 3,
            PAG_Gás_Electricidade = 4,
            PAG_Telefone = 5,
            PAG_Telex = 6,
            PAG_Renda_Casa = 7,
            PAG_Ordenados = 8,
            PAG_Fornecedores = 9,
            PAG_Transferência = 12,
            Água = 51,
            Gás = 52,
            Electricidade = 53,
            Gás_Electricidade = 54,
            Telefone = 55,
            Telex = 56,
            Renda_Casa = 57,
            Serviço_Público_Terrestre = 58,
            Fornecedores = 59,
            Seguro = 60,
            Quota = 61,
            Transferência = 12,
            Serviço_Público_Comunicação_Dados = 63,
            Cobrança = 64,
            Circuitos_Alugados = 65,
            Serviços_Diversos = 66,
            Saneamento = 67,
            Água_Electricidade = 68,
            Água_Saneamento = 69,
            Telecomunicações_CTT = 70,
            Reembolso_IVA_Cobrança_IVA = 71,
            Licenças_Televisão = 72,
            TELEBIP = 73,
            VIDEOTEX = 74,
            Telefone_Rede_Digital = 75,
            Número_Verde = 76,
            Telefone_Porto = 77,
            Número_Verde_IN = 78,
            Número_Azul = 79,
            Circuitos_Alugados_Porto = 80,
            Cliente_Primeiro_CLIP = 81
        }
        /// <summary>
        /// Values match the one-character record codes: 1 for the start record, 2 for a movement
        /// and 9 for the end record.
        /// </summary>
        public enum TipoRegisto
        {
            Inicio = 1,
            Movimento = 2,
            Fim = 9
        }


        /// <summary>
        /// Matches the exact two-character code. Unpadded input such as "1", null, or any code not
        /// listed falls to Desconhecido, the same result as "00".
        /// </summary>
        static public TiposOperacoes getTipoOperacao(String stipo)
        {
            switch (stipo)
            {
                    
                case "00":
                    return TiposOperacoes.Desconhecido;
                case "01":
                    return TiposOperacoes.PAG_Água;

                case "02":
                    return TiposOperacoes.PAG_Gás;

                case "03":
                    return TiposOperacoes.PAG_Electricidade;

                case "04":
                    return TiposOperacoes.PAG_Gás_Electricidade;

                case "05":
                    return TiposOperacoes.PAG_Telefone;

                case "06":
                    return TiposOperacoes.PAG_Telex;

                case "07":
                    return TiposOperacoes.PAG_Renda_Casa;

                case "08":
                    return TiposOperacoes.PAG_Ordenados;

                case "09":
                    return TiposOperacoes.PAG_Fornecedores;

                // "12" and "62" both return the same value, because Transferência and
                // PAG_Transferência are equal.
                case "12":
                    return TiposOperacoes.Transferência;

                case "51":
                    return TiposOperacoes.Água;

                case "52":
                    return TiposOperacoes.Gás;

                case "53":
                    return TiposOperacoes.Electricidade;

                case "54":
                    return TiposOperacoes.Gás_Electricidade;

                case "55":
                    return TiposOperacoes.Telefone;

                case "56":
                    return TiposOperacoes.Telex;

                case "57":
                    return TiposOperacoes.Renda_Casa;

                case "58":
                    return TiposOperacoes.Serviço_Público_Terrestre;

                case "59":
                    return TiposOperacoes.Fornecedores;

                case "60":
                    return TiposOperacoes.Seguro;

                case "61":
                    return TiposOperacoes.Quota;

                case "62":
                    return TiposOperacoes.Transferência;

                case "63":
                    return TiposOperacoes.Serviço_Público_Comunicação_Dados;

                case "64":
                    return TiposOperacoes.Cobrança;

                case "65":
                    return TiposOperacoes.Circuitos_Alugados;

                case "66":
                    return TiposOperacoes.Serviços_Diversos;

                case "67":
                    return TiposOperacoes.Saneamento;

                case "68":
                    return TiposOperacoes.Água_Electricidade;

                case "69":
                    return TiposOperacoes.Água_Saneamento;

                case "70":
                    return TiposOperacoes.Telecomunicações_CTT;

                case "71":
                    return TiposOperacoes.Reembolso_IVA_Cobrança_IVA;

                case "72":
                    return TiposOperacoes.Licenças_Televisão;

                case "73":
                    return TiposOperacoes.TELEBIP;

                case "74":
                    return TiposOperacoes.VIDEOTEX;

                case "75":
                    return TiposOperacoes.Telefone_Rede_Digital;

                case "76":
                    return TiposOperacoes.Número_Verde;

                case "77":
                    return TiposOperacoes.Telefone_Porto;

                case "78":
                    return TiposOperacoes.Número_Verde_IN;

                case "79":
                    return TiposOperacoes.Número_Azul;

                case "80":
                    return TiposOperacoes.Circuitos_Alugados_Porto;

                case "81":
                    return TiposOperacoes.Cliente_Primeiro_CLIP;

                default:
                    return TiposOperacoes.Desconhecido;
            }
        }
        /// <summary>
        /// Reverses getTipoOperacao for each listed member. A value outside the enum, such as
        /// (TiposOperacoes)99, gets "66".
        /// </summary>
        static public String getStringTipoOperacao(TiposOperacoes stipo)
        {
            switch (stipo)
            {
                case TiposOperacoes.Desconhecido:
                    return "00";

                case TiposOperacoes.PAG_Água:
                    return "01";

                case TiposOperacoes.PAG_Gás:
                    return "02";

                case TiposOperacoes.PAG_Electricidade:
                    return "03";

                case TiposOperacoes.PAG_Gás_Electricidade:
                    return "04";

                case TiposOperacoes.PAG_Telefone:
                    return "05";
                    
                case TiposOperacoes.PAG_Telex:
                    return "06";

                case TiposOperacoes.PAG_Renda_Casa:
                    return "07";

                case TiposOperacoes.PAG_Ordenados:
                    return "08";

                case TiposOperacoes.PAG_Fornecedores:
                    return "09";

                case TiposOperacoes.Água:
                    return "51";

                case TiposOperacoes.Gás:
                    return "52";

                case TiposOperacoes.Electricidade:
                    return "53";

                case TiposOperacoes.Gás_Electricidade:
                    return "54";

                case TiposOperacoes.Telefone:
                    return "55";

                case TiposOperacoes.Telex:
                    return "56";

                case TiposOperacoes.Renda_Casa:
                    return "57";

                case TiposOperacoes.Serviço_Público_Terrestre:
                    return "58";

                case TiposOperacoes.Fornecedores:
                    return "59";

                case TiposOperacoes.Seguro:
                    return "60";

                case TiposOperacoes.Quota:
                    return "61";

                // PAG_Transferência equals this value, so both names produce "62". A "12" read by
                // getTipoOperacao therefore comes back as "62" here.
                case TiposOperacoes.Transferência:
                    return "62";

                case TiposOperacoes.Serviço_Público_Comunicação_Dados:
                    return "63";

                case TiposOperacoes.Cobrança:
                    return "64";

                case TiposOperacoes.Circuitos_Alugados:
                    return "65";

                case TiposOperacoes.Serviços_Diversos:
                    return "66";

                case TiposOperacoes.Saneamento:
                    return "67";

                case TiposOperacoes.Água_Electricidade:
                    return "68";

                case TiposOperacoes.Água_Saneamento:
                    return "69";

                case TiposOperacoes.Telecomunicações_CTT:
                    return "70";

                case TiposOperacoes.Reembolso_IVA_Cobrança_IVA:
                    return "71";

                case TiposOperacoes.Licenças_Televisão:
                    return "72";

                case TiposOperacoes.TELEBIP:
                    return "73";

                case TiposOperacoes.VIDEOTEX:
                    return "74";

                case TiposOperacoes.Telefone_Rede_Digital:
                    return "75";

                case TiposOperacoes.Número_Verde:
                    return "76";

                case TiposOperacoes.Telefone_Porto:
                    return "77";

                case TiposOperacoes.Número_Verde_IN:
                    return "78";

                case TiposOperacoes.Número_Azul:
                    return "79";

                case TiposOperacoes.Circuitos_Alugados_Porto:
                    return "80";

                case TiposOperacoes.Cliente_Primeiro_CLIP:
                    return "81";

                default:
                    return "66"; // Serviços_Diversos;
            }
        }
        /// <summary>
        /// Looks up the description for the account status code through DDResponseCodeList.
        /// </summary>
        static public String getStringSituacaoConta(String Codigo)
        {
            return DDResponseCodeList.GetByCodigo(Codigo);
        }


        /// <summary>
        /// Only "1" and "9" give the start and end records; any other text, including null, is read
        /// as a movement record.
        /// </summary>
        static public TipoRegisto getTipoRegisto(String tregisto)
        {
            switch (tregisto)
            {
                case "1":
                    return TipoRegisto.Inicio;
                case "2":
                    return TipoRegisto.Movimento;
                case "9":
                    return TipoRegisto.Fim;
                default:
                    return TipoRegisto.Movimento;
            }
        }

        /// <summary>
        /// The default "2" is reached only for an integer cast outside the three members.
        /// </summary>
        static public String getStringTipoRegisto(TipoRegisto tregisto)
        {
            switch (tregisto)
            {
                case TipoRegisto.Inicio:
                    return "1";
                case TipoRegisto.Movimento:
                    return "2";
                case TipoRegisto.Fim:
                    return "9";
                default:
                    return "2";
            }
        }


        /// <summary>
        /// These fields are public and not readonly, so any code can change them for the whole
        /// process.
        /// </summary>
        public static string ReferenciaPS2 = "PS2";
        public static string TipoRegistoInicio = "1";
        public static string TipoRegistoMovimento = "2";
        public static string TipoRegistoFim = "9";
        public static string FillerInicio = "0000000000000000000"; //19
        public static string FillerMovimento = "00"; //2
        public static string FillerFim1 = "00"; //2
        public static string FillerFim2 = "000000"; //6
        public static string FillerFim3 = "00000000000000000000000000000000000000";
        /// <summary>
        /// Built once, when the class is first used. The date part is the day of first use and does
        /// not change if the process keeps running past midnight. The yyyy-MM-dd format keeps
        /// folder names sortable.
        /// </summary>
        public static string pathcopyfolder = @"c:\DDirectosPS2Copy\" + DateTime.Now.ToString("yyyy-MM-dd") + @"\";
    }
}
