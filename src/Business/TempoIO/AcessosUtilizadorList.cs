using System.Collections.Generic;
using System.Data.SqlClient;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;
using QuabeLor.Types;
using QuabeLor.Business;
using QuabeLor.Applications;

namespace QuabeLor.Business.TempoIO
{
    // ****************************************************************************************
    // objecto na BD: NewSige3.dbo.AcessosUtilizador
    // ****************************************************************************************
	public class AcessosUtilizadorList : tblAcessosUtilizadorList<AcessosUtilizador>
	{
		/// <summary>
		/// List of a user's access points, indexed by AcessosUtilizadorID.
		/// </summary>
		public AcessosUtilizadorList(Sige3Database db) : base(db)
		{ }

		protected override AcessosUtilizador CreateItem(Sige3Database database)
		{
			return new AcessosUtilizador(database);
		}

		//*********************** AsGeneric **********************
		public List<object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}
		//*********************** GetAsGeneric **********************
		private List<object> GetAsGeneric()
		{
			List<object> l = new List<object>();
			for (int i = 0; i < this.Count; i++)
				l.Add(this[i]);
			return l;
		} // private List<object> GetAsGeneric()
        // ******************************** Clone *********************************
        public AcessosUtilizadorList Clone()
        {
            // A new list of its own; the clone shares the same item objects.
            AcessosUtilizadorList l = new AcessosUtilizadorList(Database);
            l.AddRange(this);
            return l;
        } // public AcessosUtilizadorList Clone()
        // ******************************** Contains *********************************
        public bool Contains(AcessosUtilizador item)
        {
            return IndexOf(item) != -1;
        } // public bool Contains(AcessosUtilizador item)
        // ******************************** IndexOf *********************************
        public int IndexOfID(long ID)
        {
            // Linear scan on AcessosUtilizadorID that stops at the first match; returns -1 when
            // absent.
            int ret = -1;
            for (int i = 0; i < Count && ret == -1; i++)
                if (this[i].AcessosUtilizadorID == ID)
                    ret = i;
            return ret;
        } // public int IndexOfID(long ID)
        // ******************************** IndexOf *********************************
        public int IndexOf(AcessosUtilizador item)
        {
            // A null item counts as not found.
            if (item == null)
                return -1;
            return IndexOfID (item.AcessosUtilizadorID);
        } // public int IndexOf(AcessosUtilizador item)
        // ******************************** SelectAll *********************************
        public static AcessosUtilizadorList SelectAll(Sige3Database dB)
        {
			AcessosUtilizadorList ret = new AcessosUtilizadorList(dB);
            ret.SelectAll();
            return ret;
        } // public static AcessosUtilizadorList SelectAll(Sige3Database dB)

        /// <summary>
        /// Cria e carrega uma lista de AcessosUtilizador com base no utilizador pedido.
        /// </summary>
        /// <param name="p"></param>
        /// <returns>AcessosUtilizador</returns>
        public static AcessosUtilizador GetByrefUtilizador(long p)
        {
            // Only the first row of the user, or null when there is none.
            AcessosUtilizadorList li = new AcessosUtilizadorList(Sige3AppBase.Database);
            li.SelectByrefUtilizador(p);
            if (li.Count > 0)
                return li[0];

            return null;
        }
        /// <summary>
		/// Cria e carrega uma lista de AcessosUtilizador com base no utilizador pedido.
        /// </summary>
        /// <param name="p"></param>
         /// <returns>AcessosUtilizadorList</returns>
        public static AcessosUtilizadorList GetByUtilizador(QuabeLor.Business.Utilizadores.Utilizador p)
        {
			AcessosUtilizadorList li = new AcessosUtilizadorList(Sige3AppBase.Database);
            // p must not be null; only its UtilizadorID is used.
            li.SelectByrefUtilizador(p.UtilizadorID);
            return li;
        }

        /// <summary>
		/// Cria e carrega uma lista de AcessosUtilizador com base acessoPontoID.
        /// </summary>
        /// <param name="p"></param>
        /// <returns>AcessosUtilizadorList</returns>
		public static AcessosUtilizadorList GetByrefAcessoPonto(QuabeLor.Business.ControloAcessos.AcessoPonto p)
        {
            AcessosUtilizadorList li = new AcessosUtilizadorList(Sige3AppBase.Database);
            // p must not be null; only its AcessoPontoID is used.
            li.SelectByrefAcessoPonto(p.AcessoPontoID);
            return li;
        }
    }
}
