/*
 * Reads a two-column result, a count Qtd and a type code Tipo, into a read-only entity, and loads
 * a set of such rows for one bus ID through a stored procedure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Derives from DBEBase and has no ID, no deleted flag and no insert or update parameter
    /// builders, so it only reads rows. Qtd comes from column 0 as Int64 and Tipo from column 1 as
    /// Int32.
    /// </summary>
    [Serializable()]
    public abstract class BusLotacao : DBEBase<Sige3Database>
    {
        public BusLotacao(Sige3Database Database) : base(Database)
        {
        }

        private long _Qtd = 0;
        public virtual long Qtd
        {
            get { return _Qtd; }
            set { _Qtd = value; }
        }

        private int _Tipo = 0;
        public virtual int Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Qtd = dr.GetInt64(0);
            _Tipo = dr.GetInt32(1);

            return true;
        }
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Qtd");
            propriedades.Add("Tipo");
        }
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(Int32));
        }
    }

    [Serializable()]
    public abstract class BusLotacaoList<T> : DBViewBase<T, Sige3Database> where T : BusLotacao
    {
        public BusLotacaoList(Sige3Database Database)
            : base(Database)
        {
        }

        /// <summary>
        /// Passes BusID to the procedure and returns nothing.
        /// </summary>
        public void GetDentro(long BusID)
        {
            LoadFromSP("BusLotacao_clist_GetDentro", BusID);
        }
    }
}
