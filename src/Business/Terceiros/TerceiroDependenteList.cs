/*
 * Typed list of TerceiroDependente rows, filled by terceiro or by utilizador and searched by
 * TerceiroDependenteID. The instance Select methods clear the list before querying. The static
 * GetByUser and GetByTerceiro create a list on the application-wide database and fill it.
 * TerceiroDependente.ExisteNome uses SelectByTerceiro(long) to find the existing links of one
 * terceiro.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Terceiros
{
    public class TerceiroDependenteList : QuabeLor.Data.Sige3.tblTerceiroDependenteList<TerceiroDependente>
    {
        public TerceiroDependenteList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        protected override TerceiroDependente CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new TerceiroDependente(database);
        }

        #region PROPERTIES
        public List<object> AsGeneric
        {
            get
            {
                return this.GetAsGeneric();
            }
        }
        private List<object> GetAsGeneric()
        {
            List<object> lst = new List<object>();
            for (int i = 0; i < this.Count; i++)
                lst.Add(this[i]);
            return lst;
        }
        #endregion

        #region CLONE
        public TerceiroDependenteList Clone()
        {
            return (TerceiroDependenteList)this.MemberwiseClone();
        }
        #endregion

        #region CONTAINS
        public bool Contains(TerceiroDependente item)
        {
            return this.IndexOf(item) != -1;
        }
        #endregion

        #region SELECT
        /// <summary>
        /// Clears first; a null terceiro leaves the list empty instead of querying.
        /// </summary>
        public void SelectByTerceiro(Terceiro terceiro)
        {
            this.Clear();
            if (terceiro == null)
                return;
            this.SelectRowByTerceiro(terceiro.TerceiroID);
        }
        /// <summary>
        /// There is no guard on the ID; it goes to the query as given, including 0.
        /// </summary>
        public void SelectByTerceiro(long id)
        {
            this.Clear();
            this.SelectRowByTerceiro(id);
        }
        public void SelectByUtilizador(QuabeLor.Business.Utilizadores.Utilizador utilizador)
        {
            this.Clear();
            if (utilizador == null)
                return;
            this.SelectRowByUtilizador(utilizador.UtilizadorID);
        }
        #endregion

        #region GET
        public int IndexOfID(long ID)
        {
            int res = -1;
            // Linear scan that stops once res is set, so the first matching index wins; -1 if none
            // matches.
            for (int i = 0; i < Count && res == -1; i++)
                if (this[i].TerceiroDependenteID == ID)
                    res = i;
            return res;
        }

        /// <summary>
        /// Compares by TerceiroDependenteID, not by reference.
        /// </summary>
        public int IndexOf(TerceiroDependente item)
        {
            if (item == null)
                return -1;

            return this.IndexOfID(item.TerceiroDependenteID);
        }
        #endregion

        #region ------------ STATIC GET METHODS ------------

        /// <summary>
        /// Calls the base SelectByrefUtilizador with p.ID rather than SelectByUtilizador. Because p
        /// is dereferenced, a null p throws NullReferenceException.
        /// </summary>
        public static TerceiroDependenteList GetByUser(QuabeLor.Business.Utilizadores.Utilizador p)
        {
            var Lst = new TerceiroDependenteList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            Lst.SelectByrefUtilizador(p.ID);
            return Lst;
        }
        /// <summary>
        /// A null p yields an empty list through the guard in SelectByTerceiro.
        /// </summary>
        public static TerceiroDependenteList GetByTerceiro(Terceiro p)
        {
            var Lst = new TerceiroDependenteList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            Lst.SelectByTerceiro(p);
            return Lst;
        }
        #endregion
    }
}
