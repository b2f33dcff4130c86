/*
 * Database record tied to a card request through refCartaoPedido, with the request loaded on first
 * access and cached. Its only error state is none, so CanUpdate and CanDelete always allow the
 * change.
 */
using System.Data;
using System.Linq;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Business;

namespace QuabeLor.Business.Cartoes.Pedidos
{
	/// <summary>
	/// <seealso cref="QuabeLor:class CartaoPedidoProcessamento"/>
	/// </summary>
	public class CartaoPedidoProcessamento : tblCartaoPedidoProcessamento
	{
		#region contructor

		public CartaoPedidoProcessamento(Sige3Database db): base( db )
		{
			this.deleted = 0;
			this.UPD = MioTime.Now;
			this.USR = 0;
			this.PC = 0;
		}
		#endregion
		#region Properties

		private CartaoPedido _pedido;

		public CartaoPedido Pedido
		{
			get
			{
				return this.GetPedido();
			}
			set
			{
				this.SetPedido(value);
			}
		}

		/// <summary>
		/// A null request is ignored; otherwise the cache and refCartaoPedido are set together.
		/// </summary>
		private void SetPedido(CartaoPedido value)
		{
			if(value == null) 
				return;

			this._pedido = value;
			this.refCartaoPedido = this._pedido.CartaoPedidoID;
		}

		/// <summary>
		/// Loads the request once; the cache is not refreshed if refCartaoPedido changes later.
		/// </summary>
		private CartaoPedido GetPedido()
		{
			if(this._pedido == null)
			{
				this._pedido = new CartaoPedido( this.Database );
				this._pedido.Select(this.refCartaoPedido);
			}
			return this._pedido;
		}
		#endregion
		#region custom methods

		/// <summary>
		/// The copy shares the cached request object with the original.
		/// </summary>
		public new CartaoPedidoProcessamento Clone()
		{
			return (CartaoPedidoProcessamento)base.MemberwiseClone();
		}
		#endregion
		#region Errors

		public Errors Error;
        public enum Errors
        {
            none = 0
        }
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default: return "";
            }
        }

		#endregion
		#region Tabelas
		public override bool CanUpdate()
		{
			Error = Errors.none;

			return Error == Errors.none;

		}

		public override bool CanDelete()
		{
			return true;
		}

		public override QuabeLor.Data.IDBEntityListBase GetListInstance()
		{
			return new CartaoPedidoProcessamentoList(this.Database);
		}

		public override string DisplayName
		{
			get { return ""; }
		}
		#endregion

	}
}
