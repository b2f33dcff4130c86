/*
 * Loads access records into a typed list by user, period, local or last rows, and offers static
 * helpers that build a list and return its first row or a yes/no answer. Most Select methods clear
 * the list first, and those taking a Utilizador leave it empty without querying when the user is
 * null. GetAntes and GetDepois search rows that are already loaded.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Types.Enums2;
using QuabeLor.Data;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Utilizadores
{
    public class UtilizadorAcessoList : tblUtilizadorAcessoList<UtilizadorAcesso>
    {

        #region ctor


        public UtilizadorAcessoList(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// Makes the base loader create UtilizadorAcesso items, so loaded rows get the typed
        /// properties.
        /// </summary>
        protected override UtilizadorAcesso CreateItem(Sige3Database database)
        {
            return new UtilizadorAcesso(database);
        }


        /// <summary>
        /// Hides the base method so the results replace earlier contents. A call through a
        /// base-type reference skips the Clear.
        /// </summary>
        public new void SelectAcessoUtilizadoresIn()
        {
            Clear();
            base.SelectAcessoUtilizadoresIn();
        }
        /// <summary>
        /// Clears first, so a null user leaves the list empty and no query runs.
        /// </summary>
        public void SelectByUtilizador(Utilizador ut)
        {
            Clear();
            if (ut == null) return;
            SelectRowByUtilizador(ut.UtilizadorID);
        }

        public void SelectByUtilizadorLast500(Utilizador ut)
        {
            Clear();
            if (ut == null) return;
            SelectRowByUtilizadorLast500(ut.UtilizadorID);
        }
        public void SelectByUtilizadorNaoExportado(Utilizador ut, long LastID)
        {
            Clear();
            if (ut == null) return;
            SelectRowByUtilizadorNaoExportado(ut.UtilizadorID, LastID);
        }

        public void SelectByPeriodo(DateTime Inicio, DateTime Fim)
        {
            Clear();
            SelectRowByPeriodo(Inicio, Fim);
        }


        public void SelectByUtilizadorPeriodo(Utilizador ut, DateTime Inicio, DateTime Fim)
        {
            Clear();
            if (ut == null) return;
            SelectRowByUtilizadorPeriodo(ut.UtilizadorID, Inicio, Fim);
        }

        public void SelectByUtilizadorPeriodoOFF(Utilizador ut, DateTime Inicio, DateTime Fim)
        {
            Clear();
            if (ut == null) return;
            SelectRowByUtilizadorPeriodoOFF(ut.UtilizadorID, Inicio, Fim);
        }

        public void SelectLast(Utilizador ut)
        {
            Clear();
            if (ut == null) return;
            SelectRowLastByUtlilizador(ut.UtilizadorID);
        }

        public void SelectLastValid(Utilizador ut)
        {
            Clear();
            if (ut == null) return;
            SelectRowLastValidByUtlilizador(ut.UtilizadorID);
        }

        /// <summary>
        /// Hides the base overload to add Clear and the null-user check, then queries by the user's
        /// id.
        /// </summary>
        public new void SelectRowByUtilizadorLast10(Utilizador ut)
        {
            Clear();
            if (ut == null) return;
            base.SelectRowByUtilizadorLast10(ut.UtilizadorID);
        }
        #endregion

        #region Functions
        /// <summary>
        /// True only when the query returns exactly one row and that row is an Entry. Zero rows or
        /// several rows give false.
        /// </summary>
        static public bool UtilizadorIn(Utilizador ut)
        {
            if (ut == null) return false;

            UtilizadorAcessoList lista = new UtilizadorAcessoList(ut.Database);
            
            lista.SelectAcessoUtilizadorIn(ut.UtilizadorID);
            return ((lista.Count == 1) && (lista[0].InOut == AccessTypes.Entry));
        }

        static public UtilizadorAcesso GetLast(Utilizador ut)
        {
            return GetLast(Sige3AppBase.Database, ut);
        }

        /// <summary>
        /// Returns the first row loaded by SelectLast, or null for no rows or a null user.
        /// </summary>
        static public UtilizadorAcesso GetLast(Sige3Database db, Utilizador ut)
        {
            UtilizadorAcessoList lista = new UtilizadorAcessoList(db);

            lista.SelectLast(ut);
            if (lista.Count == 0)
                return null;

            return lista[0];
        }

        /// <summary>
        /// Same as GetLast, but uses SelectLastValid.
        /// </summary>
        static public UtilizadorAcesso GetLastValid(Sige3Database db, Utilizador ut)
        {
            UtilizadorAcessoList lista = new UtilizadorAcessoList(db);

            lista.SelectLastValid(ut);
            if (lista.Count == 0)
                return null;

            return lista[0];
        }



        /// <summary>
        /// Unlike the Select methods above, does not clear first, so rows are added to the current
        /// contents.
        /// </summary>
        public void SelectLastValidNumber(int numero, int posto)
        {
            SelectRowByValidLastNumber(numero, posto);
        }

        public void SelectLastInValidNumber(int numero, int posto)
        {
            SelectRowByInValidLastNumber(numero, posto);
        }

        public static UtilizadorAcessoList GetByUser(Utilizador p)
        {
            UtilizadorAcessoList lista = new UtilizadorAcessoList(Sige3AppBase.Database);

            lista.SelectByUtilizador(p);

            return lista;
        }

        /// <summary>
        /// A null local returns before any query, and the list is not cleared in either case.
        /// </summary>
        public void SelectByLocalLast1000(AcessoLocal al)
        {
            if (al == null) return;

            SelectRowByLocalLast1000(al.ID);
        }

        /// <summary>
        /// Returns the first item in current list order whose Data is strictly earlier than data.
        /// This is the nearest earlier one only when the list is ordered newest first.
        /// </summary>
        internal UtilizadorAcesso GetAntes(DateTime data)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (data > this[i].Data)
                    return this[i];
            }

            return null;
        }

        /// <summary>
        /// Returns the first item in current list order whose Data is strictly later than data. An
        /// equal time matches neither this method nor GetAntes.
        /// </summary>
        internal UtilizadorAcesso GetDepois(DateTime data)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Data > data)
                    return this[i];
            }

            return null;
        }
        #endregion

        #region AcessosApagarDepoisdeDadosGarage
        public void SelectByUtilizadordata(Utilizador ut, DateTime data)
        {
            Clear();
            if (ut == null) return;
            SelectRowByUtilizadorData(ut.UtilizadorID, data);
        }
        #endregion
    }
}
