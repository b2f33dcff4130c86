using System;
using QuabeLor.Business.Pos;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Utilizadores.Contas
{
    /// <summary>
    /// An account's business logic: its user, its balance and whether it pays a sale. Balances
    /// follow the account's sign convention (negative means money available).
    /// </summary>
    public abstract class UtilizadorContaBusinessBase
    {
        protected ItblUtilizadorConta _parent;

        protected UtilizadorContaBusinessBase(ItblUtilizadorConta parent)
        {
            _parent = parent;
        }

        private UtilizadorConta Conta
        {
            get { return (UtilizadorConta)_parent; }
        }

        public virtual ItblUtilizador GetUtilizador()
        {
            return _parent.GetUtilizador();
        }

        /// <summary>
        /// The normal account of the account's user, or null.
        /// </summary>
        public virtual ItblUtilizadorConta GetContaNormal()
        {
            ItblUtilizador ut = GetUtilizador();
            return ut == null ? null : ut.GetContaNormal();
        }

        public virtual decimal GetSaldo()
        {
            return Conta.GetSaldo();
        }

        /// <summary>
        /// The money that can be spent, overdraft included (positive means money).
        /// </summary>
        public virtual decimal GetSaldoComCreditoInv()
        {
            return Conta.GetSaldoComCreditoInv();
        }

        /// <summary>
        /// Whether the account pays total on that date: with testaLimiteDiario the day's
        /// consumption plus total must stay within the user's daily limit (0 = no limit); then
        /// the spendable balance must cover total, unless sales with a negative balance are
        /// allowed.
        /// </summary>
        public virtual AnaliseSaldoResult AnaliseSaldo(decimal total, DateTime data, bool testaLimiteDiario)
        {
            if (testaLimiteDiario)
            {
                var ut = GetUtilizador() as Utilizador;
                if (ut != null && ut.LimiteDiario > 0 && Conta.GetConsumoDoDia(data) + total > ut.LimiteDiario)
                    return AnaliseSaldoResult.LimiteDiarioExcedido();
            }
            if (total <= 0 || Conta.PodeVenderSaldoNegativo()) return AnaliseSaldoResult.Ok();
            decimal saldo = GetSaldoComCreditoInv();
            if (saldo >= total) return AnaliseSaldoResult.Ok();
            return AnaliseSaldoResult.Insuficiente(total - saldo);
        }

        /// <summary>
        /// The same for quant meals at that price (the late fine included when it applies).
        /// </summary>
        public virtual AnaliseSaldoResult AnaliseSaldo(PrecoRefeicao preco, DateTime data, bool testaLimiteDiario, double quant)
        {
            return AnaliseSaldo(preco.MultiplicadoPor(quant).Total1ComIva, data, testaLimiteDiario);
        }
    }
}
