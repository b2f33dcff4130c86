/*
 * Database-backed list of card requests that can be loaded by state and searched by id or by the
 * user named in their lines. Each Select method clears the list before loading, so results replace
 * earlier contents rather than adding to them. IndexOfUtilizadorID loads a user's request lines
 * and looks for a matching request first among those in state Pedido, then among those in state
 * Por_Pedir.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Business;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Cartoes.Pedidos
{
	public class CartaoPedidoList: tblCartaoPedidoList<CartaoPedido>
	{
		public CartaoPedidoList( Sige3Database db ): base( db )
		{
		}


		public List<object> AsGeneric
		{
			get
			{
				return this.GetAsGeneric();
			}
		}
		private List<object> GetAsGeneric()
		{
			List<object> items = new List<object>();
			for( int i = 0; i < this.Count; i++ )
				items.Add( this[i] );

			return items;
		}
        
		protected override CartaoPedido CreateItem( Sige3Database database )
		{
			return new CartaoPedido( database );
		}

		#region Custom methods
		/// <summary>
		/// MemberwiseClone copies fields only, so reference-type fields are shared with the
		/// original.
		/// </summary>
		public new CartaoPedidoList Clone()
		{
			return (CartaoPedidoList)this.MemberwiseClone();
		}

		public bool Contains( CartaoPedido item )
		{
			return ( this.IndexOf( item ) != -1 );
		}

        public void SelectByEstado(CartaoPedido.CartaoPedidoEstados estado)
        {
            this.Clear();
            this.SelectRowByEstado((int)estado);
        }

        public void SelectPedidosAndProcessados()
        {
            this.Clear();
            this.SelectRowByPedidosAndProcessados();
        }

		/// <summary>
		/// Linear search for the first match; the index == -1 condition ends the loop once one is
		/// found, and -1 means absent.
		/// </summary>
		public int IndexOfID( long ID )
		{
			int index = -1;
			for ( int i = 0; i < this.Count && index == -1; i++ )
				if( this[i].CartaoPedidoID == ID )
					index = i;

			return index;
		}

		public int IndexOf( CartaoPedido item )
		{
			if(item == null) 
				return -1;

			return this.IndexOfID(item.CartaoPedidoID);
		}

        /// <summary>
        /// Uses its own freshly loaded lists and never reads this instance's items. The returned
        /// index is a position in whichever state's list matched, so the same number can refer to
        /// different requests depending on which pass found it.
        /// </summary>
        internal int IndexOfUtilizadorID(QuabeLor.Business.Utilizadores.Utilizador ut)
        {
            CartaoPedidoList lst = new CartaoPedidoList(Sige3AppBase.Database);
            CartaoPedidoLinhaList lstL = new CartaoPedidoLinhaList(Sige3AppBase.Database);
            lstL.SelectByUtilizador(ut);

            lst.SelectByEstado(CartaoPedido.CartaoPedidoEstados.Pedido);

            for (int i = 0; i < lst.Count; i++)
            {
                // Matches a request when any of the user's lines has refCartaoPedido equal to its
                // id.
                if(lstL.IndexOf(lst[i]) != -1)
                {
                    return i;
                }
            }

            lst.SelectByEstado(CartaoPedido.CartaoPedidoEstados.Por_Pedir);
            for (int i = 0; i < lst.Count; i++)
            {
                if (lstL.IndexOf(lst[i]) != -1)
                {
                    return i;
                }
            }

            return -1;
        }



		public static CartaoPedidoList GetPedidosEProcessados()
		{
            CartaoPedidoList ret = new CartaoPedidoList(Sige3AppBase.Database);
			ret.SelectPedidosAndProcessados();
			return ret;
		}

		
		#endregion
		
    }
}
