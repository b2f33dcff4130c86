/*
 * Exposes the space manager's configuration settings as properties that read ConfigParam on every
 * access; GestorEspacos.Params hands out a fresh Params each time, so nothing is cached and a
 * changed value shows up on the next read.
 */
using QuabeLor.BusinessLayer.Config;

namespace QuabeLor.SIGE.GestorEspacos
{
    public class GestorEspacos
    {
        public Params Params { get { return new Params(); } }
    }
    public class Params
    {
        public int ReImpressaoQuisqueDocumentos
        { 
            get 
            { 
                int retorno = ConfigParam.GEReImpressaoQuisqueDocumentos.AsInt;
                // A stored zero is replaced by 10, so 0 is never returned; negative values pass
                // through unchanged.
                if (retorno == 0)
                    retorno = 10;

                return retorno;
            }
        }
        public string HorarioInicio
        {
            // Returned as the raw stored string, with no parsing or validation.
            get { return ConfigParam.GEHorarioInicio.AsString; }
        }
        public string HorarioFim
        {
            get { return ConfigParam.GEHorarioFim.AsString; }
        }
        public bool MensalidadeUnicaPorUtilizador  { get { return ConfigParam.MensalidadeUnicaPorUtilizador.AsBool; } }

        public bool PerguntaImpressao { get { return ConfigParam.GEPerguntaImpressao.AsBool; } }
        public bool VendeComSaldoNegativo { get { return ConfigParam.GEVendeComSaldoNegativo.AsBool; } }
        public bool CanPrint { get { return ConfigParam.GECanPrint.AsBool; } }

        /// <summary>
        /// Imprimir a venda dos Tickets no formato A4, o ticket é criado pelo Relatório
        /// 6076	P.MultiPost Imprimir Ticket A4	SIGE	ES	PrintTicketA4	false	1	Boolean	null	null	
        /// </summary>
        public bool PrintTicketA4 { get { return ConfigParam.PrintTicketA4.AsBool; } }
        public bool PrintTicketTalao { get { return ConfigParam.PrintTicketTalao.AsBool; } }
        public bool BotaoBackColor { get { return ConfigParam.GEBotaoBackColor.AsBool; } }
        public string ProcessoHeader { get { return ConfigParam.ProcessoHeader.AsString; } }
    }
}
