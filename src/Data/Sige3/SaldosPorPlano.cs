/*
 * Holds one row of a plan-keyed balance, a plan reference and a decimal amount, filled from a data
 * reader by column position. The property-name list and the type list describe the same two fields
 * in the same order.
 */
using System;
using System.Collections.Generic;
using System.Data;


namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class SaldosPorPlano : DBEBase<Sige3Database>
    {
        private Int64 _refPlano = 0;
        private decimal _Valor = 0;

        public SaldosPorPlano(Sige3Database Database):base(Database){ }

		public virtual Int64 refPlano
		{
			get { return _refPlano; }
			set { _refPlano=value; }
		}
		public virtual decimal Valor
		{
			get { return _Valor; }
			set { _Valor=value; }
		}

        /// <summary>
        /// Column 0 must be the plan reference and column 1 the amount, so the query feeding this
        /// reader has to return them in that order.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _refPlano = dr.GetInt64(0);
            _Valor = (decimal)dr.GetDecimal(1);
            return true;
        }


        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("refPlano");
            propriedades.Add("Valor");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(decimal));
        }
    }
}
