/*
 * Wraps a UtilizadorAlerta record that has no validation: CanUpdate and CanDelete always pass, and
 * ErrorMsg always returns an empty string. The list type can load every row or rebuild a typed
 * list from a List<object>.
 */
using System.Collections.Generic;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Business.CentroCustos;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
namespace QuabeLor.Business.Utilizadores
{
    //----------------------------------------------------------------------
    /// <summary>
    /// Entity instance for tblUtilizadorAlerta.
    /// </summary>
    public  class UtilizadorAlerta  : tblUtilizadorAlerta
    {
        /// <summary>
        /// A private field that only the Can* methods set, and always to none, so NoError is always
        /// true.
        /// </summary>
        Errors Error;

        /// <summary>
        /// Create a new instance of UtilizadorAlerta.
        /// </summary>
        public UtilizadorAlerta(Sige3Database db) : base(db)
        {
           
        }
       
        //----------------------------------------------------------------------
        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }
        //----------------------------------------------------------------------
		
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        //----------------------------------------------------------------------
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
            }
            // No error has a message, so every value gives an empty string.
            return "";
        }
        //----------------------------------------------------------------------
		
        public override bool CanUpdate()
        {
            // There is no update rule; Error is only reset.
            Error = Errors.none;
            return (NoError);
        }
        //----------------------------------------------------------------------
        public override bool CanDelete()
        {
            // There is no delete rule either.
            Error = Errors.none;
            return (NoError);
        }

        //----------------------------------------------------------------------
        public override IDBEntityListBase GetListInstance()
        {
            return new UtilizadorAlertaList(Database);
        }
		public override string DisplayName
        {
            get
            {
                return "";
            }
        }
        //------------------------------------------
        public enum Errors
        {
            none,
        }
    }
}
namespace QuabeLor.Business.Utilizadores
{
    //----------------------------------------------------------------------
    /// <summary>
    /// List of UtilizadorAlerta
    /// </summary>
    public class UtilizadorAlertaList : tblUtilizadorAlertaList<UtilizadorAlerta>
    {
        #region Constructors --------------------------------------------------
        public UtilizadorAlertaList(Sige3Database db): base(db)
        {
        }
        #endregion
        #region Methods -------------------------------------------------------
        protected override UtilizadorAlerta CreateItem(Sige3Database database)
        {
            return new UtilizadorAlerta(database);
        }
        //----------------------------------------------------------------------
        public static UtilizadorAlertaList FromGeneric(Sige3Database database, List<object> lista)
        {
            // Each element is cast to UtilizadorAlerta. An element of another type throws
            // InvalidCastException, and null elements are added as null.
            UtilizadorAlertaList l = new UtilizadorAlertaList(database);
            for (int i = 0; i < lista.Count; i++)
                l.Add((UtilizadorAlerta)lista[i]);
            return l;
        }
        //----------------------------------------------------------------------
        public static UtilizadorAlertaList GetAll()
        {
            // Loads every row from the application-wide database.
            UtilizadorAlertaList Result = new UtilizadorAlertaList(Sige3AppBase.Database);
            Result.SelectAll();
            return Result;
        }
        #endregion
    }
}
