/*
 * Collection of failed-access records with ID-based lookup, a copy as a list of objects, and a
 * query by IP and card number. Contains and IndexOf both reduce to IndexOfID, so items are matched
 * by ID rather than by reference.
 */
using System;
using System.Collections.Generic;


using QuabeLor;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Web
{
    // Classe de colecções AcessoPortalInvalido (regAcessoPortalInvalido)
    public class AcessoPortalInvalidoList : QuabeLor.Data.Sige3.regAcessoPortalInvalidoList<AcessoPortalInvalido>
	{
		public AcessoPortalInvalidoList(Sige3Database db) : base( db )
		{
		}

        /// <summary>
        /// Builds a new List&lt;object&gt; on every read, holding the same items in the same order.
        /// </summary>
        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }

        private List<object> GetAsGeneric()
        {
            List<object> gList = new List<object>();
            for (int i = 0; i < Count; i++)
                gList.Add(this[i]);
            return gList;
        }

		public AcessoPortalInvalidoList Clone()
		{
			return (AcessoPortalInvalidoList)MemberwiseClone();
		}

		public bool Contains(AcessoPortalInvalido item)
		{
			return IndexOf(item) != -1;
		}

		/// <summary>
		/// Linear scan that stops at the first match. For IDs [4, 9, 9], searching 9 gives 1 and
		/// searching 7 gives -1.
		/// </summary>
		public int IndexOfID( Int64 ID )
		{
			Int32 index = -1;
			for( int i=0; i<Count && index==-1; i++ )
			if( this[i].ID == ID ) index = i;
			return index;
		}

		/// <summary>
		/// A null item gives -1. A different object with an equal ID counts as found.
		/// </summary>
		public int IndexOf( AcessoPortalInvalido item )
		{
			if( item == null ) return -1;
			return IndexOfID( item.ID );
		}

        public static AcessoPortalInvalidoList SelectAll( Sige3Database db )
        {
            AcessoPortalInvalidoList retList = new AcessoPortalInvalidoList(db);
            retList.SelectAll();
            return retList;
        }

		/// <summary>
		/// Lets the base list create AcessoPortalInvalido objects as rows are read.
		/// </summary>
		protected override AcessoPortalInvalido CreateItem(Sige3Database database)
		{
			return new AcessoPortalInvalido(database);
		}

        public static AcessoPortalInvalidoList GetAll()
        {
            return SelectAll(Sige3AppBase.Database);
        }

        /// <summary>
        /// Returns the rows recorded for this IP and card pair, and the caller decides from them
        /// whether access is blocked.
        /// </summary>
        public static AcessoPortalInvalidoList GetListaBloqueado(string ip, string cardnumber)
        {
            AcessoPortalInvalidoList retList = new AcessoPortalInvalidoList(Sige3AppBase.Database);
            retList.SelectRowByIPCard(ip, cardnumber);
            return retList;
        }
    }
}
