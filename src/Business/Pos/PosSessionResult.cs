using QuabeLor.Business.Documentos;
using System;

namespace QuabeLor.Business.Pos
{
    /// <summary>
    /// Outcome of closing a POS session: the document(s) written when Ok (a sale and, for a
    /// refund or a voucher, a second document), else why the session could not be closed.
    /// </summary>
    public class PosSessionResult : ResultBase<PosSessionResult.Results>
    {
        public enum Results
        {
            Ok,
            Doc_Error,
            Error,
            AnaliseSaldoResultError,
            ErroNaCriacaoDocumentoEntrada,
            ContaNull,
            POSMode_desconhecido,
            SemStockProduto,
            SenhaNull,
            SerieNull,
            TerceiroNull
        }

        private ItblDocumentoBase _doc;
        private ItblDocumentoBase _doc2;
        private long _id;

        private PosSessionResult(Results result) : base(result) { }
        private PosSessionResult(Results result, string detalhe) : base(result, detalhe) { }

        /// <summary>
        /// The (first) document written by the session; null when none was needed.
        /// </summary>
        public ItblDocumentoBase Doc
        {
            get { return _doc; }
        }

        /// <summary>
        /// The second document (the voucher or the refund's counter-document), if any.
        /// </summary>
        public ItblDocumentoBase Doc2
        {
            get { return _doc2; }
        }

        /// <summary>
        /// The text given with a successful close (e.g. the order number); empty otherwise.
        /// </summary>
        public string Mensagem
        {
            get { return IsOk() ? (_detalhe ?? "") : ""; }
        }

        /// <summary>
        /// The ID given with a successful close (e.g. the take-away order created); 0 otherwise.
        /// </summary>
        public long ID
        {
            get { return _id; }
        }

        public string GetErrorMessage()
        {
            return GetErrorMsg();
        }

        public static PosSessionResult Ok() { return new PosSessionResult(Results.Ok); }
        public static PosSessionResult Ok(ItblDocumentoBase doc) { PosSessionResult r = new PosSessionResult(Results.Ok); r._doc = doc; return r; }
        public static PosSessionResult Ok(ItblDocumentoBase doc, ItblDocumentoBase doc2) { PosSessionResult r = Ok(doc); r._doc2 = doc2; return r; }
        public static PosSessionResult Ok(ItblDocumentoBase doc, string mensagem) { PosSessionResult r = new PosSessionResult(Results.Ok, mensagem); r._doc = doc; return r; }
        /// <summary>
        /// Ok with the document, a message and the ID of the record the session created with it
        /// (e.g. the take-away order).
        /// </summary>
        public static PosSessionResult Ok(ItblDocumentoBase doc, string mensagem, long id) { PosSessionResult r = Ok(doc, mensagem); r._id = id; return r; }
        public static PosSessionResult Doc_Error(string mensagem) { return new PosSessionResult(Results.Doc_Error, mensagem); }
        public static PosSessionResult Error(Exception ex) { return new PosSessionResult(Results.Error, ex == null ? null : ex.Message); }
        public static PosSessionResult AnaliseSaldoResultError(AnaliseSaldoResult r) { return new PosSessionResult(Results.AnaliseSaldoResultError, r == null ? null : r.ErrorMsg); }
        public static PosSessionResult ErroNaCriacaoDocumentoEntrada(PosCanBuyResult r) { return new PosSessionResult(Results.ErroNaCriacaoDocumentoEntrada, r == null ? null : r.ErrorMsg); }
        public static PosSessionResult ContaNull() { return new PosSessionResult(Results.ContaNull); }
        public static PosSessionResult POSMode_desconhecido() { return new PosSessionResult(Results.POSMode_desconhecido); }
        public static PosSessionResult SemStockProduto() { return new PosSessionResult(Results.SemStockProduto); }
        public static PosSessionResult SenhaNull() { return new PosSessionResult(Results.SenhaNull); }
        public static PosSessionResult SerieNull() { return new PosSessionResult(Results.SerieNull); }
        public static PosSessionResult TerceiroNull() { return new PosSessionResult(Results.TerceiroNull); }
    }
}
