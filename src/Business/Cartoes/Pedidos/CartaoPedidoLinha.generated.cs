/*
 * Business objects for card requests: a CartaoPedido header with a state and lazily loaded lines,
 * CartaoPedidoLinha lines that each name a user, a card number and a validity date, and list
 * classes that load and search them. A line reaches its user, card and request through references
 * that are read from the database on first access and cached in private fields; Clone on any
 * entity shares those caches. IsProcessado and IsPedido decide Processado and Por_Pedir from the
 * state alone and otherwise ask the database provider for a value. InsertNewPedido writes a new
 * Por_Pedir request with one line for each entry of a given list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Types.Enums;
using QuabeLor.Sige3.Business;


namespace QuabeLor.Business.Cartoes.Pedidos
{
	/// <summary>
	/// Generic base for line lists; it mirrors the search and select members of
	/// CartaoPedidoLinhaList.
	/// </summary>
	public abstract class CartaoPedidoLinhaListBase<T> : QuabeLor.Data.Sige3.tblCartaoPedidoLinhaList<T> where T : CartaoPedidoLinha
	{

		public CartaoPedidoLinhaListBase( Sige3Database db ): base( db )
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

		/// <summary>
		/// The copy is shallow: it shares every line object with this list.
		/// </summary>
		public new CartaoPedidoLinhaList Clone()
		{
			// Always builds a concrete CartaoPedidoLinhaList, whatever T is.
			CartaoPedidoLinhaList copy = new CartaoPedidoLinhaList( this.Database );
			for( int i = 0; i < this.Count; i++ )
				copy.Add( this[i] );
			return copy;
		}

		public bool Contains( CartaoPedidoLinha item )
		{
			return ( this.IndexOf( item ) != -1 );
		}

		/// <summary>
		/// Clearing comes first, so a null user leaves the list empty instead of keeping old rows.
		/// </summary>
		public void SelectByUtilizador( Utilizador ut )
		{
			this.Clear();
            if (ut == null)
                return;
            this.SelectRowByUtilizador(ut.UtilizadorID);
		}
        /// <summary>
        /// Passes ut.ID, whereas SelectByUtilizador passes ut.UtilizadorID.
        /// </summary>
        public void SelectPendenteByUtilizador(Utilizador ut)
        {
            this.Clear();
            if (ut == null)
                return;
            this.SelectRowPendenteByUtilizador(ut.ID);
        }

		public void SelectByCartaoPedido( CartaoPedido pedido )
		{
			this.Clear();
            if (pedido == null)
                return;
            this.SelectRowByCartaoPedido(pedido.CartaoPedidoID);
		}
        public void SelectByCartaoPedido(CartaoPedido pedido, CartaoTipoEnum FilterTipo)
        {
            this.Clear();
            if (pedido == null)
                return;
            this.SelectRowByCartaoPedidoTipo(pedido.CartaoPedidoID, (int)FilterTipo);
        }

		public int IndexOfID( long ID )
		{
			int index = -1;
			for( int i = 0; i < this.Count && index == -1; i++ )
				if( ((tblCartaoPedidoLinha)this[i]).CartaoPedidoLinhaID == ID )
					index = i;

			return index;
		}

		public int IndexOf( CartaoPedidoLinha item )
		{
			if(item == null) 
				return -1;

			return this.IndexOfID(item.CartaoPedidoLinhaID);
		}

        /// <summary>
        /// A card number of 0 is never matched and returns -1 straight away.
        /// </summary>
        public int IndexOfCardNumber(long cardNumber)
        {
            if(cardNumber==0)
                return -1;
            
            int index = -1;
            for (int i = 0; i < this.Count && index == -1; i++)
                if (((tblCartaoPedidoLinha)this[i]).CardNumber == cardNumber)
                    index = i;

            return index;
        }

		/// <summary>
		/// Expects a non-null pedido and returns the first line whose refCartaoPedido equals its
		/// id.
		/// </summary>
		public int IndexOf( CartaoPedido item )
		{
			int index = -1;
			for( int i = 0; i < this.Count && index == -1; i++ )
				if( ((tblCartaoPedidoLinha)this[i]).refCartaoPedido == item.CartaoPedidoID )
					index = i;

			return index;
		}

	}

    public class CartaoPedido : tblCartaoPedido
    {
        #region contructor

        /// <summary>
        /// Defaults are set here and are replaced by stored values when a row is selected.
        /// </summary>
        public CartaoPedido(Sige3Database db)
            : base(db)
        {
            this.deleted = 0;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Casts the stored int, so a value outside CartaoPedidoEstados still comes back as an
        /// unnamed enum value.
        /// </summary>
        public new CartaoPedidoEstados Estado
        {
            get
            {
                return (CartaoPedidoEstados)base.Estado;
            }
            set
            {
                base.Estado = (int)value;
            }
        }
        private CartaoPedidoLinhaList _linhas;

        public CartaoPedidoLinhaList Linhas
        {
            get { return GetLinhas(); }
        }

        /// <summary>
        /// Loads the lines once and caches them, so later changes in the database are not seen by
        /// this instance.
        /// </summary>
        private CartaoPedidoLinhaList GetLinhas()
        {
            if(_linhas!=null)
                return _linhas;

            _linhas = new CartaoPedidoLinhaList(this.Database);

            _linhas.SelectByCartaoPedido(this);
            return _linhas;
        }

        #endregion
        #region custom methods

        /// <summary>
        /// The copy shares the cached _linhas list with the original.
        /// </summary>
        public new CartaoPedido Clone()
        {
            return (CartaoPedido)base.MemberwiseClone();
        }
        #endregion
        #region Errors

        public Errors Error;
        public enum Errors
        {
            none = 0,
        }
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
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
        /// <summary>
        /// Errors has only none, so an update is always allowed.
        /// </summary>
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
            return new CartaoPedidoList(this.Database);
        }

        public override string DisplayName
        {
            get { return this.Descricao; }
        }
        #endregion

        public CartaoTipoTecnologia TipoTecnologia
        {
            get { return (CartaoTipoTecnologia)this.refEnumTipoTecnologia; }
            set { this.refEnumTipoTecnologia = (int)value; }
        }

        /// <summary>
        /// Por_Pedir is a request not yet placed, Pedido a placed one, Processado a finished one
        /// and Parcial a partly finished one.
        /// </summary>
        public enum CartaoPedidoEstados
        {
            None = -1,
            Por_Pedir = 0,
            Pedido = 1,
            Processado = 2,
            Parcial = 3
        }

        /// <summary>
        /// Processado returns true and Por_Pedir false without querying; any other state asks the
        /// provider with this ID, and null or DBNull gives false.
        /// </summary>
        public bool IsProcessado()
        {
            if (this.Estado == CartaoPedidoEstados.Processado)
                return true;

            if (this.Estado == CartaoPedidoEstados.Por_Pedir)
                return false;

            object p = Sige3AppBase.Database.PropertiesProvider.CartaoPedidoIsProcessado(this.ID);
            if (p == null || p.GetType() == typeof(System.DBNull))
                return false;

            // The provider value must be a boxed int; for example, a Parcial request whose
            // provider value is 0 returns true, and one with 3 returns false.
            return ((int) p) == 0;
        }

        /// <summary>
        /// Uses the same shortcuts and lookup as IsProcessado, but compares the provider value with
        /// the number of lines, which loads Linhas on first call.
        /// </summary>
        public bool IsPedido()
        {
            if (this.Estado == CartaoPedidoEstados.Processado)
                return true;

            if (this.Estado == CartaoPedidoEstados.Por_Pedir)
                return false;

            object p = Sige3AppBase.Database.PropertiesProvider.CartaoPedidoIsProcessado(this.ID);
            if (p == null || p.GetType() == typeof(System.DBNull))
                return false;

            // For example, a provider value of 4 with 4 lines returns true, and a value of 3 with
            // those lines returns false.
            return ((int)p) == this.Linhas.Count;
        }

        /// <summary>
        /// Each line of erros supplies only refUtilizador and CardNumber; quantity is fixed at 1,
        /// the type at Normal, and validity keeps the constructor's one-year default.
        /// </summary>
        public static void InsertNewPedido(CartaoPedidoLinhaList erros)
        {
            CartaoPedido ped = new CartaoPedido(Sige3AppBase.Database);
            ped.Data = DateTime.Now;
            ped.deleted = 0;
            ped.Descricao = MioResources.PedidoCartoes;
            ped.Estado = CartaoPedido.CartaoPedidoEstados.Por_Pedir;
            // ped.ID is read after Insert, so each new line points at the row just written.
            ped.Insert();

            for (int i = 0; i < erros.Count; i++)
            {
                CartaoPedidoLinha item = new CartaoPedidoLinha(Sige3AppBase.Database);
                item.refCartaoPedido = ped.ID;
                item.refUtilizador = erros[i].refUtilizador;
                item.Quant = 1;
                item.Tipo = CartaoTipoEnum.Normal;
                item.CardNumber = erros[i].CardNumber;
                item.Insert();
            }
        }

    }

	/// <summary>
	/// <seealso cref="QuabeLor:class CartaoPedidoLinha"/>
	/// </summary>
	public class CartaoPedidoLinha : tblCartaoPedidoLinha
	{
		#region contructor

		public CartaoPedidoLinha(Sige3Database db): base( db )
		{
			this.deleted = 0;
			this.UPD = MioTime.Now;
            // A new line starts valid for one year from now.
            this.DataValidade = MioTime.Now.AddYears(1);
			this.USR = 0;
			this.PC = 0;
		}
		#endregion
		#region Properties

        /// <summary>
        /// Free-text note that starts as "OK".
        /// </summary>
        private string _obs="OK";

		public new CartaoTipoEnum Tipo
		{
			get
			{
				return (CartaoTipoEnum) base.Tipo;
			}
			set
			{
				base.Tipo = (int)value;
			}
		}
		
		private Utilizador _utilizador;

        /// <summary>
        /// Returns an empty string when there is no user or the user has no card.
        /// </summary>
        public string TipoCartaoUser
        {
            get
            {
                if (this.Utilizador == null || this.Utilizador.Cartao == null)
                    return "";

                return this.Utilizador.Cartao.TipoNome;
            }
        }

        /// <summary>
        /// These user properties go through GetUtilizador, which always returns an object, loaded
        /// on first access.
        /// </summary>
        public string UtilizadorNome
        {
            get { return this.Utilizador.NomeCompleto; }
        }

        public string UtilizadorCodigo
        {
            get { return this.Utilizador.Codigo; }
        }

        public Utilizador Utilizador
        {
            get { return this.GetUtilizador(); }
            set { this.SetUtilizador(value); }
        }

        /// <summary>
        /// A null value is ignored, so the user cannot be cleared through this setter; otherwise
        /// the cache and refUtilizador change together.
        /// </summary>
        private void SetUtilizador(Utilizador value)
        {
            if(value==null)
                return;

            this._utilizador = value;
            this.refUtilizador = this._utilizador.UtilizadorID;
        }

        /// <summary>
        /// A cached user whose UtilizadorID is 0 counts as not loaded, so it is selected again from
        /// refUtilizador on every access.
        /// </summary>
        private Utilizador GetUtilizador()
        {
            if (this._utilizador == null || this._utilizador.UtilizadorID == 0)
            {
                this._utilizador = new Utilizador(this.Database);
                this._utilizador.Select(this.refUtilizador);
            }
            return this._utilizador;
        }

        public string UtilizadorGrupoNome
        {
            get { return this.Utilizador.GrupoNome; }
        }

        public bool UtilizadorTemFoto
        {
            get { return this.Utilizador.HasFoto; }
        }

        private Cartao _Cartao;

        public Cartao Cartao
        {
            get { return this.GetCartao(); }
        }

        /// <summary>
        /// The card is looked up once and cached, found or not, by its whole number.
        /// </summary>
        private Cartao GetCartao()
        {
            if (this._Cartao == null)
            {
                this._Cartao = new Cartao(this.Database);
                this._Cartao.SelectByCardNumberForced(this.CardNumber);
            }
            return this._Cartao;
        }


        /// <summary>
        /// Returns the name of the card's state enum value.
        /// </summary>
        public string EstadoCartao
        {
            get
            {
                if (this.Cartao == null)
                    return "";

                return this.Cartao.Estado.ToString();
            }
        }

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
            if (value == null)
                return;

            this._pedido = value;
            this.refCartaoPedido = this._pedido.CartaoPedidoID;
        }

        /// <summary>
        /// Unlike GetUtilizador, the cached request is kept once created, even if its select found
        /// nothing.
        /// </summary>
        private CartaoPedido GetPedido()
        {
            if (this._pedido == null)
            {
                this._pedido = new CartaoPedido(this.Database);
                this._pedido.Select(this.refCartaoPedido);
            }
            return this._pedido;
        }
		#endregion
        /// <summary>
        /// Drops the cached user so the next access reads it again from refUtilizador.
        /// </summary>
        public void UtilizadorRefresh()
        {
            this._utilizador = null;
        }
		#region custom methods

		/// <summary>
		/// The copy shares the cached user, card and request objects with the original.
		/// </summary>
		public new CartaoPedidoLinha Clone()
		{
			return (CartaoPedidoLinha)base.MemberwiseClone();
		}
		#endregion
		#region Errors

		public Errors Error;
        public string Obs
        {
            get { return _obs; }
            set { _obs = value; }
        }
        public enum Errors
        {
            none = 0,
            ValidadeExpirada = 1
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.ValidadeExpirada: return MioResources.ValidadeTemSerSuperiorDataAtual_;
                default: return "";
            }
        }
        /// <summary>
        /// Resets Error, then sets ValidadeExpirada when MioCompare.Dates of the current time
        /// against DataValidade returns -1; any other result leaves the line updatable.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            if (NoError && MioCompare.Dates(Sige3AppBase.Now, DataValidade) == -1)
                Error = Errors.ValidadeExpirada;

            return Error == Errors.none;

        }
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }


		#endregion
		#region Tabelas
		public override bool CanDelete()
		{
			return true;
		}

		/// <summary>
		/// Creates a line bound to db and selects it by id.
		/// </summary>
		public static CartaoPedidoLinha GetByID( Sige3Database db, long id )
		{
			CartaoPedidoLinha item = new CartaoPedidoLinha(db);
			item.Select(id);
			return item;
		}

		public override QuabeLor.Data.IDBEntityListBase GetListInstance()
		{
			return new CartaoPedidoLinhaList(this.Database);
		}

		public override string DisplayName
		{
			get { return ""; }
		}
		#endregion

	}

	/// <summary>
	/// Concrete line list used throughout; its select and search members behave as in
	/// CartaoPedidoLinhaListBase.
	/// </summary>
	public class CartaoPedidoLinhaList: tblCartaoPedidoLinhaList<CartaoPedidoLinha>
	{
		protected override CartaoPedidoLinha CreateItem( Sige3Database database )
		{
			return new CartaoPedidoLinha( database );
		}

		public CartaoPedidoLinhaList( Sige3Database db )
			: base( db )
		{
		}

		#region Custom methods
		public new CartaoPedidoLinhaList Clone()
		{
			return (CartaoPedidoLinhaList)this.MemberwiseClone();
		}

		public bool Contains( CartaoPedidoLinha item )
		{
			return ( this.IndexOf( item ) != -1 );
		}

		public void SelectByUtilizador( Utilizador ut )
		{
			this.Clear();
			if ( ut == null )
                return;

			this.SelectRowByUtilizador( ut.UtilizadorID );
		}
        /// <summary>
        /// Passes ut.ID here as well, while SelectByUtilizador passes ut.UtilizadorID.
        /// </summary>
        public void SelectPendenteByUtilizador(Utilizador ut)
        {
            this.Clear();
            if (ut == null)
                return;

            this.SelectRowPendenteByUtilizador(ut.ID);
        }

		public void SelectByCartaoPedido( CartaoPedido pedido )
		{
			this.Clear();
			if ( pedido == null )
                return;

			this.SelectRowByCartaoPedido( pedido.CartaoPedidoID );
		}

        public void SelectByCartaoPedido(CartaoPedido pedido, CartaoTipoEnum FilterTipo)
        {
            this.Clear();
            if (pedido == null)
                return;

            this.SelectRowByCartaoPedidoTipo(pedido.CartaoPedidoID, (int)FilterTipo);
        }

		public int IndexOfID( long ID )
		{
			int index = -1;
			for ( int i = 0; i < this.Count && index == -1; i++ )
				if( this[i].CartaoPedidoLinhaID == ID )
					index = i;

			return index;
		}

		public int IndexOf( CartaoPedidoLinha item )
		{
			if(item == null) 
				return -1;

			return this.IndexOfID(item.CartaoPedidoLinhaID);
		}

        public int IndexOfCardNumber(long cardNumber)
        {
            if (cardNumber == 0)
                return -1;

            int index = -1;
            for (int i = 0; i < this.Count && index == -1; i++)
                if (this[i].CardNumber == cardNumber)
                    index = i;

            return index;
        }

		/// <summary>
		/// Expects a non-null pedido, as item is read directly.
		/// </summary>
		public int IndexOf( CartaoPedido item )
		{
		    int index = -1;
			for( int i = 0; i < this.Count && index == -1; i++ )
				if( this[i].refCartaoPedido == item.CartaoPedidoID )
					index = i;

			return index;
		}

        /// <summary>
        /// Skips lines with refUtilizador of 0 or less; each Cartao access loads that line's card
        /// from the database the first time.
        /// </summary>
        public CartaoList  GetCartoesComUtilizador()
        {
            CartaoList ret = new CartaoList(this.Database);
            for (int i = 0; i < this.Count; i++)
            {
                if(this[i].refUtilizador>0)
                {
                    ret.Add(this[i].Cartao);
                }
                
            }
            return ret;
        }
        /// <summary>
        /// Adds one card for every line, with or without a user, in line order.
        /// </summary>
        public CartaoList GetCartoes()
        {
            CartaoList ret = new CartaoList(this.Database);
            for (int i = 0; i < this.Count; i++)
            {
                ret.Add(this[i].Cartao);
            }
            return ret;
        }

		/// <summary>
		/// Uses the application database; a null request gives an empty list.
		/// </summary>
		public static CartaoPedidoLinhaList GetByCartaoPedido(CartaoPedido cp)
		{
            CartaoPedidoLinhaList ret = new CartaoPedidoLinhaList(Sige3AppBase.Database);
			ret.SelectByCartaoPedido( cp );
			return ret;
		}

		#endregion
	}
}
