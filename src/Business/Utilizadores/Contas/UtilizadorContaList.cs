/*
 * A list of user accounts loaded through the data-layer base class, with helpers to select by user
 * or plan and to filter by plan type or account type. Static factories build a list on the
 * application database and load everything, or the rows for one user. Plan-type filters run in
 * memory after loading every account. The interface members expose the item type, a page count and
 * id lookup.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Types.Enums2;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Planos;

namespace QuabeLor.Business.Utilizadores.Contas
{
    public class UtilizadorContaList : QuabeLor.Data.Sige3.tblUtilizadorContaList<UtilizadorConta>,
                                          ItblUtilizadorContaList
    {
        /// <summary>
        /// Plain storage behind Pages; nothing in this class sets it other than the setter.
        /// </summary>
        private int _Pages;

   
        public UtilizadorContaList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        protected override UtilizadorConta CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new UtilizadorConta(database);
        }

        /// <summary>
        /// Each read builds a new List&lt;object&gt; that holds the same items, so changes to that
        /// list do not affect this one.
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
            var res = new List<object>();
            for (int i = 0; i < this.Count; i++)
            {
                res.Add(this[i]);
            }

            return res;
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so reference-type fields of the clone point to the
        /// same objects as the original's.
        /// </summary>
        public new UtilizadorContaList Clone()
        {
            return (UtilizadorContaList)this.MemberwiseClone();
        }

        /// <summary>
        /// Clears first, so a null user leaves the list empty instead of keeping old rows. Every
        /// loaded account is given the same Utilizador instance through FillUtilizador.
        /// </summary>
        public void SelectByUtilizador(Utilizador utilizador)
        {
            this.Clear();
            if (utilizador == null) return;
           
            this.SelectRowByUtilizador(utilizador.UtilizadorID);
            foreach (var item in this )
            {
                item.FillUtilizador(utilizador);
            }
      
        }

        public static UtilizadorContaList GetByPlanoTipos(PlanoTipos plano)
        {
            var q = new UtilizadorContaList(MioApplication.Database);
            q.SelectAll();

            var res = new UtilizadorContaList(MioApplication.Database);

            // Accounts without a plan are skipped, so the check on Plano comes before the one on
            // Tipo.
            foreach (var item in q)
            {
                
                if (item.Plano != null)
                if (item.Plano.Tipo == plano) res.Add (item );
            }

            return res;
        }

        /// <summary>
        /// Results are grouped in the order of the planos list, so a type listed twice adds its
        /// matching accounts twice. For example, [A, B, A] yields A's accounts, then B's, then A's
        /// again.
        /// </summary>
        public static UtilizadorContaList GetByPlanoTipos(List<PlanoTipos> planos)
        {
            var q = new UtilizadorContaList(MioApplication.Database);
            var res = new UtilizadorContaList(MioApplication.Database);

            q.SelectAll();
            foreach (var plano in planos)
            {
                var data=q.FindAll(p => p.Plano != null && p.Plano.Tipo == plano);

                if (data != null) res.AddRange(data);
            }


            return res;
        }

        /// <summary>
        /// Like SelectByUtilizador, this clears first, and a null plan leaves the list empty.
        /// </summary>
        public void SelectByPlano(Plano plano)
        {
            this.Clear();
            if (plano == null) return;

            this.SelectRowByPlano(plano.PlanoID);
        }


        /// <summary>
        /// Returns the index of the first account of the given type that has a plan. Accounts of
        /// that type with no plan are passed over, so the result is -1 when every match lacks a
        /// plan.
        /// </summary>
        public int IndexOfTipo(ContaTipos tipo)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Tipo == tipo)
                {
                    if (this[i].Plano != null) return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns null when IndexOfTipo finds no match.
        /// </summary>
        public UtilizadorConta GetByTipo(ContaTipos tipo)
        {
            int i = IndexOfTipo(tipo);
            if (i > -1) return this[i];
            return null;
        }

        /// <summary>
        /// Unlike GetByUser, this builds the list on the database passed in instead of the
        /// application one.
        /// </summary>
        internal static UtilizadorContaList SelectByUtilizador(QuabeLor.Data.Sige3.Sige3Database db,
            Utilizador ut)
        {
            UtilizadorContaList r = new UtilizadorContaList(db);
            r.SelectByUtilizador(ut);
            return r;
        }

        #region ItblUtilizadorContaList Members

        /// <summary>
        /// Hides the base method with new and forwards to it, so the interface member runs the base
        /// update logic.
        /// </summary>
        public new void GetUpdates(DateTime LastUpdate)
        {
            base.GetUpdates(LastUpdate);
        }

        public bool Contains(long ID)
        {
            return IndexOfID(ID) >= 0;
        }

        public string ItemTypeName
        {
            get
            {
                return ItemType.Name;
            }
        }

        public Type ItemType
        {
            get
            {
                return typeof(UtilizadorConta);
            }
        }

        public int Pages
        {
            get
            {
                return _Pages;
            }
            set
            {
                _Pages = value;
            }
        }

        #endregion

        /// <summary>
        /// Loads every account, then narrows the same list with Filter on the account type.
        /// </summary>
        public static UtilizadorContaList GetAllByTipo(ContaTipos contaTipos)
        {
            var q = new UtilizadorContaList(MioApplication.Database);
            q.SelectAll();

            q.Filter((UtilizadorConta p) => p.Tipo== contaTipos );
            return q;
        }

        public static UtilizadorContaList GetAll()
        {
            var q = new UtilizadorContaList (MioApplication.Database);
            q.SelectAll();
            return q;
        }

        /// <summary>
        /// A null user gives an empty list, as SelectByUtilizador clears and returns early.
        /// </summary>
        public static UtilizadorContaList GetByUser(Utilizador p)
        {
            UtilizadorContaList r = new UtilizadorContaList(MioApplication.Database);
            r.SelectByUtilizador(p);
            return r;
        }
    }
}
