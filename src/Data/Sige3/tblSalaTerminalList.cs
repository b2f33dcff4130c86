//    
// Generated 25/01/2017 15:29:58
// by:		versus 9.9.9.9	R=2000873
// Driver:	CSharp	R=2000873
//

using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Classe DBEntityBase do Objecto de Negócio tblSalaTerminalList.
    /// implementa os membros base do BO.
    /// Esta classe é a base das listas
    /// </summary>
    [Serializable]
    public abstract class tblSalaTerminalList<T> : DBEntityListBase<T,Sige3Database> where T : tblSalaTerminal
    {

        /// <summary>
        /// Constructor para  classes do tipo List em que é necessário indicar o tipo.
        /// </summary>
        public tblSalaTerminalList(Sige3Database Database) : base(Database)
		{
		 
		}

        //** SP SelectByrefMxReader
        /// <summary>
        /// Executar SP SelectByrefMxReader.
        /// </summary>
        public void SelectByrefMxReader(long refMxReader) 
        {
            // This procedure name has no "clist" part. The argument is the reader reference to
            // match.
            LoadFromSP( "tblSalaTerminal_SelectByrefMxReader",new object[]{refMxReader});
        }
         //** SP SelectByrefSala
        /// <summary>
        /// Executar SP SelectByrefSala.
        /// </summary>
        public void SelectByrefSala(long refSala) 
        {
            // This loads the terminals of one room.
            LoadFromSP( "tblSalaTerminal_SelectByrefSala",new object[]{refSala});
        }
         //** SP SelectByBioTerminal
        /// <summary>
        /// Executar SP SelectByBioTerminal.
        /// </summary>
        public void SelectByBioTerminal(long ID) 
        {
            // The parameter named ID is a bio-terminal reference, not a terminal ID.
            LoadFromSP( "tblSalaTerminal_clist_SelectByBioTerminal",new object[]{ID});
        }
         //** SP SelectByCan
        /// <summary>
        /// Executar SP SelectByCan.
        /// </summary>
        public void SelectByCan(long ID) 
        {
            // ID here is a Can reference value.
            LoadFromSP( "tblSalaTerminal_clist_SelectByCan",new object[]{ID});
        }
         //** SP SelectByrefEthernet
        /// <summary>
        /// Executar SP SelectByrefEthernet.
        /// </summary>
        public void SelectByrefEthernet(long ID) 
        {
            // ID here is an Ethernet reference value.
            LoadFromSP( "tblSalaTerminal_clist_SelectByrefEthernet",new object[]{ID});
        }
    }
}
