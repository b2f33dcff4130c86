/*
 * Wraps one tblRequisicaoUtilizador row, which links a Utilizador, a Requisicao and a Produto
 * through the refUtilizador, refRequisicao and refProduto keys. It adds state handling and display
 * text on top of that row. Each related object is read through a Lazy holder keyed by the matching
 * ref value, and each setter writes the holder's ID back into that key. DarComoPronta and
 * DarComoEntregue change Estado and stamp dates before saving with Update. Most text properties
 * return an empty string when the related record is missing.
 */
using System;
using System.Data;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Requisicoes
{	
	/// <summary>
	/// Represents a tblRequisicaoUtilizador record.
	/// </summary>
    public class RequisicaoUtilizador: tblRequisicaoUtilizador
    {
        /// <summary>
        /// The only member is none, so ErrorMsg always yields an empty string and NoError is true
        /// whenever Error has been reset.
        /// </summary>
        public enum Errors
        {
        	none,
            
        }
        private Errors Error;
        /// <summary>
        /// Each holder starts from an empty object bound to the shared Sige3AppBase.Database, not
        /// to the db passed to the constructor.
        /// </summary>
        private QuabeLor.Data.Lazy<Utilizador> _Utilizador = new QuabeLor.Data.Lazy<Utilizador> (new Utilizador(Sige3AppBase.Database));
        private QuabeLor.Data.Lazy<Requisicao> _Requisicao = new QuabeLor.Data.Lazy<Requisicao> (new Requisicao(Sige3AppBase.Database));
        private QuabeLor.Data.Lazy<Produto> _Produto = new QuabeLor.Data.Lazy<Produto> (new Produto (Sige3AppBase.Database));

        public RequisicaoUtilizador(Sige3Database db) : base(db) {
            // New records start with raw state 1, the same value GetAllPendentes in
            // RequisicaoUtilizadorList filters on.
            refRequisicaoUtilizadorEstado = 1;  
        }
        
        /// <summary>
        /// Builds the record on the shared database and loads it with Select. The result of Select
        /// is not checked, so the caller gets the object either way.
        /// </summary>
        public static RequisicaoUtilizador GetByID(long id)
        {
			RequisicaoUtilizador u = new RequisicaoUtilizador(Sige3AppBase.Database);
        	u.Select(id);
        	return u;
        }
        
        public override string ErrorMsg() {
            return ErrorMsg(Error);
        }
        
        public string ErrorMsg(Errors error)
        {
        	Errors e = error;
        	switch(e) {
            	
	            default:
	                return "";         	
        	}
        }
        
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }
        
        /// <summary>
        /// Clears Error before answering, so with only Errors.none both checks always allow the
        /// update or delete.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }
        
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        
        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new RequisicaoUtilizadorList(Database);
        }
        
        public override string DisplayName { get { return "DisplayName"; } }

        public Utilizador Utilizador 
        { 
            get 
            { 
                return _Utilizador.GetValue (this.refUtilizador);
            } 
            set 
            {
                _Utilizador.SetValue (value);
                // Copies the holder's ID into the key, so later GetValue calls and the saved row
                // refer to the same user.
                refUtilizador = _Utilizador.ID;
            }
        }
        
        public Requisicao Requisicao
        {
            get
            {
                // On each read, passes this record's Utilizador to the Requisicao through SetUser
                // before returning it. Values read through this getter, such as PrecoLista and
                // Nome, therefore see that user. SetUser is skipped when no Requisicao is found,
                // and the getter then returns null.
                if (_Requisicao.GetValue(this.refRequisicao) != null)
                    _Requisicao.GetValue(this.refRequisicao).SetUser(Utilizador);
               	return _Requisicao.GetValue(this.refRequisicao);
            }
            set
            {
                _Requisicao.SetValue (value);
                refRequisicao = _Requisicao.ID;
            }
        }

        public string PrecoLista
        {
            get
            {
                if (Requisicao == null)
                    return "";
                return Requisicao.PrecoLista;
            }
        }
        
        public Produto Produto 
        { 
            get 
            { 
                return _Produto.GetValue (this.refProduto);
            } 
            set 
            {
                _Produto.SetValue (value);
                refProduto = _Produto.ID;
            }
        }
        /// <summary>
        /// Se estado for pronto é registada a data de entrega
        /// </summary>
        public bool DarComoPronta() {
            // Sets the ready state and the completion date, then returns whatever Update returns.
            Estado = RequisicaoUtilizadorEstado.Pronto;
            DataConclusao = Sige3AppBase.Now;
            return Update();
        }

        /// <summary>
        /// Se estado for entregue é registada a data de Levantamento
        /// </summary>
        public bool DarComoEntregue() {
            // A request delivered straight from Pedido, without passing through Pronto, gets its
            // completion date here too, so DataConclusao is filled on both paths.
            if (Estado == RequisicaoUtilizadorEstado.Pedido)
                DataConclusao = Sige3AppBase.Now;
            Estado = RequisicaoUtilizadorEstado.Entregue;
            DataLevantamento = Sige3AppBase.Now;
            return Update();
        }
        
    public RequisicaoUtilizadorEstado Estado
    {
        get  { return (RequisicaoUtilizadorEstado)this.refRequisicaoUtilizadorEstado; } 
        // Casts between the stored raw key and the enum. The setter is internal, so code outside
        // the assembly moves the state through DarComoPronta and DarComoEntregue.
        internal set {  this.refRequisicaoUtilizadorEstado = (long)value; }
    }
        
        public string Nome
        {
            get {
                if (Requisicao == null)
                    return "";
                else
                    return Requisicao.Nome;
            }
        }

        public string ProcessoUtilizador
        {
            get {
                if (Utilizador != null)
                    return Utilizador.Processo.ToString();
                return "";
            }
        }

        public string NomeUtilizador
        {
            get {
                if (Utilizador != null)
                    return Utilizador.Nome;
                return "";
            }
        }

        public DateTime DataPrevistaEntrega
        {
            get
            {
                // With no Requisicao, the request date itself is the estimate. Otherwise
                // DiasDePreparacao is added, so 3 preparation days put the estimate three days
                // after DataPedido.
                if (Requisicao == null)
                    return DataPedido;
                else
                    return DataPedido.AddDays(Requisicao.DiasDePreparacao);
            }
        }

        public string DataPrevistaEntregaAsStr
        {
            get
            {
                // Repeats the DataPrevistaEntrega calculation, but yields an empty string instead
                // of DataPedido when no Requisicao is linked.
                if (Requisicao == null)
                    return "";
                else
                    return MioConv.DateToStr(DataPedido.AddDays(Requisicao.DiasDePreparacao), "");
            }
        }

        public string DataPedidoAsStr
        {
            get
            {
                // Returns an empty string when no Requisicao is linked, even though DataPedido
                // itself is stored on this record.
                if (Requisicao == null)
                    return "";
                else
                    return MioConv.DateToStr(DataPedido, "");
            }
        }

        public bool Pronta
        {
            get
            {
                // A delivered request also counts as ready, so Pronta stays true after
                // DarComoEntregue.
                return this.Estado == RequisicaoUtilizadorEstado.Pronto || this.Estado == RequisicaoUtilizadorEstado.Entregue;
            }
        }

        public bool Entregue
        {
            get
            {
                return this.Estado == RequisicaoUtilizadorEstado.Entregue;
            }
        }

        public string NumAsStr { get; set; }

        /// <summary>
        /// Gives the same value as NomeUtilizador.
        /// </summary>
        public string UtilizadorNome
        {
            get
            {
                if (Utilizador != null)
                    return Utilizador.Nome;
                return "";
            }
        }

        public string RequisicaoNome
        {
            get
            {
                if (Requisicao != null)
                    return Requisicao.Nome;
                return "";
            }
        }

        #region SafeSql

        #endregion
    }
}
