/*
 * Reports how an attempt to return an account's balance ended. The constructors are private, so
 * results come only from the static factories, each setting one Results code. Only Ok stores a
 * Documento, which stays null for every other outcome. ErrorMEnsagem and Error also keep a text
 * detail through the base constructor.
 */
using System;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.Utilizadores.Contas
{
    /// <summary>
    /// Outcome of returning (refunding) an account's balance; Ok carries the document made.
    /// </summary>
    public class RetornarSaldoResult : ResultBase<RetornarSaldoResult.Results>
    {
        public enum Results
        {
            Ok,
            ContaNull,
            SaldoZero,
            SaldoInsuficiente,
            SerieNull,
            InvalidTipo,
            JaExistePlanoNoFecho,
            ErrorMessage,
            Error
        }

        private RetornarSaldoResult(Results result) : base(result) { }

        private RetornarSaldoResult(Results result, string detalhe) : base(result, detalhe) { }

        public Documento Documento { get; private set; }

        /// <summary>
        /// The object initializer sets Documento after construction, which the private setter
        /// allows only inside this class.
        /// </summary>
        public static RetornarSaldoResult Ok(Documento doc) { return new RetornarSaldoResult(Results.Ok) { Documento = doc }; }
        public static RetornarSaldoResult ContaNull() { return new RetornarSaldoResult(Results.ContaNull); }
        public static RetornarSaldoResult SaldoZero() { return new RetornarSaldoResult(Results.SaldoZero); }
        public static RetornarSaldoResult SaldoInsuficiente() { return new RetornarSaldoResult(Results.SaldoInsuficiente); }
        public static RetornarSaldoResult SerieNull() { return new RetornarSaldoResult(Results.SerieNull); }
        public static RetornarSaldoResult InvalidTipo() { return new RetornarSaldoResult(Results.InvalidTipo); }
        public static RetornarSaldoResult ErrorMEnsagem(string mensagem) { return new RetornarSaldoResult(Results.ErrorMessage, mensagem); }
        /// <summary>
        /// Only the exception's Message is kept, and a null e throws NullReferenceException here.
        /// </summary>
        public static RetornarSaldoResult Error(Exception e) { return new RetornarSaldoResult(Results.Error, e.Message); }
    }
}
