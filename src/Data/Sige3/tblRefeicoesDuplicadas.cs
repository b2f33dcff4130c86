/*
 * Holds one read-only result row pairing a date, product, user and period with a TotalMarcadas
 * count. The row has no ID, no deleted state and no write methods. The list type fills itself from
 * one of two stored procedures, and InitFromReader then maps each row by position.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Classe tblRefeicoesDuplicadas
    /// </summary>
	[Serializable]
    public abstract class tblRefeicoesDuplicadas : DBEBase<Sige3Database>
    {
        public tblRefeicoesDuplicadas(Sige3Database Database) : base(Database) {}

        #region Variables
        /// <summary>
        /// Plain data fields with year-1800 and zero defaults, replaced only by InitFromReader or
        /// setters.
        /// </summary>
        private DateTime _Data = new DateTime(1800, 1, 1);
        private long _refProduto = 0;
        private long _refUtilizador = 0;
        private long _refPeriodo = 0;
        private int _TotalMarcadas = 0;
		#endregion

        #region Getters & Setters

        public virtual DateTime Data
        {
            get { return _Data ; }
            set { _Data = value; }
        }

        public virtual long refProduto
        {
            get { return _refProduto ; }
            set { _refProduto = value; }
        }

        public virtual long refUtilizador
        {
            get { return _refUtilizador ; }
            set { _refUtilizador = value; }
        }

        public virtual long refPeriodo
        {
            get { return _refPeriodo; }
            set { _refPeriodo = value; }
        }

        public virtual int TotalMarcadas
        {
            get { return _TotalMarcadas ; }
            set { _TotalMarcadas = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Ordinals follow Data, refProduto, refUtilizador, refPeriodo, TotalMarcadas, which is not
        /// the sorted order used in FillProperties. The procedures must return columns in exactly
        /// this read order. Returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Data = dr.GetDateTime(0);
            _refProduto = dr.GetInt64(1);
            _refUtilizador = dr.GetInt64(2);
            _refPeriodo = dr.GetInt64(3);
            _TotalMarcadas = dr.GetInt32(4);

            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            // Five names sorted case-insensitively, with refPeriodo second, while the reader takes
            // refPeriodo from ordinal 3.
            propriedades.Add("Data");
            propriedades.Add("refPeriodo");
            propriedades.Add("refProduto");
            propriedades.Add("refUtilizador");
            propriedades.Add("TotalMarcadas");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            // Types follow the FillProperties names: DateTime for Data, three longs, then int for
            // TotalMarcadas.
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
        }

        #endregion

    }

    /// <summary>
    /// Classe tblRefeicoesDuplicadasList
    /// </summary>
    [Serializable]
    public abstract class tblRefeicoesDuplicadasList<T> : DBViewBase<T, Sige3Database> where T : tblRefeicoesDuplicadas
    {
        public tblRefeicoesDuplicadasList(Sige3Database Database) : base(Database) { }

        /// <summary>
        /// Both loaders call a parameterless stored procedure and differ only in the procedure
        /// name.
        /// </summary>
        public void GetAll()
        {
            LoadFromSP("tblRefeicoesDuplicadas_clist_GetAll");
        }

        public void GetAllConsumos()
        {
            LoadFromSP("tblRefeicoesDuplicadas_clist_GetAllConsumos");
        }
    }
}
