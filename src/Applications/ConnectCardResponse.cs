/*
 * Carries the outcome of a card or QR read: the user, the card record, the raw card, whether entry
 * was manual, an optional error text and the peripheral that did the reading. The reader-dependent
 * properties read straight through the peripheral, so it must be set before they are used.
 */
using QuabeLor.Business.Utilizadores;
using QuabeLor.Hardware;
using QuabeLor.Business.Cartoes;
using QuabeLor.Types.Enums2;
using QuabeLor.Applications.Hard;

namespace QuabeLor.Applications
{
    public class ConnectCardResponse
    {
        private Utilizador _Utilizador = null;
        private Cartao _Cartao = null;
        private Hardware.Card _CardBase = null;
        private bool _manual = false;
		private string _erro ;
        private Periferico _periferico = null;

        public ConnectCardResponse()
        {
        }

		/// <summary>
		/// Used for failures; erro has no setter, so this constructor is the only way to set it.
		/// </summary>
		public ConnectCardResponse(string erro)
		{
			_erro = erro;
		}

		public Utilizador Utilizador
        {
            get { return _Utilizador; }
            set { _Utilizador = value; }
        }

        public Cartao Cartao
        {
            get { return _Cartao; }
            set { _Cartao = value; }
        }

        public Card CardBase
        {
            get { return _CardBase; }
            set { _CardBase = value; }
        }

        public bool Manual
        {
            get { return _manual; }
            set { _manual = value; }
        }

		public string erro 
		{
			get { return _erro; }
		}

        /// <summary>
        /// Like AccessTypes and Tipo below, this throws NullReferenceException while periferico is
        /// null.
        /// </summary>
        public long refAcessoPonto
        {
            get
            {
                return periferico.refAcessoPonto;
            }
        }
        public AccessTypes AccessTypes
        {
            get
            {
                return periferico.io;
            }
        }
        public HardwareTipos Tipo
        {
            get
            {
                return periferico.Tipo;
            }
        }

        public Hard.Periferico periferico
        {
            get
            {
                return _periferico;
            }
            set
            {
                _periferico = value;
            }
        }
    }
}
