/*
 * Read-only projection of a sales summary row. It derives from DBEBase and has no ID, no deleted
 * flag and no save overrides, so the only way it gets data is through InitFromReader.
 * FillProperties and FillTypes still describe its six columns, listed alphabetically. The order of
 * those lists does not match the order of the reader ordinals.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using QuabeLor.Data;
    using System.Data;
    
    [Serializable()]
    public abstract class rptRefeicoesMapaVendas : DBEBase<Sige3Database>
    {

        #region Fields

        private String _Nome = "";
        private Int32 _Extorno = 0;
        private Int64 _refPosto = 0;
        /// <summary>
        /// Data keeps the 1800-01-01 placeholder until a row is read.
        /// </summary>
        private System.DateTime _Data = new DateTime(1800, 1, 1);
        private Int32 _Quantidade = 0;
        private Double _Valor = 0;

        #endregion

        #region Constructor

        public rptRefeicoesMapaVendas(Sige3Database Database)
            : base(Database)
        {

        }

        #endregion

        #region Public Properties

        public virtual String Nome
        {
            get { return this._Nome; }
            set { this._Nome = value; }
        }

        public virtual Int32 Extorno
        {
            get { return this._Extorno; }
            set { this._Extorno = value; }
        }

        public virtual Int64 refPosto
        {
            get { return this._refPosto; }
            set { this._refPosto = value; }
        }

        public virtual System.DateTime Data
        {
            get { return this._Data; }
            set { this._Data = value; }
        }

        public virtual Int32 Quantidade
        {
            get { return this._Quantidade; }
            set { this._Quantidade = value; }
        }

        public virtual Double Valor
        {
            get { return this._Valor; }
            set { this._Valor = value; }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Ordinals run Nome, Extorno, refPosto, Data, Quantidade, Valor, which is not the order of
        /// FillProperties. A change to the query must follow the ordinals used here.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			this._Nome = dr.GetString(0);
			this._Extorno = dr.GetInt32(1);
			this._refPosto = dr.GetInt64(2);
			this._Data = dr.GetDateTime(3);
			this._Quantidade = dr.GetInt32(4);
			// Valor is read with GetDouble into a Double field.
			this._Valor = dr.GetDouble(5);
			return true;
		}

        /// <summary>
        /// Data sits at index 0 here but is read from ordinal 3. Each name pairs with the FillTypes
        /// entry at the same index, for example Valor with double at index 5.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Data");
			propriedades.Add("Extorno");
			propriedades.Add("Nome");
			propriedades.Add("Quantidade");
			propriedades.Add("refPosto");
			propriedades.Add("Valor");
		}
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(double));
		}

        #endregion

    }
}
