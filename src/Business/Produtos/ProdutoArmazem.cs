/*
 * Wraps a product-per-warehouse row with a lazily loaded warehouse, two transfer values held only
 * in this object, and equality by product ID. Clone and Equals work on the in-memory object alone,
 * without touching the database.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Armazems;

namespace QuabeLor.Business.Produtos
{
    public class ProdutoArmazem : tblProdutoArmazem
    {
        #region constructors
        public ProdutoArmazem(Sige3Database db)
            : base(db)
        {
        }
        #endregion

        #region armazém
        private QuabeLor.Business.Armazems.Armazem _armazem;
        public QuabeLor.Business.Armazems.Armazem Armazem
        {
            get
            {
                if (_armazem != null)
                    return _armazem;
                else
                {
                    // Loads through the application-wide Sige3AppBase.Database, not the database
                    // passed to this row's constructor.
                    _armazem = new Armazem(Sige3AppBase.Database);
                    if (_armazem.Select(this.refArmazem))
                        return _armazem;
                    else
                        return null;
                }
            }
        }

        /// <summary>
        /// Gives an empty string instead of null when no warehouse could be loaded.
        /// </summary>
        public string ArmazemNome
        {
            get
            {
                if (Armazem != null)
                    return Armazem.Nome;
                else
                    return "";
            }
        }

        #endregion

        #region transferencia armazem
        /// <summary>
        /// Transfer quantity and target warehouse ID are plain fields of this class, set by callers
        /// before a transfer and not read anywhere in this class.
        /// </summary>
        private double _quantidadetransferir;
        public double QtdTransfer
        {
            get
            {
                return _quantidadetransferir;
            }
            set
            {
                _quantidadetransferir = value;
            }
        }

        private long _armazemtransferir;
        public long ArmazemTransferir
        {
            get
            {
                return _armazemtransferir;
            }
            set
            {
                _armazemtransferir = value;
            }
        }
        #endregion

        /// <summary>
        /// Shallow copy: the clone shares the cached Armazem object and any other reference fields
        /// with the original.
        /// </summary>
        public ProdutoArmazem Clone()
        {
            return (ProdutoArmazem)this.MemberwiseClone();
        }

        /// <summary>
        /// Matches on ProdutoID only, so rows for the same product in different warehouses compare
        /// equal; a null argument gives false. It overloads rather than overrides object.Equals.
        /// </summary>
        public Boolean Equals(ProdutoArmazem ProdutoArmazem)
        {
            if (ProdutoArmazem == null)
                return false;
            else
                return (ProdutoArmazem.ProdutoID == this.ProdutoID);
        }
    }
}
