/*
 * Maps a two-column row, a process id and a day count, onto an entity, and fills a typed list from
 * a stored procedure filtered by class id and a date range.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class AcessosDias : DBEBase<Sige3Database>
    {
        private long _Processo = 0;
        private int _Dias = 0;

        public AcessosDias(Sige3Database Database) : base(Database)
        {
        }

        public virtual long Processo
        {
            get { return _Processo; }
            set { _Processo = value; }
        }

        public virtual int Dias
        {
            get { return _Dias; }
            set { _Dias = value; }
        }

        /// <summary>
        /// Column 0 must be the 64-bit process id and column 1 the 32-bit day count.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Processo = dr.GetInt64(0);
            _Dias = dr.GetInt32(1);
            return true ;
        }

        protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
        {
            propriedades.Add("Dias");
            propriedades.Add("Processo");
        }

        /// <summary>
        /// Index 0 (int) pairs with Dias and index 1 (long) with Processo, following the name order
        /// in FillProperties.
        /// </summary>
        protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
        }
    }

    [Serializable]
    public abstract class AcessosDiasList<T> : DBViewBase<T, Sige3Database> where T : AcessosDias
    {
        public AcessosDiasList(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// Passes the class id, the start date and the end date to the procedure in that order.
        /// </summary>
        public void SelectByTurmaDatas(long turmaid, DateTime datai, DateTime dataf)
        {
            LoadFromSP("AcessosDias_clist_SelectByTurmaDatas", turmaid, datai, dataf);
        }
    }
}
