/*
 * Holds a ProdutoID and its stock quantity, read from a two-column result. Unlike the editable
 * records, it derives from DBEBase and defines no insert or update parameters, so InitFromReader
 * is the only thing that fills it. FillProperties and FillTypes describe the same two columns in
 * the same order. tblProdutoStockList loads these records through SelectByPOSPagina.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblProdutoStock : DBEBase<QuabeLor.Data.Sige3.Sige3Database>
    {
        #region Private Variables
        private System.Int64 _ProdutoID = (System.Int64)0;
        /// <summary>
        /// stock is a Double read with GetDouble, so fractional quantities survive the load.
        /// </summary>
        private System.Double _stock = (System.Double)0;
        #endregion

        #region Constructor
        public tblProdutoStock(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion

        #region Public Properties
        public virtual System.Int64 ProdutoID
        {
            get
            {
                return _ProdutoID;
            }
            set
            {
                _ProdutoID = value;
            }
        }

        public virtual System.Double stock
        {
            get
            {
                return _stock;
            }
            set
            {
                _stock = value;
            }
        }

        #endregion

        #region InitFromReader

        /// <summary>
        /// Column 0 must be the product id and column 1 the stock; the reader takes them by
        /// position.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			this._ProdutoID = dr.GetInt64(0);
			this._stock = dr.GetDouble(1);
            return true;
        }
        #endregion

        #region MIEntityBase Members

//////////////////////////////////////////////////////////////////////////
/////
///// Mapeamento do objecto
/////
//////////////////////////////////////////////////////////////////////////
protected override void FillProperties(List<System.String> propriedades)
{
    propriedades.Add("ProdutoID");
    propriedades.Add("stock");
}

protected override void FillTypes(List<Type> tipos)
{
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Double));
}

        #endregion

    }
}
