/*
 * Internal list of schedule products, with a selection of what a user can buy and a lookup by
 * product. Also holds the delivery record type, which runs Standard.FillUpd before each update and
 * has no validation rules.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Sige3.Encomendas;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Sige3.Data
{
	internal class tblEncomendasScheduleProduto_List : tblEncomendaScheduleProdutoList<tblEncomendasScheduleProduto>
	{

        internal tblEncomendasScheduleProduto_List() : base(Sige3AppBase.Database) { }
        protected override tblEncomendasScheduleProduto CreateItem(Sige3Database database)
        {
			return new tblEncomendasScheduleProduto(database);
		}

		/// <summary>
		/// Exposes the base SelectAll within the assembly.
		/// </summary>
		internal void SelectAll()
		{
			base.SelectAll();
		}

        /// <summary>
        /// Fills the list with the schedule products selected for sale to the given user ID.
        /// </summary>
        public void SelectForSale(long UtilizadorID)
        {
            SelectRowByForSale(UtilizadorID);
        }

        /// <summary>
        /// Linear search returning the first position whose refProduto matches, or -1 when none
        /// does.
        /// </summary>
        internal int IndexOfProduto(long p)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].refProduto == p)
                    return i;
            }
            return -1;
        }
    }


    internal class tblEncomendaDeliver : QuabeLor.Data.Sige3.tblEncomendaDeliver, IDataUpd
    {
        public tblEncomendaDeliver(Sige3Database db)
            : base(db)
        {

        }

        internal tblEncomendaDeliver()
            : this(Sige3AppBase.Database)
        {
        }

        /// <summary>
        /// Standard.FillUpd runs on the record before every base update.
        /// </summary>
        public override bool Update()
        {
            Standard.FillUpd(this);
            return base.Update();
        }
        public override IDBEntityListBase GetListInstance()
        {
            return new tblEncomendaDeliver_List();
        }
        public override string DisplayName
        {
            get { return ""; }
        }

        public override bool CanDelete()
        {
            return true;
        }
        public override bool CanUpdate()
        {
            return true;
        }
        public override string ErrorMsg()
        {
            return "";
        }
        public override bool NoError
        {
            get
            {
                return true;
            }
        }
    }
}
