/*
 * Abstract typed list of holiday entities with three loaders, each calling LoadFromSP with a named
 * procedure.
 */
using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblFeriasList<T> : DBEntityListBase<T, Sige3Database> where T : tblFerias
  {
    public tblFeriasList(Sige3Database Database)
      : base(Database)
    {
    }

		#region Generated
	/// <summary>
	/// SelectByrefFeriasPerfil and SelectRowByPerfil both take a profile id but call different
	/// procedures, so the method a caller picks decides which query runs.
	/// </summary>
	public void SelectByrefFeriasPerfil(long refFeriasPerfil)
        {
            LoadFromSP("tblFerias_SelectByrefFeriasPerfil", refFeriasPerfil);
        }

		#endregion
		
		#region Generated
	/// <summary>
	/// Takes no argument, so the procedure alone decides which rows are loaded.
	/// </summary>
	public void SelectRowAll1()
        {
            LoadFromSP("tblFerias_clist_SelectRowAll1");
        }

		#endregion
		
		#region Generated
	public void SelectRowByPerfil(long ID)
        {
            LoadFromSP("tblFerias_clist_SelectRowByPerfil", ID);
        }

		#endregion
		
	}
  

}
