using QuabeLor.Business.ArtigosApoio;
using System.Data.SqlClient;
using QuabeLor.Business;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Business.NotasFaltas;

namespace QuabeLor.Sige3.ArtigosApoio
{
    /// <summary>
    /// Support-item balance checks for one user. The assignment list is loaded once on first use
    /// and then cached.
    /// </summary>
    public class Utilizador_ArtigosApoio : IUtilizador_ArtigosApoioBase
    {
        internal Utilizador_ArtigosApoio(QuabeLor.Business.Utilizadores.Utilizador parent)
		: base(parent)
		{
		}

        
        Utilizador ut
        {
            get { return (Utilizador)this.parent; }
        }

        ArtigoApoioList _list;
        public ArtigoApoioList list
        {
            get {
                // The cache is never refreshed, so assignments added after the first read are not
                // seen by this instance.
                if (_list == null) _list = ArtigoApoioList.SelectByUtilizador(this.ut.Database,this.ut);
                return _list;
           
            }
         
        }

        /// <summary>
        /// The first assignment that matches by family or by exact product wins. With no match the
        /// balance is 0.
        /// </summary>
        public override double GetSaldo(ItblProduto produto)
        {
            Produto item = (Produto)produto;

            //Verificar se o utilizador tem na lista um artigo com refFamilia igual a refFamilia do produto ou com refProduto igual ao id do produto que
            //está a pesquisar. Caso contrário não tem artigo de apoio associado pelo que a funçao retorna 0 (saldo = 0)
            int iTun = list.FindIndex(p => p.refFamilia == produto.refFamilia || p.refProduto == produto.ID);

            if (iTun == -1) return 0;

            ArtigoApoio tun = list[iTun];


            double saldo = tun.GetSaldo(Sige3AppBase.Now); 

            return saldo;
        }

        /// <summary>
        /// With no assignment the sale is blocked. Otherwise it is allowed when quant is at most
        /// the balance: a balance of 3 allows 3 and refuses 4.
        /// </summary>
        public override ArtigosApoioVendaResult CanBuy(ItblProduto produto, double quant)
        {
            Produto item = (Produto)produto;

            /*caso nao exista associação entre utilizador e artigo de apoio: refFamilia ou refProduto*/
            int iTun = list.FindIndex(p => p.refFamilia == produto.refFamilia || p.refProduto == produto.ID);
            if (iTun == -1) return ArtigosApoioVendaResult.Bloqueado();


            /*se existir associação, é apresentado o artigo de apoio em tun*/
            ArtigoApoio tun = list[iTun];

            
            /*Calculo do saldo de artigos consumidos pelo utilizador.*/
            double saldo = tun.GetSaldo(Sige3AppBase.Now);


            //verifica a quantidade de artigos de apoio ainda disponiveis e a quantidade que o utilizador pretende comprar.
            //Se a quantidade a adicionar for menor ou igual ao saldo a venda é possivel. Caso contrário, a quantidade esgotou.
            if (saldo < quant) return ArtigosApoioVendaResult.Esgotado();

            return ArtigosApoioVendaResult.Ok();
        }

        /// <summary>
        /// Each call queries the database again instead of using the cached list.
        /// </summary>
        public override ItblUtilizadorArtigosApoioList GetUtilizadorArtigosApoioListByUtilizador()
        {
            return ArtigoApoioList.SelectByUtilizador(Sige3AppBase.Database, this.ut);
        }
    }
}
