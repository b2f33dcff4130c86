/*
 * Maps each document type to a yes/no answer taken from the document-print settings: ByTipo
 * returns the opposite of the setting tied to that type, false for Multibanco whatever the
 * settings, and true for any type without a case.
 */
using QuabeLor.BusinessLayer.Config;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.SIGE3.Params.Documento
{
	public class Imprimir
	{
		/// <summary>
		/// Several types share one setting, so changing it affects all of them: VendaFactura and
		/// VendaFacturaNC use DocumentsPrintFactura; NotaCredito, Credito and NotaCreditoFornecedor
		/// use DocumentsPrintNotaCrediro; Ticket and Vale use DocumentsPrintTicket; ValePrepago and
		/// Carregamento use DocumentsPrintCarregamento; VendaDinheiroExtorno and
		/// RegularizacaoRecibo use DocumentsPrintReciboExtorno; the three DocumentoInterno types
		/// use DocumentsPrintDocumentoInterno.
		/// </summary>
		public bool ByTipo(TiposDocumento tipo)
		{
			switch (tipo)
			{
				// Every mapped case returns the inverse of its setting; for example, with
				// DocumentsPrintEncomendaExtorno true, ByTipo(NotificacaoExtorno) returns false.
				case TiposDocumento.NotificacaoExtorno: return !ConfigParam.DocumentsPrintEncomendaExtorno.AsBool;
				case TiposDocumento.ConferenciaCaixaExtorno: return !ConfigParam.DocumentsPrintNumerarioExtorno.AsBool;
				case TiposDocumento.ValePrepagoExtorno: return !ConfigParam.DocumentsPrintCarregamentoExtorno.AsBool;
				case TiposDocumento.VendaDinheiroExtorno: return !ConfigParam.DocumentsPrintReciboExtorno.AsBool;
				case TiposDocumento.TicketExtorno: return !ConfigParam.DocumentsPrintTicketExtorno.AsBool;
				case TiposDocumento.VendaDinheiroNCExtorno: return !ConfigParam.DocumentsPrintVDExtorno.AsBool; 
				case TiposDocumento.VendaDinheiro: return !ConfigParam.DocumentsPrintVD.AsBool;
				case TiposDocumento.VendaFactura: return !ConfigParam.DocumentsPrintFactura.AsBool;
				case TiposDocumento.VendaFacturaNC: return !ConfigParam.DocumentsPrintFactura.AsBool; // não configuravel
				case TiposDocumento.VendaPrePaga: return !ConfigParam.DocumentsPrintVale.AsBool;
				case TiposDocumento.Ticket: return !ConfigParam.DocumentsPrintTicket.AsBool;
				case TiposDocumento.Recibo: return !ConfigParam.DocumentsPrintRecibo.AsBool;
				case TiposDocumento.NotaCredito: return !ConfigParam.DocumentsPrintNotaCrediro.AsBool;
				case TiposDocumento.NotaDebito: return !ConfigParam.DocumentsPrintNotaDebito.AsBool;
				case TiposDocumento.ValePrepago: return !ConfigParam.DocumentsPrintCarregamento.AsBool;
				case TiposDocumento.SangriaZonaCaixa: return !ConfigParam.DocumentsPrintNumerario.AsBool;
				case TiposDocumento.OrdemDespacho: return !ConfigParam.DocumentsPrintOD.AsBool;
				case TiposDocumento.Notificacao: return !ConfigParam.DocumentsPrintEncomenda.AsBool;
				case TiposDocumento.Vale: return !ConfigParam.DocumentsPrintTicket.AsBool;
				case TiposDocumento.RegularizacaoRecibo: return !ConfigParam.DocumentsPrintReciboExtorno.AsBool;
				// Credito has no return of its own and falls through to the NotaCreditoFornecedor
				// case.
				case TiposDocumento.Credito:
				case TiposDocumento.NotaCreditoFornecedor: return !ConfigParam.DocumentsPrintNotaCrediro.AsBool;
				case TiposDocumento.DocumentoInterno: return !ConfigParam.DocumentsPrintDocumentoInterno.AsBool;
				case TiposDocumento.DocumentoInternoEntrada: return !ConfigParam.DocumentsPrintDocumentoInterno.AsBool;
				case TiposDocumento.DocumentoInternoSaida: return !ConfigParam.DocumentsPrintDocumentoInterno.AsBool;
				// Fixed at false, so no configuration value changes the answer for this type.
				case TiposDocumento.Multibanco: return false;
				case TiposDocumento.Carregamento: return !ConfigParam.DocumentsPrintCarregamento.AsBool;
			}
			// Reached for any type not listed above, including enum members added later, so
			// unmapped types give true.
			return true;
		}
	}
}
