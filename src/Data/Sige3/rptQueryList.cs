/*
 * Collection of rptQuery rows. It is loaded either by a procedure that takes no arguments or by
 * one that filters on the integer Tipo.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using QuabeLor.Data;
    

    [Serializable()]
    public abstract class rptQueryList<T> : DBEntityListBase<T, Sige3Database>
        where T : rptQuery
    {
        public rptQueryList(Sige3Database Database)
            : base(Database)
        {
        }
		
		public void SelectRowAll1()
		{
			LoadFromSP("rptQuery_clist_SelectRowAll1", new Object[] {});
		}

		/// <summary>
		/// Tipo is passed as an int, which matches the Int32 type of the rptQuery.Tipo property.
		/// </summary>
		public void SelectRowbyTipo(int Tipo)
		{
			LoadFromSP("rptQuery_clist_SelectRowbyTipo", new Object[] { Tipo });
		}
    }
}
