/*
 * Carries one outcome code for the direct-debit code, chosen from a fixed list of validation,
 * file, database and user errors. Only code in the same assembly can create one, because the
 * constructor is internal. Ok is true only for Results.Ok, so none and every error value read as
 * not Ok.
 */
using QuabeLor;

namespace QuabeLor.DebitosDirectos {
    public class DDResult {
        public enum Results {
            Ok,
            /// <summary>
            /// none is separate from Ok. It is the field's starting value, but the constructor
            /// always overwrites it with the value passed in.
            /// </summary>
            none,
            TipoOperacaoInvalido,
            SituacaoContaInvalida,
            SituacaoRegistoInvalido,
            NibInvalido,
            ImportanciaInvalida,
            RefEmpresaInvalida,
            RefTransferenciaInvalida,
            CodigoMoedaInvalido,
            DataProcessamentoInvalida,
            RefOrdenanteInvalido,
            ImportanciaTotalInvalida,
            TotalRegistosInvalido,
            ErroBaseDados,
            ErroLeituraPathFicheiro,
            ErroEscritaPathFicheiro,
            ErroLeituraPS2,
            ErroLeituraPS2Inicio,
            ErroLeituraPS2Movimentos,
            ErroLeituraPS2Fim,
            ErroEscritaPS2,
            ErroEscritaPS2Inicio,
            ErroEscritaPS2Movimentos,
            ErroEscritaPS2Fim,
            ErroLeituraMovimento,
            ErroEscritaMovimento,
            ADCInvalida,
            UtilizadorInvalido,
            ErroEstadoPedido,
            RetornoNaoProcessado,
            MovimentoInexistente,
            ErroPS2Linha,
            ErroPS2LinhaIncompleta,
            ErroNovoUtilizador,
            ErroImportacaoDocumento,
            UtilizadorInexistente,
            UtilizadorJaExistente,
            UtilizadorSemNib,
            UtilizadorSemAdc,
            ErroCriacaoPedidosADC,
            ErroLeituraPedidosADC,
            ErroCriacaoRetornosADC,
            ErroLeituraRetornosADC
        }
        private Results _result = Results.none;
        internal DDResult(Results result) {
            _result = result;
        }
        public Results Result { get { return _result; } }
        public bool Ok { get { return _result == Results.Ok; } }
    }
}
