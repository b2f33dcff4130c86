/*
 * Typed view base over tblUtilizadoresDentro rows, derived from DBViewBase. SelectAll passes one
 * parameterless stored procedure name to the inherited LoadFromSP.
 */
using System;
using BusinessLayer;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public  abstract class tblUtilizadoresDentroList<T> : DBViewBase<T, Sige3Database>
		where T: tblUtilizadoresDentro
	{
        public tblUtilizadoresDentroList(Sige3Database Database)
            :
            base(Database)
        {
        }

        public void SelectAll()
        {
            this.LoadFromSP("tblUtilizadoresDentro_clist_SelectAll");
        }
	}
}
