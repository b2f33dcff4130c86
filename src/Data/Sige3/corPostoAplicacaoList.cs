namespace QuabeLor.Data.Sige3
{ 
	using System; 

	/// <summary>
    /// Classe lista base Posto Aplicação
    /// </summary>
	[Serializable()]
	public abstract class corPostoAplicacaoList<T> : DBEntityListBase<T, Sige3Database> where T : corPostoAplicacao
	{  
		
		public corPostoAplicacaoList(Sige3Database Database) : base(Database)
		{
		}			
		/// <summary>
        /// Obtém o corPostoAplicacao por Posto
        /// </summary> 
        /// <param name="refPosto"></param>
        public void SelectByrefPosto(long refPosto)
		{
			// Each select method passes its arguments positionally to the named stored procedure
			// and fills this list with the rows it returns.
			LoadFromSP("corPostoAplicacao_SelectByrefPosto", refPosto);
		}
			
		/// <summary>
        /// Obtém o corPostoAplicacao por Aplicação
        /// </summary> 
        /// <param name="refAplicacao"></param>
        public void SelectByrefAplicacao(long refAplicacao)
		{
			LoadFromSP("corPostoAplicacao_SelectByrefAplicacao", refAplicacao);
		}
			
		/// <summary>
        /// Obtém o corPostoAplicacao para a listbox
        /// </summary> 
        public void SelectRowAll1()
		{
			// Takes no arguments, so the procedure decides which rows are returned.
			LoadFromSP("corPostoAplicacao_clist_SelectRowAll1"); 
		}
			
		/// <summary>
        /// Obtém o corPostoAplicacao por Posto
        /// </summary> 
        /// <param name="PostoID"></param>
        public void SelectRowByPosto(long PostoID)
		{
			LoadFromSP("corPostoAplicacao_clist_SelectRowByPosto", PostoID);
		}
			
		/// <summary>
        /// Obtém o corPostoAplicacao por posto e aplicação
        /// </summary> 
        /// <param name="PostoID"></param>
        /// <param name="AppID"></param>
        public void SelectRowByPostoAplicacao(long PostoID, long AppID)
		{
			// Argument order is PostoID first, then AppID, and it must match the procedure's
			// parameters.
			LoadFromSP("corPostoAplicacao_clist_SelectRowByPostoAplicacao", PostoID, AppID);
		}
			
		/// <summary>
        /// Obtém o corPostoAplicacao por tipo
        /// </summary> 
        /// <param name="Tipo"></param>
        public void SelectRowByTipo(Int32 Tipo)
		{
			// Tipo is sent as a 32-bit integer, unlike the other filters, which are long.
			LoadFromSP("corPostoAplicacao_clist_SelectRowByTipo", Tipo);
		}
	} 
} 
