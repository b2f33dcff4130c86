/*
 * Abstract typed list of holiday profiles; SelectRowAll1 fills it through LoadFromSP with a named
 * procedure that takes no arguments.
 */
using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblFeriasPerfilList<T> : DBEntityListBase<T, Sige3Database> where T : tblFeriasPerfil
  {
    public tblFeriasPerfilList(Sige3Database Database)
      : base(Database)
    {
    }

		#region Generated
	public void SelectRowAll1()
        {
            LoadFromSP("tblFeriasPerfil_clist_SelectRowAll1");
        }

		#endregion
		
	}
  

}
