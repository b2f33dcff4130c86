namespace QuabeLor.Business.Multibanco
{
    /// <summary>
    /// Classe para facilitar no référencia os vários tipos de resultados 
    /// do processamento a retornar.
    /// </summary>
    public class MBProcessamentoResults
    {
        #region variaveis
        /// <summary>
        /// This text is only read back when the result is MensagemErro; for every other result the
        /// message comes from resources.
        /// </summary>
        string _mensagem;
        QuabeLor.Business.Multibanco.Enums.MBResults _res;
        #endregion

        #region Construtor
        /// <summary>
        /// Construtor por default
        /// </summary>
        /// <param name="result"></param>
        public MBProcessamentoResults(QuabeLor.Business.Multibanco.Enums.MBResults result)
        {
            // The constructor leaves the message empty; Erro is the only place here that sets it.
            this._res = result;
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Função para construir um référencia de resultado de processamento
        /// com erro.
        /// </summary>
        /// <param name="mensagem"> mensagem de resultado</param>
        /// <returns></returns>
        public static MBProcessamentoResults Erro(string mensagem)
        {
            // Free-text errors always use the MensagemErro result, so IsOK is false for them.
            MBProcessamentoResults ret = new MBProcessamentoResults(QuabeLor.Business.Multibanco.Enums.MBResults.MensagemErro);
            ret._mensagem = mensagem;
            return ret;
        }
        #endregion

        #region Propriedades

        /// <summary>
        /// Propriedade para saber se o processamento do ficheiro foi OK.
        /// </summary>
        public bool IsOK { get { return _res == Enums.MBResults.OK; } }
        /// <summary>
        /// Propriedade necessaria para saber o resultado de todo o referencia de processamento
        /// </summary>
        public QuabeLor.Business.Multibanco.Enums.MBResults Result { get { return this._res; } }
        /// <summary>
        /// Propriedade que retorna o referencia de mensagens dependendendo do enum de processamento
        /// </summary>
        public string MensagemErro { get { return GetMensagemErro(); } }
        #endregion

        #region Métodos

        /// <summary>
        /// Método que retorna o referencia de mensagens dependendendo do enum de processamento
        /// </summary>
        /// <returns></returns>
        private string GetMensagemErro()
        {
            // Each known result maps to a localized resource string; a new enum value falls to the
            // default branch and shows the generic unknown-error text plus its name.
            switch (this.Result)
            {
                case QuabeLor.Business.Multibanco.Enums.MBResults.OK:
                    return QuabeLor.Strings.MioResources.ProcessamentoConcluidoComSucesso;
                case QuabeLor.Business.Multibanco.Enums.MBResults.Erro:
                    return QuabeLor.Strings.MioResources.OcorreuUmErroProcessarFicheiroErros;
                case QuabeLor.Business.Multibanco.Enums.MBResults.ErroClientes:
                    return QuabeLor.Strings.MioResources.OcorreuUmErroProcessarFicheiroClientes;
                case QuabeLor.Business.Multibanco.Enums.MBResults.ErroMovimentos:
                    return QuabeLor.Strings.MioResources.OcorreuUmErroProcessarFicheiroMovimentos;
                case QuabeLor.Business.Multibanco.Enums.MBResults.ErroRejeicao:
                    return QuabeLor.Strings.MioResources.OcorreuUmErroProcessarFicheiroRejeicoes;
                case QuabeLor.Business.Multibanco.Enums.MBResults.CaminhoTransferenciasEnvioNull:
                    return QuabeLor.Strings.MioResources.CaminhoTansferenciaParaEnvioNaoExiste;
                case QuabeLor.Business.Multibanco.Enums.MBResults.CaminhoTransferenciasRecepcaoNull:
                    return QuabeLor.Strings.MioResources.CaminhoTransferenciaParaRecepcaoNaoExiste;
                case QuabeLor.Business.Multibanco.Enums.MBResults.CaminhoTransferenciasRecepcaoErradaNull:
                    return QuabeLor.Strings.MioResources.CaminhoTransferenciaParaRecepcaoErradaNaoExiste;
                case QuabeLor.Business.Multibanco.Enums.MBResults.ErroFicheiroClientes:
                    return QuabeLor.Strings.MioResources.OcorreuUmErroGerarFicheiroClientesMax9Dia;
                case QuabeLor.Business.Multibanco.Enums.MBResults.FicheiroMovimentoComErros:
                // These three results have no resource text, so the raw enum name is shown to the
                // user.
                case QuabeLor.Business.Multibanco.Enums.MBResults.FicheiroErrosComErros:
                case QuabeLor.Business.Multibanco.Enums.MBResults.FicheiroRejeicaoComErros:
                    return this.Result.ToString();
                case QuabeLor.Business.Multibanco.Enums.MBResults.MensagemErro:
                    // This returns whatever was given to Erro, which may be null.
                    return this._mensagem;
                default:
                    return QuabeLor.Strings.MioResources.ErroDesconhecido + ": " + this.Result.ToString();
            }
        }
        #endregion
    }
}
