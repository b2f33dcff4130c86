/*
 * Decides whether an account can pay for a meal purchase split into a normal total and a
 * subsidised total, and returns one of five outcomes. The switch on the account type picks the
 * rule. Terceiros and TaxaVerde compare the negated Saldo with the normal total, Descontos is
 * always accepted, and Utilizador uses the business-layer balance plus a daily limit. The three
 * subsidised or out-of-hours types also load the owner's Utilizador account and can accept the
 * purchase only if funds are moved between the two accounts.
 */
using QuabeLor.Business.Utilizadores.Contas;

namespace QuabeLor.Sige3.Refeicoes {
    public class AnalisaSaldo {
        public enum AnaliseSaldoResult {
            Ok,
            Insuficiente,
            LimiteDiarioExcedido,
            SoComTransferencia,
            TipoContaInvalido,
        }

        /// <summary>
        /// TotalSubcidiada is read only by the three subsidised or out-of-hours types, and a null
        /// conta throws when Tipo is read.
        /// </summary>
        public static AnaliseSaldoResult AnaliseSaldo(UtilizadorConta conta, decimal TotalNormal, decimal TotalSubcidiada) {
            UtilizadorConta contaN;
            switch (conta.Tipo) {
                case ContaTipos.Terceiros:
                    // Available funds here are the negated Saldo: Saldo -20 with a total of 15
                    // gives 20 < 15, which is false, so the result is Ok.
                    if (-conta.Saldo < TotalNormal)
                        return AnaliseSaldoResult.Insuficiente;
                    else
                        return AnaliseSaldoResult.Ok;
                case ContaTipos.Descontos:
                    return AnaliseSaldoResult.Ok;
                case ContaTipos.Utilizador:
                    // Balance is checked before the daily limit, so Insuficiente wins when both
                    // fail. A LimiteDiario of 0 or less disables the limit; with a limit of 10, 6
                    // already consumed and a total of 5, 11 > 10 gives LimiteDiarioExcedido.
                    if (conta.GetBusiness().GetSaldoComCreditoInv() < TotalNormal)
                        return AnaliseSaldoResult.Insuficiente;
                    else if (conta.Utilizador.LimiteDiario > 0 && conta.GetConsumoDoDia() + TotalNormal > conta.Utilizador.LimiteDiario)
                        return AnaliseSaldoResult.LimiteDiarioExcedido;
                    else
                        return AnaliseSaldoResult.Ok;
                case ContaTipos.UtilizadorNormalSubcidiada:
                    contaN = conta.Utilizador.GetConta(ContaTipos.Utilizador);

                    // The TotalNormal > 0 guard skips the Utilizador balance lookup when the whole
                    // purchase is subsidised.
                    if (TotalNormal > 0 && contaN.GetBusiness().GetSaldoComCreditoInv() < TotalNormal)
                        return AnaliseSaldoResult.Insuficiente;

                    if (-conta.Saldo >= TotalSubcidiada) 
                        return AnaliseSaldoResult.Ok;

                    // Pools both accounts: the subsidised funds plus the Utilizador funds above
                    // its credit limit must cover both totals together.
                    if (-(conta.Saldo + (contaN.Saldo - contaN.Utilizador.LimiteCredito)) < TotalNormal + TotalSubcidiada)
                        return AnaliseSaldoResult.Insuficiente;

                    return AnaliseSaldoResult.SoComTransferencia;
                case ContaTipos.UtilizadorForaHorario:
                    contaN = conta.Utilizador.GetConta(ContaTipos.Utilizador);

                    if (-(contaN.Saldo - contaN.Utilizador.LimiteCredito) < TotalNormal)
                        return AnaliseSaldoResult.Insuficiente;

                    if (-conta.Saldo >= TotalSubcidiada)
                        return AnaliseSaldoResult.Ok;

                    // Example: conta.Saldo -3, contaN.Saldo -10, LimiteCredito 5, TotalNormal 4,
                    // TotalSubcidiada 6. The check above passes (15 ≥ 4), 3 ≥ 6 fails, and 18 < 10
                    // is false, so the result is SoComTransferencia.
                    if (-(conta.Saldo + (contaN.Saldo - contaN.Utilizador.LimiteCredito)) < TotalNormal + TotalSubcidiada)
                        return AnaliseSaldoResult.Insuficiente;

                    return AnaliseSaldoResult.SoComTransferencia;
                case ContaTipos.UtilizadorCantinaSubcidiada:
                    contaN = conta.Utilizador.GetConta(ContaTipos.Utilizador);

                    if (-(contaN.Saldo - contaN.Utilizador.LimiteCredito) < TotalNormal)
                        return AnaliseSaldoResult.Insuficiente;

                    if (-conta.Saldo >= TotalSubcidiada) 
                        return AnaliseSaldoResult.Ok;

                    if (-(conta.Saldo + (contaN.Saldo - contaN.Utilizador.LimiteCredito)) < TotalNormal + TotalSubcidiada)
                        return AnaliseSaldoResult.Insuficiente;
                    
                    return AnaliseSaldoResult.SoComTransferencia;
                case ContaTipos.TaxaVerde:
                    if (-conta.Saldo < TotalNormal)
                        return AnaliseSaldoResult.Insuficiente;
                    else
                        return AnaliseSaldoResult.Ok;                
                // Any other ContaTipos value is reported rather than thrown.
                default:
                    return AnaliseSaldoResult.TipoContaInvalido;
            }
        }
    }
}
