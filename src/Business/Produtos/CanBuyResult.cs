namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// Outcome of a purchase attempt; only Results.Ok means the purchase may go ahead.
    /// </summary>
    public class CanBuyResult
    {
        public enum Results
        {           
            Ok,             
            JaComprou,      //Já comprou um Ap nesta edição
            Esgotado,       //Ap esgotado para nível
            Indisponivel,   //Ap indisponível para o estabelecimento
            Bloqueado,      //Licenciamento Bloqueado
            UtilizadorNull, //Utilizador para a compra é null
            Erro            //Ocorreu um erro
        }
        
        public CanBuyResult(Results result)
        {
            this._result = result;
        }
        
        Results _result;
        public Results Result
        {
            get
            {
                return _result;
            }
        }
        
        public bool Ok
        {
            get
            {
                return (_result == Results.Ok);
            }
        }

        /// <summary>
        /// Same test as Ok, kept as a second name for the caller's wording.
        /// </summary>
        public bool CanBuy
        {
            get
            {
                return (_result == Results.Ok);
            }
        }        
    }
}
