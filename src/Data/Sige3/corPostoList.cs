namespace QuabeLor.Data.Sige3
{ 
	using System; 

	/// <summary>
    /// Classe lista base Posto
    /// </summary>
	[Serializable()]
	public abstract class corPostoList<T> : DBEntityListBase<T, Sige3Database> where T : corPosto
	{  
		
		public corPostoList(Sige3Database Database) : base(Database)
		{
		}	
		/// <summary>
        /// Obtém o corPosto por Estabelecimento
        /// </summary> 
        /// <param name="refEstablecimento"></param>
        public void SelectByrefEstablecimento(long refEstablecimento)
		{
			// Argument name keeps the spelling refEstablecimento used by the procedure name.
			LoadFromSP("corPosto_SelectByrefEstablecimento", refEstablecimento);
		}
			
		/// <summary>
        /// Obtém o corPosto para a listbox
        /// </summary> 
        public void SelectRowAll1()
		{
			LoadFromSP("corPosto_clist_SelectRowAll1"); 
		}
			
		/// <summary>
        /// Obtém o corPosto para a listbox
        /// </summary> 
        /// <param name="redeID"></param>
        public void SelectRowByClientesAcessosBio(long redeID)
		{
			// The ClientesAcessos and ClientesRefeitorios variants each take one network or point
			// ID, and each calls its own procedure; callers pick by network kind.
			LoadFromSP("corPosto_clist_SelectRowByClientesAcessosBio", redeID);
		}
			
		/// <summary>
        /// Obtém o corPosto para a listbox
        /// </summary> 
        /// <param name="RedeCanID"></param>
        public void SelectRowByClientesAcessosCAN(long RedeCanID)
		{
			LoadFromSP("corPosto_clist_SelectRowByClientesAcessosCAN", RedeCanID);
		}
			
		/// <summary>
        /// Obtém o corPosto para a listbox
        /// </summary> 
        /// <param name="redeID"></param>
        public void SelectRowByClientesAcessosETHERNET(long redeID)
		{
			LoadFromSP("corPosto_clist_SelectRowByClientesAcessosETHERNET", redeID);
		}
			
		/// <summary>
        /// Obtém o corPosto para a listbox
        /// </summary> 
        /// <param name="redeID"></param>
        public void SelectRowByClientesAcessosMxReader(long redeID)
		{
			LoadFromSP("corPosto_clist_SelectRowByClientesAcessosMxReader", redeID);
		}
			
		/// <summary>
        /// Obtém o corPosto para a listbox
        /// </summary> 
        /// <param name="PontoID"></param>
        public void SelectRowByClientesAcessosPonto(long PontoID)
		{
			LoadFromSP("corPosto_clist_SelectRowByClientesAcessosPonto", PontoID);
		}
			
		/// <summary>
        /// Obtém o corPosto para a listbox
        /// </summary> 
        /// <param name="redeID"></param>
        public void SelectRowByClientesRefeitoriosBio(long redeID)
		{
			LoadFromSP("corPosto_clist_SelectRowByClientesRefeitoriosBio", redeID);
		}
			
		/// <summary>
        /// Obtém o corPosto para a listbox
        /// </summary> 
        /// <param name="RedeCanID"></param>
        public void SelectRowByClientesRefeitoriosCAN(long RedeCanID)
		{
			LoadFromSP("corPosto_clist_SelectRowByClientesRefeitoriosCAN", RedeCanID);
		}
			
		/// <summary>
        /// Obtém o corPosto para a listbox
        /// </summary> 
        /// <param name="redeID"></param>
        public void SelectRowByClientesRefeitoriosETHERNET(long redeID)
		{
			LoadFromSP("corPosto_clist_SelectRowByClientesRefeitoriosETHERNET", redeID);
		}
			
		/// <summary>
        /// Obtém o corPosto para a listbox
        /// </summary> 
        /// <param name="redeID"></param>
        public void SelectRowByClientesRefeitoriosMxReader(long redeID)
		{
			LoadFromSP("corPosto_clist_SelectRowByClientesRefeitoriosMxReader", redeID);
		}
			
		/// <summary>
        /// Obtém o corPosto para a listbox
        /// </summary> 
        /// <param name="userid"></param>
        /// <param name="anolectivo"></param>
        public void SelectRowByDestinoByUtilizador(long userid, long anolectivo)
		{
			// userid goes first, then anolectivo, in the order the procedure expects.
			LoadFromSP("corPosto_clist_SelectRowByDestinoByUtilizador", userid, anolectivo);
		}
			
		/// <summary>
        /// Obtém o corPosto por Operador
        /// </summary> 
        /// <param name="OperadorID"></param>
        public void SelectRowByDisponiveisOperador(long OperadorID)
		{
			LoadFromSP("corPosto_clist_SelectRowByDisponiveisOperador", OperadorID);
		}
			
		/// <summary>
        /// Obtém o corPosto por IP
        /// </summary> 
        /// <param name="IP"></param>
        public void SelectRowByIP(string IP)
		{
			// IP is passed as a string, so matching depends on the procedure's text comparison.
			LoadFromSP("corPosto_clist_SelectRowByIP", IP);
		}
			
		/// <summary>
        /// Obtém o corPosto por Nome
        /// </summary> 
        /// <param name="Nome"></param>
        public void SelectRowByNome(string Nome)
		{
			LoadFromSP("corPosto_clist_SelectRowByNome", Nome);
		}
			
		/// <summary>
        /// Obtém o corPosto por Nome p/ ser utilizado na App Creditos4Online
        /// </summary> 
        /// <param name="Nome"></param>
        public void SelectRowByNome2(string Nome)
		{
			// A separate procedure from SelectRowByNome with the same argument; the two are not
			// interchangeable.
			LoadFromSP("corPosto_clist_SelectRowByNome2", Nome);
		}
	} 
} 
