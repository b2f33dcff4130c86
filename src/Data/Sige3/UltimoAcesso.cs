/*
 * Maps a read-only two-column row, a Processo number and a Data date, to an object, and loads
 * lists of such rows through one stored procedure keyed by turmaid and dia. The row type has no ID
 * and no parameter builders, so it is only ever filled from a reader and never written back.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{


    [Serializable]
    public abstract class UltimoAcesso : DBEBase<Sige3Database>
    {
        private Int64 _Processo = 0;
        /// <summary>
        /// Stays at 1 January 1800 until InitFromReader overwrites it.
        /// </summary>
        private DateTime _Data = new DateTime(1800, 1, 1);


        public UltimoAcesso(Sige3Database Database) : base(Database)
        {
        }

        public virtual Int64 Processo
        {
            get { return this._Processo; }
            set { _Processo = value; }
        }

        public virtual DateTime Data
        {
            get { return this._Data; }
            set { _Data = value; }
        }




        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Reads Processo at ordinal 0 and Data at 1, the reverse of the order FillProperties
            // lists, so the query has to return the process column first.
            this._Processo = dr.GetInt64(0);
            this._Data = dr.GetDateTime(1);
            return true;
        }

        protected override void FillProperties(List<String> propriedades)
        {
            propriedades.Add("Data");
            propriedades.Add("Processo");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(Int64));
        }

    }


    [Serializable]
    public abstract class UltimoAcessoList<T> : DBViewBase<T, Sige3Database> where T : UltimoAcesso
    {
        public UltimoAcessoList(Sige3Database Database) : base(Database)
        {
        }

        public void SelectByTurmaDia(Int64 turmaid, DateTime dia)
        {
            // Passes turmaid then dia to LoadFromSP in that order.
            LoadFromSP("UltimoAcesso_clist_SelectByTurmaDia", turmaid, dia);
        }

    }


}
