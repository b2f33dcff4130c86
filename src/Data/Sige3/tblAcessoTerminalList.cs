using System;
using QuabeLor.Data;
#region usings


#endregion usings


namespace QuabeLor.Data.Sige3
{
	///<summary>
	///Class that is superclass of the developer created editable class list.
	///Defines the entity lists conversions and properties for the AcessoTerminal entity list.
	///</summary>
    [Serializable]
	public abstract class tblAcessoTerminalList<T>:DBEntityListBase<T,Sige3Database> where T:tblAcessoTerminal
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Database">QuabeLor database containing information about the session.</param>
        public tblAcessoTerminalList(Sige3Database Database) : base(Database) { }

		///<summary>
		///Call the Select method for tblAcessoTerminalList entity.
		///<para>Select all registers where the field refAcessoPonto has the desired value.</para>
		///</summary>
		///<param name="refAcessoPonto">long with the value of refAcessoPonto to compare</param>
		public void SelectByrefAcessoPonto(Int64 refAcessoPonto) { LoadFromSP("tblAcessoTerminal_SelectByrefAcessoPonto", refAcessoPonto); }

		///<summary>
		///Call the Select method for tblAcessoTerminalList entity.
		///<para>Select all registers where the field refRedeCanCard has the desired value.</para>
		///</summary>
		///<param name="refRedeCanCard">long with the value of refRedeCanCard to compare</param>
		public void SelectByrefRedeCanCard(Int64 refRedeCanCard) { LoadFromSP("tblAcessoTerminal_SelectByrefRedeCanCard", refRedeCanCard); }

		///<summary>
		///Call the Select method for tblAcessoTerminalList entity.
		///<para>Select all registers where the field refRedeEthernet has the desired value.</para>
		///</summary>
		///<param name="refRedeEthernet">long with the value of refRedeEthernet to compare</param>
		public void SelectByrefRedeEthernet(Int64 refRedeEthernet) { LoadFromSP("tblAcessoTerminal_SelectByrefRedeEthernet", refRedeEthernet); }

		///<summary>
		///Call the clist_Select method for tblAcessoTerminalList entity.
		///<para>Select all Rows</para>
		///</summary>
		public void SelectRowAll1() { LoadFromSP("tblAcessoTerminal_clist_SelectRowAll1"); }

		///<summary>
		///Call the Select method for tblAcessoTerminalList entity.
		///<para>Select all registers where the field refAcessoPonto has the desired value.</para>
		///</summary>
		///<param name="ID">Long with the value of refAcessoPonto to compare</param>
		public void SelectRowByAcessoPonto(Int64 ID) { LoadFromSP("tblAcessoTerminal_clist_SelectRowByAcessoPonto", ID); }

		///<summary>
		///Call the Select method for tblAcessoTerminalList entity.
		///<para>Select all registers where the field refBioTerminal has the desired value.</para>
		///</summary>
		///<param name="ID">Long with the value of refBioTerminal to compare</param>
		public void SelectRowByBioTerminal(Int64 ID) { LoadFromSP("tblAcessoTerminal_clist_SelectRowByBioTerminal", ID); }

		///<summary>
		///Call the Select method for tblAcessoTerminalList entity.
		///<para>Select all registers where the field refLocal has the desired value.</para>
		///</summary>
		///<param name="ID">Long with the value of refLocal to compare</param>
		public void SelectRowByLocal(Int64 ID) { LoadFromSP("tblAcessoTerminal_clist_SelectRowByLocal", ID); }

		///<summary>
		///Call the Select method for tblAcessoTerminalList entity.
		///<para>Select all registers where the field refMxReader has the desired value.</para>
		///</summary>
		///<param name="ID">Long with the value of refMxReader to compare</param>
		public void SelectRowByMxReader(Int64 ID) { LoadFromSP("tblAcessoTerminal_clist_SelectRowByMxReader", ID); }

		///<summary>
		///Call the Select method for tblAcessoTerminalList entity.
		///<para>Select all registers where the field refRedeCanCard has the desired value.</para>
		///</summary>
		///<param name="ID">Long with the value of refRedeCanCard to compare</param>
		public void SelectRowByRedeCanCard(Int64 ID) { LoadFromSP("tblAcessoTerminal_clist_SelectRowByRedeCanCard", ID); }

		///<summary>
		///Call the Select method for tblAcessoTerminalList entity.
		///<para>Select all registers where the field refRedeEthernet has the desired value.</para>
		///</summary>
		///<param name="ID">Long with the value of refRedeEthernet to compare</param>
		public void SelectRowByRedeEthernet(Int64 ID) { LoadFromSP("tblAcessoTerminal_clist_SelectRowByRedeEthernet", ID); }

		///<summary>
		///Call the Select method for tblAcessoTerminalList entity.
		///<para>Select all registers where the field refRefeitorio has the desired value.</para>
		///</summary>
		///<param name="ID">Long with the value of refRefeitorio to compare</param>
		public void SelectRowByRefeitorio(Int64 ID) { LoadFromSP("tblAcessoTerminal_clist_SelectRowByRefeitorio", ID); }

		///<summary>
		///Call the Select method for tblAcessoTerminalList entity.
		///<para>Select all registers where the field Tipo has the desired value.</para>
		///</summary>
		///<param name="Tipo">Int with the value of Tipo to compare</param>
		public void SelectRowByTipo(Int32 Tipo) { LoadFromSP("tblAcessoTerminal_clist_SelectRowByTipo", Tipo); }

		///<summary>
		///Call the Select method for tblAcessoTerminalList entity.
		///<para>Select all registers where the field PostoID has the desired value.</para>
		///</summary>
		///<param name="PostoID">Long with the value of PostoID to compare</param>
		public void SelectRowRefeitorioByPosto(Int64 PostoID) { LoadFromSP("tblAcessoTerminal_clist_SelectRowRefeitorioByPosto", PostoID); }

    }
}
