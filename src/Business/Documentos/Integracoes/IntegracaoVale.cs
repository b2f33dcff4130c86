/*
 * Posts gift vouchers and their reversals. Each moves the document total with VAT between the
 * configured vouchers account and the account of the configured public client, with the vouchers
 * account taking the negative side. Both kinds need those two parameters and an open cash session
 * on the vouchers account, although issuing a voucher may open the session itself. Reversals also
 * cancel the origin document's incremental deliveries through EntregaIncrementalList. Undoing
 * either kind removes only the account entries and never touches stock.
 */
using QuabeLor.Business.Documentos.FechosCaixa;
using QuabeLor.Business.Planos;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos.Integracoes
{
#pragma warning disable 1591
    class Vale
    {
        internal static IntegracaoResult CanIntegrar(Documento doc)
        {
            if (MioApplication.SIGE.Params.Contabilidade.ContaVales == null)
                return IntegracaoResult.ParamCaixaNull();
            // A closed vouchers cash session blocks issuing only when running as forms and the POS
            // start mode is not KIOSK. In other cases Integrar opens the session itself.
            if (!MioApplication.SIGE.Params.Contabilidade.ContaVales.IsInCaixaAberta() && Sige3AppBase.Instance.IsForms && !(MioApplication.SIGE.POS.Params.ModoInicial == QuabeLor.SIGE.POS.Modos.KIOSK))
                return IntegracaoResult.CaixaFechado();
            else if (MioApplication.SIGE.Params.ClientePublico == null)
                return IntegracaoResult.ParamClientePublicoNull();
            else if (MioApplication.SIGE.Params.ClientePublico.Conta == null)
                return IntegracaoResult.ParamClientePublicoContaNull();

            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Integrar(Integracao di, Documento doc)
        {
            // When the session is still closed at posting time, it is opened now with the
            // operator, the current time and the vouchers account's current balance as the opening
            // amount. If the opening fails, nothing is posted.
            if (!MioApplication.SIGE.Params.Contabilidade.ContaVales.IsInCaixaAberta())
                if (!FechoCaixa.ExecutaAbertura(true, MioApplication.SIGE.Params.Contabilidade.ContaVales, Sige3AppBase.Now, Sige3AppBase.Info.Operator, MioApplication.SIGE.Params.Contabilidade.ContaVales.Saldo).Ok)
                    return IntegracaoResult.CaixaFechado();

            // Example: a 50.00 voucher adds -50.00 to the vouchers account and +50.00 to the
            // public client's account.
            di.AddCC(MioApplication.SIGE.Params.Contabilidade.ContaVales, doc, -doc.Totais.TotalComIva);
            di.AddCC(MioApplication.SIGE.Params.ClientePublico.Conta, doc, doc.Totais.TotalComIva);
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult CanDesintegrar(Documento doc)
        {
            // Once the document is included in a cash closing, its postings can no longer be
            // undone.
            if (doc.refFechoCaixa > 0)
                return IntegracaoResult.CaixaFechado();
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Desintegracao(Documento doc)
        {
            doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);
            return IntegracaoResult.Ok();
        }
    }

    class ValeExtorno
    {
        internal static IntegracaoResult CanIntegrar(Documento doc, Documento docorigem)
        {
            if (MioApplication.SIGE.Params.Contabilidade.ContaVales == null)
                return IntegracaoResult.ParamCaixaNull();
            // Unlike issuing, a reversal is refused whenever the vouchers session is closed,
            // whatever the run mode. Only when all parameters pass does the incremental delivery
            // check decide the result.
            if (!MioApplication.SIGE.Params.Contabilidade.ContaVales.IsInCaixaAberta())
                return IntegracaoResult.CaixaFechado();
            else if (MioApplication.SIGE.Params.ClientePublico == null)
                return IntegracaoResult.ParamClientePublicoNull();
            else if (MioApplication.SIGE.Params.ClientePublico.Conta == null)
                return IntegracaoResult.ParamClientePublicoContaNull();
            else
            {
                return EntregaIncrementals.EntregaIncrementalList.CanExtornar(doc, docorigem);
            }
        }

        internal static IntegracaoResult Integrar(Integracao di, Documento doc, Documento docorigem)
        {
            // The entries are added before the deliveries are cancelled, so a failed cancellation
            // returns NaoPodeAnularSenha after these two entries are already in the entry set.
            di.AddCC(MioApplication.SIGE.Params.Contabilidade.ContaVales, doc, -doc.Totais.TotalComIva);
            di.AddCC(MioApplication.SIGE.Params.ClientePublico.Conta, doc, doc.Totais.TotalComIva);

            if ((EntregaIncrementals.EntregaIncrementalList.Anular(doc, docorigem)))
                return IntegracaoResult.Ok();
            else return IntegracaoResult.NaoPodeAnularSenha();
        }

        internal static IntegracaoResult CanDesintegrar(Documento doc)
        {
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Desintegracao(Documento doc)
        {
            doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);
            return IntegracaoResult.Ok();
        }
    }
#pragma warning restore 1591
}
