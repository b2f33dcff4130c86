/*
 * A row to be charged, linked to a GestaoEspacoBase that is loaded on first read and cached. It
 * carries an in-memory ParaProcessar flag and a line total computed from Acessos and PrecoBase.
 * Produto is read through the loaded base.
 */
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.GestaoEspacos
{
    public class GestaoEspacoPagar : QuabeLor.Data.Sige3.tblGestaoEspacoPagar
    {
        #region CONSTANTES

        #endregion CONSTANTES

        #region VARIABLES

        /// <summary>
        /// Caches the base loaded by the GestaoEspacoBase getter. It is never cleared in this
        /// class.
        /// </summary>
        GestaoEspacoBase _GestaoEspacoBase;
        bool _ParaProcessar;

        #endregion VARIABLES


        public enum Errors
        {
            none = 0,
            NomeNull = 1
        }

        #region Constructors

        public GestaoEspacoPagar(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        #endregion Constructors

        #region Copy Data

        #endregion Copy Data

        #region References

        public Produto Produto
        {
            get
            {
                if (GestaoEspacoBase == null)
                    return null;
                return GestaoEspacoBase.Produto;
            }
        }

        /// <summary>
        /// Selects the base using this row's own ID. The Select result is not checked, so the
        /// object is cached and returned whether or not a row was found, and this getter never
        /// returns null.
        /// </summary>
        public GestaoEspacoBase GestaoEspacoBase
        {
            get
            {
                if (this._GestaoEspacoBase!= null)
                    return this._GestaoEspacoBase;

                this._GestaoEspacoBase = new GestaoEspacoBase(this.Database);
                this._GestaoEspacoBase.Select(this.ID);

                return this._GestaoEspacoBase;
            }
        }

        /// <summary>
        /// Held only in this field. Nothing in this class writes it to the database, so a fresh
        /// instance starts as false.
        /// </summary>
        public bool ParaProcessar
        {
            get
            {
                return this._ParaProcessar;
            }
            set
            {
                this._ParaProcessar = value;
            }
        }

        /// <summary>
        /// Multiplies in decimal after casting Acessos. For example, 3 accesses at 2.50 give 7.50.
        /// </summary>
        public decimal TotalLinha
        {
            get { return (decimal)Acessos * PrecoBase;  }
        }
        #endregion References

        #region Functions

        /// <summary>
        /// A shallow copy, so the clone shares the cached base object.
        /// </summary>
        public GestaoEspacoPagar Clone()
        {
            return (GestaoEspacoPagar)this.MemberwiseClone();
        }

        public bool Equals(GestaoEspacoPagar ge)
        {
            if (ge == null) return false;
            return (ge.ID == this.ID);
        }

        #endregion Functions
    }
}
