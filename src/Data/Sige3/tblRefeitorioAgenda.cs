/*
 * Holds one read-only row pairing a RefeitorioID with an AgendaID. The list type loads these rows
 * for a date range through one stored procedure. There are no write methods and no ID or deleted
 * state.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Classe tblRefeitorioAgenda
    /// </summary>
	[Serializable]
    public abstract class tblRefeitorioAgenda : DBEBase<Sige3Database>
    {
        public tblRefeitorioAgenda(Sige3Database Database) : base(Database) {}

        #region Variables
        private long _RefeitorioID = 0;
        private long _AgendaID = 0;
		#endregion

        #region Getters & Setters

        public virtual long RefeitorioID
        {
            get { return _RefeitorioID ; }
            set { _RefeitorioID = value; }
        }

        public virtual long AgendaID
        {
            get { return _AgendaID ; }
            set { _AgendaID = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// RefeitorioID is read from ordinal 0 and AgendaID from 1, the reverse of the sorted names
        /// in FillProperties.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _RefeitorioID = dr.GetInt64(0);
            _AgendaID = dr.GetInt64(1);

            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            // Listed alphabetically, AgendaID first. FillTypes has two longs, so the order there
            // makes no type difference.
            propriedades.Add("AgendaID");
            propriedades.Add("RefeitorioID");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

        #endregion
    }

    /// <summary>
    /// Classe tblRefeitorioAgendaList
    /// </summary>
    [Serializable]
    public abstract class tblRefeitorioAgendaList<T> : DBViewBase<T, Sige3Database> where T : tblRefeitorioAgenda
    {
        public tblRefeitorioAgendaList(Sige3Database Database) : base(Database) { }
        /// <summary>
        /// Passes datai then dataf positionally. Swapping them changes which bound the procedure
        /// receives first.
        /// </summary>
        public void SelectRowByDatas(DateTime datai, DateTime dataf)
        {
            LoadFromSP("tblRefeitorioAgenda_clist_SelectRowByDatas", new object[] {datai, dataf});
        }
    }
}
