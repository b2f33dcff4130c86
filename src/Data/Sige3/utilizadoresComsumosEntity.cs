/*
 * Holds read-only result rows of a value and a type label, built on DBEBase with a DBViewBase
 * list. It has no insert or update methods and no ID. InitFromReader reads two columns by ordinal.
 * utilizadoresComsumosList<T> fills the list from a query that takes two dates and an id.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Modelo do utilizadoresComsumosEntity
    /// </summary>
    [Serializable]
    public abstract partial class utilizadoresComsumos : DBEBase<Sige3Database>
    {
        #region Declarations

        /// <summary>
        /// Decimal amount read from ordinal 0; 0 until read.
        /// </summary>
        private decimal _Valor = 0;
        private string _Tipo ="";

        #endregion

        #region Constructor

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public utilizadoresComsumos(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion

        #region Public Properties
        public virtual decimal Valor { get { return _Valor; } set { _Valor = value; } }
        public virtual string Tipo { get { return _Tipo; } set { _Tipo = value; } }
        #endregion

        #region	Private Methods

        /// <summary>
        /// Preenche as propriedades do objeto com o resultado de uma query a base de dados
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Valor is read at ordinal 0 and Tipo at 1, while FillProperties and FillTypes put
            // Tipo first and Valor second.
            _Valor = dr.GetDecimal(0);
            _Tipo = dr.GetString(1);

            return true;
        }

        /// <summary>
        /// Names in alphabetical order, matched position for position by FillTypes: Tipo with
        /// String and Valor with decimal.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Tipo");
            propriedades.Add("Valor");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(String));
            tipos.Add(typeof(decimal));
        }

        #endregion
    }
    #region Generic List
    [Serializable]
    public abstract class utilizadoresComsumosList<T> : DBViewBase<T, Sige3Database> where T : utilizadoresComsumos
    {
        public utilizadoresComsumosList(Sige3Database Database)
            : base(Database)
        { }


        /// <summary>
        /// Passes datai, dataf and utid to LoadFromSP in that order, after the query name.
        /// </summary>
        public void Selectconsumos(DateTime datai, DateTime dataf, long utid)
        {
            LoadFromSP("utilizadoresComsumos_clist_Selectconsumos", datai, dataf,utid);
        }

    }
    #endregion
}
