/*
 * Checks whether a document can be posted to cash, then posts it as balancing ledger movements
 * through an Integracao. CanIntegrarComCaixa does not post anything. It requires a party
 * (Terceiro) or a user with an account plan, picks the cash plan, checks in forms mode that the
 * relevant cash sessions are open, and rejects unknown line types. IntegrarComCaixa picks the cash
 * plan the same way and opens any closed cash plan itself. It then adds cash, party and optional
 * withholding movements with AddCC and settles referenced receipts. Both methods report failure
 * through an IntegracaoResult.
 */
using System;
using QuabeLor.Business.Produtos.Retencoes;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos.Integracoes
{
    public class IntegracaoUtils
    {
        /// <summary>
        /// Returns the first failing condition, or Ok. A document with a Terceiro is checked
        /// through Terceiro.Conta. Without a Terceiro, it needs a Utilizador, then a Conta, then a
        /// Conta.Plano, in that order.
        /// </summary>
        internal static IntegracaoResult CanIntegrarComCaixa(Documento doc, Planos.Plano caixaOrigem = null)
        {
            if (doc.Terceiro == null && doc.Utilizador == null)
                return IntegracaoResult.UtilizadorNull();

            if (doc.Terceiro == null && doc.Conta == null)
                return IntegracaoResult.ContaDoAlunoNaoExiste();

            if (doc.Terceiro == null && doc.Conta.Plano == null)
                return IntegracaoResult.ContaDoAlunoNaoExiste();

            // By this point, a null Utilizador implies a non-null Terceiro, because both being
            // null already returned at the first check; so this dereference only runs on a
            // document that has a Terceiro.
            if (doc.Utilizador == null && doc.Terceiro.Conta == null)
                return IntegracaoResult.TerceiroContaNull();

            // An explicit caixaOrigem wins. Otherwise the account type selects the manual, subsidy
            // or study-visit cash parameter. Anything else, including a document with no Conta,
            // uses the default cash. IntegrarComCaixa uses the same chain, so both methods pick
            // the same plan for the same document.
            Planos.Plano caixa;
            if (caixaOrigem != null)
                caixa = caixaOrigem;
            else if (doc.Conta != null && doc.Conta.Tipo == Utilizadores.Contas.ContaTipos.Externos)
                caixa = MioApplication.SIGE.Params.CaixaManuais;
            else if (doc.Conta != null && doc.Conta.Tipo == Utilizadores.Contas.ContaTipos.Subsidio)
                caixa = MioApplication.SIGE.Params.CaixaSubsidio;
            else if (doc.Conta != null && doc.Conta.Tipo == Utilizadores.Contas.ContaTipos.VisitaEstudo)
                caixa = MioApplication.SIGE.Params.CaixaVisitaEstudo;
            else
                caixa = MioApplication.SIGE.Params.Caixa;

            bool VerificaCaixaAberta = true;
            // The open-cash check runs only in the forms application and outside kiosk mode; in
            // every other case VerificaCaixaAberta stays true.
            if (Sige3AppBase.Instance.IsForms && !(MioApplication.SIGE.POS.Params.ModoInicial == SIGE.POS.Modos.KIOSK)) // para evitar o model binding do web service
            {
                //verificar se os pagamentos são em outro plano
                if (doc.Pagamentos != null && doc.Pagamentos.Count > 0)
                {
                    // Each payment is checked against its own plan, or against the chosen cash
                    // plan when it has none; the first closed one ends the loop.
                    for (int i = 0; i < doc.Pagamentos.Count; i++)
                    {
                        if (doc.Pagamentos[i].Plano != null)
                        {
                            if (!doc.Pagamentos[i].Plano.IsInCaixaAberta())
                            {
                                VerificaCaixaAberta = false;
                                break;
                            }
                        }
                        else
                        {
                            if (caixa == null || !caixa.IsInCaixaAberta())
                            {
                                VerificaCaixaAberta = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // With no payments, only the chosen cash plan has to be open.
                    if (caixa == null || !caixa.IsInCaixaAberta())
                    {
                        VerificaCaixaAberta = false;
                    }
                }
            }

            if (!VerificaCaixaAberta)
            {
                // Only two outcomes are reported here: a missing cash parameter, or a chosen cash
                // plan that is closed and of type CC. Otherwise the method goes on to the line
                // checks.
                if (caixa == null)
                    return IntegracaoResult.ParamCaixaNull();
                else
                    if (!caixa.IsInCaixaAberta())
                    if (caixa.Tipo == Types.Enums2.PlanoTipos.CC)
                        return IntegracaoResult.CaixaFechado();
            }

            // Only Normal, Recibo, Extorno and ReciboRegularizacao lines are accepted; one line of
            // any other type rejects the whole document.
            foreach (DocumentoLinha linha in doc.Linhas)
            {
                switch (linha.Tipo)
                {
                    case DocumentoLinhaTipos.Normal:
                    case DocumentoLinhaTipos.Recibo:
                    case DocumentoLinhaTipos.Extorno:
                    case DocumentoLinhaTipos.ReciboRegularizacao:
                        break;
                    default:
                        return IntegracaoResult.LinhaTipoInconsistente();
                }
            }

            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Adds the document's movements to di. valorRetencao is the withheld amount, and retencao
        /// is used only to find the withholding account. When there is no Terceiro, doc.Conta.Plano
        /// is dereferenced, which CanIntegrarComCaixa checks beforehand.
        /// </summary>
        internal static IntegracaoResult IntegrarComCaixa(Integracao di, Documento doc, RetencaoFonte retencao = null, decimal valorRetencao = 0, Planos.Plano caixaOrigem = null)
        {
            // Every amount is multiplied by signal, so a reversal posts each movement with the
            // opposite sign. For example, a payment of 50 on a reversal posts -50 to its plan,
            // because Math.Abs first drops any sign the payment total carries.
            decimal signal = 1;
            if (doc.IsExtorno()) signal = -1;

            Planos.Plano caixa;
            if (caixaOrigem != null)
                caixa = caixaOrigem;
            else if (doc.Conta != null && doc.Conta.Tipo == Utilizadores.Contas.ContaTipos.Externos)
                caixa = MioApplication.SIGE.Params.CaixaManuais;
            else if (doc.Conta != null && doc.Conta.Tipo == Utilizadores.Contas.ContaTipos.Subsidio)
                caixa = MioApplication.SIGE.Params.CaixaSubsidio;
            else if (doc.Conta != null && doc.Conta.Tipo == Utilizadores.Contas.ContaTipos.VisitaEstudo)
                caixa = MioApplication.SIGE.Params.CaixaVisitaEstudo;
            else
                caixa = MioApplication.SIGE.Params.Caixa;

            // With payments, each payment goes to its own plan or to the chosen cash. The party
            // account then gets one balancing movement for the whole document.
            if (doc.Pagamentos != null && doc.Pagamentos.Count > 0)
            {
                for (int i = 0; i < doc.Pagamentos.Count; i++)
                {
                    if (doc.Pagamentos[i].Plano != null)
                    {
                        // A closed plan is opened on the spot with the current operator and its
                        // present balance. Only a failed opening aborts, and movements already
                        // added to di for earlier payments are not removed here.
                        if (!doc.Pagamentos[i].Plano.IsInCaixaAberta())
                            if (!FechosCaixa.FechoCaixa.ExecutaAbertura(true, doc.Pagamentos[i].Plano, Sige3AppBase.Now, Sige3AppBase.Info.Operator, doc.Pagamentos[i].Plano.Saldo).Ok)
                                return IntegracaoResult.CaixaFechado();
                        di.AddCC(doc.Pagamentos[i].Plano, doc, Math.Abs(doc.Pagamentos[i].Total) * signal);
                    }
                    else
                    {
                        if (caixa == null)
                            return IntegracaoResult.ParamCaixaNull();
                        else
                            if (!caixa.IsInCaixaAberta())
                            if (!FechosCaixa.FechoCaixa.ExecutaAbertura(true, caixa, Sige3AppBase.Now, Sige3AppBase.Info.Operator, caixa.Saldo).Ok)
                                return IntegracaoResult.CaixaFechado();
                        di.AddCC(caixa, doc, Math.Abs(doc.Pagamentos[i].Total) * signal);
                    }

                    // A Ticket payment also registers a DocumentoTicket for its absolute amount;
                    // if that insert fails, posting stops with the ticket message.
                    if (doc.Pagamentos[i].Modo != null && doc.Pagamentos[i].Modo.TipoEnum == Types.Enums.ModoPagamentoTipos.Ticket)
                    {
                        if (!DocumentoTicket.InsertDoc(doc, Math.Abs(doc.Pagamentos[i].Total)))
                        {
                            return IntegracaoResult.ErrorMessage(Strings.MioResources.DocumentoTicket);
                        }
                    }
                }

                // The customer account is credited with the total with VAT plus the withholding,
                // whose negative line already lowers the total. For example, a total of 90 after a
                // withholding of 10 posts -100 against 90 paid in and 10 withheld.
                if (doc.Terceiro != null)
                    di.AddCC(doc.Terceiro.Conta, doc, (-doc.Totais.TotalComIva - valorRetencao) * signal);
                else
                    di.AddCC(doc.Conta.Plano, doc, (-doc.Totais.TotalComIva - valorRetencao) * signal);
            }
            else
            {
                // With no payments, the chosen cash must exist. It is opened first if closed, and
                // then takes the whole total less the withholding.
                if (caixa == null)
                    return IntegracaoResult.ParamCaixaNull();
                else
                    if (!caixa.IsInCaixaAberta())
                    if (!FechosCaixa.FechoCaixa.ExecutaAbertura(true, caixa, Sige3AppBase.Now, Sige3AppBase.Info.Operator, caixa.Saldo).Ok)
                        return IntegracaoResult.CaixaFechado();

                // Example: a total of 100 with 10 withheld posts 90 to cash, -100 to the party,
                // and 10 to the withholding account when a line carries a withholding, so the
                // movements sum to zero.
                di.AddCC(caixa, doc, (doc.Totais.TotalComIva - valorRetencao) * signal);

                // vendas
                if (doc.Terceiro != null)
                    di.AddCC(doc.Terceiro.Conta, doc, -doc.Totais.TotalComIva * signal);
                else
                    di.AddCC(doc.Conta.Plano, doc, -doc.Totais.TotalComIva * signal);
            }

            // Retenção na fonte
            var retencoesitens = doc.Linhas.FindAll(p => p.RetencaoFonte != null);
            // The withholding account is posted only when a withholding is passed and some line
            // carries one. This amount is multiplied by the reversal sign.
            if (retencao != null && retencoesitens != null && retencoesitens.Count > 0)
            {
                // The withholding account is loaded from the database through the refPlano of the
                // RetencaoFonte passed in.
                Planos.Plano retencaoplano = Planos.Plano.GetByID(Sige3AppBase.Database, retencao.refPlano);
                di.AddCC(retencaoplano, doc, valorRetencao * signal);
            }
            // Receipt lines are settled only when the document can be reversed or is a credit
            // note.
            if (doc.CanExtornar(false, false) || doc.TipoDocumentoTipo == Types.Enums2.TiposDocumento.NotaCredito)
            {
                for (int j = 0; j < doc.Linhas.Count; j++)
                {
                    DocumentoLinha dl = doc.Linhas[j];
                    // Each Recibo line calls ReciboAdd on the document named by RecRefDocumento,
                    // passing the unit price times signal; a referenced document that cannot be
                    // loaded is skipped.
                    if (dl.Tipo == DocumentoLinhaTipos.Recibo)
                    {
                        Documento dRecibo = Documento.GetByID(dl.Database, dl.RecRefDocumento);
                        if (dRecibo != null)
                            dRecibo.ReciboAdd(doc, dl.PrecoUnitario * signal);
                    }
                }
            }

            return IntegracaoResult.Ok();
        }
    }
}
