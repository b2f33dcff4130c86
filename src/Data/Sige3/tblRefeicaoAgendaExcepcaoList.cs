/*
 * Loads collections of tblRefeicaoAgendaExcepcao entities, or a subtype T, from Sige3Database
 * through stored procedures. Every query method works the same way: it hands LoadFromSP, inherited
 * from DBEntityListBase, a procedure name and an object array of arguments. What the list holds
 * therefore depends on the last query run and on how the base class loads rows. The class is
 * abstract, so a subclass must fix T.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    ///  List Of: tblRefeicaoAgendaExcepcao.
    /// </summary>
    [Serializable]
    public abstract class tblRefeicaoAgendaExcepcaoList<T> : DBEntityListBase<T, Sige3Database> where T : tblRefeicaoAgendaExcepcao
    {
        #region Construtores
        
        /// <summary>
        /// Only derived classes can call this, since the class is abstract. The database goes
        /// straight to the base list, which every query method below relies on.
        /// </summary>
        public tblRefeicaoAgendaExcepcaoList(Sige3Database Database) : 
                base(Database)
        {

        }

        #endregion

        #region Consultas
		
		/// <summary>
        /// Qery: SELECT * FROM tblRefeicaoAgendaExcepcao WHERE refRefeicaoAgenda = @refRefeicaoAgenda
        /// </summary>
		public void SelectByrefRefeicaoAgenda (long refRefeicaoAgenda)
		{
			// The argument array is positional, so its order must match the procedure's parameter
			// order.
			this.LoadFromSP("tblRefeicaoAgendaExcepcao_SelectByrefRefeicaoAgenda",
			                 new object[] {refRefeicaoAgenda});
		}
		
		/// <summary>
        /// Qery: SELECT * FROM tblRefeicaoAgendaExcepcao WHERE refEscalao = @refEscalao
        /// </summary>
		public void SelectByrefEscalao (long refEscalao)
		{
			this.LoadFromSP("tblRefeicaoAgendaExcepcao_SelectByrefEscalao",
			                 new object[] {refEscalao});
		}
		
		/// <summary>
        /// Qery: SELECT * FROM tblRefeicaoAgendaExcepcao WHERE refRefeicaoRegra = @refRefeicaoRegra
        /// </summary>
		public void SelectByrefRefeicaoRegra (long refRefeicaoRegra)
		{
			this.LoadFromSP("tblRefeicaoAgendaExcepcao_SelectByrefRefeicaoRegra",
			                 new object[] {refRefeicaoRegra});
		}

        
        /// <summary>
        /// Qery: tblRefeicaoAgendaExcepcao_clist_SelectRowByEscalao
        /// </summary>
        public void SelectRowByEscalao (long refEscalao)
        {
			// This method takes the same key as SelectByrefEscalao but calls a different
			// procedure. Choose between them by the procedure they run, not by the method name.
			this.LoadFromSP("tblRefeicaoAgendaExcepcao_clist_SelectRowByEscalao",
			                 new object[] {refEscalao});
        }
        
        
        /// <summary>
        /// Qery: tblRefeicaoAgendaExcepcao_clist_SelectRowByRefeicaoAgenda
        /// </summary>
        public void SelectRowByRefeicaoAgenda (long refRefeicaoAgenda)
        {
			this.LoadFromSP("tblRefeicaoAgendaExcepcao_clist_SelectRowByRefeicaoAgenda",
			                 new object[] {refRefeicaoAgenda});
        }
        
        
        /// <summary>
        /// Qery: tblRefeicaoAgendaExcepcao_clist_SelectRowByRefeicaoAgendaEscalao
        /// </summary>
        public void SelectRowByRefeicaoAgendaEscalao (long refRefeicaoAgenda, long refRefeicaoEscalao)
        {
			// The agenda id goes first, then the escalão id. Both are long, so swapping them
			// compiles but sends each id to the other parameter.
			this.LoadFromSP("tblRefeicaoAgendaExcepcao_clist_SelectRowByRefeicaoAgendaEscalao",
			                 new object[] {refRefeicaoAgenda, refRefeicaoEscalao});
        }
        
        
        /// <summary>
        /// Qery: tblRefeicaoAgendaExcepcao_clist_SelectRowByRefeicaoRegra
        /// </summary>
        public void SelectRowByRefeicaoRegra (long refRefeicaoRegra)
        {
			this.LoadFromSP("tblRefeicaoAgendaExcepcao_clist_SelectRowByRefeicaoRegra",
			                 new object[] {refRefeicaoRegra});
        }
        
        #endregion # consultas
    }
}
