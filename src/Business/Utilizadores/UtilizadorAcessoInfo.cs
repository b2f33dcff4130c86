/*
 * Wraps a UtilizadorAcessoInfo record, with Matricula as its display text and its only required
 * field, plus a list type that loads these rows. CanUpdate records Errors.Nome when Matricula is
 * empty, and ErrorMsg maps it to a resource string; CanDelete always passes. The list finds rows
 * by ID and can load the rows that belong to one UtilizadorAcesso.
 */
using System;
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
    /// Entity instance for tblUtilizadorAcessoInfo.
    /// </summary>
    public  class UtilizadorAcessoInfo  : tblUtilizadorAcessoInfo
    {
        /// <summary>
        /// Defaults to none, so NoError holds until CanUpdate records a failure.
        /// </summary>
        public  UtilizadorAcessoInfo.Errors Error;
        /// <summary>
        /// Create a new instance of UtilizadorAcessoInfo.
        /// </summary>
        public UtilizadorAcessoInfo(Sige3Database db): base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
            // Matricula starts as an empty string, so a new object fails CanUpdate until it is
            // filled in.
            Matricula = "";
        }
        public UtilizadorAcessoInfo Clone()
        {
            // This is a shallow copy of all fields.
            return (UtilizadorAcessoInfo)this.MemberwiseClone();
        }
		
        public bool Equals(UtilizadorAcessoInfo UtilizadorAcessoInfo)
        {
            if (UtilizadorAcessoInfo == null) return false;
            // Objects are equal when their IDs match; a null argument gives false.
            return UtilizadorAcessoInfo.ID == this.ID;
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
                case Errors.Nome: return MioResources.É_necessário_introduzir_um_nome;
            }
            return "";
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
		
        public override bool CanUpdate()
        {
            Error = Errors.none;
            // Reads Matricula.Length, so Matricula is expected to be non-null here; the
            // constructor starts it as "".
            if (NoError && Matricula.Length == 0) Error = Errors.Nome;
            return (NoError);
        }
        //----------------------------------------------------------------------
        public override bool CanDelete()
        {
            Error = Errors.none;
            return (NoError);
        }
        //----------------------------------------------------------------------
        public static UtilizadorAcessoInfo Select(Sige3Database db, long ID)
        {
            UtilizadorAcessoInfo item = new UtilizadorAcessoInfo(db);
            // Returns null when no row has that ID, the same as GetByID below.
            if (!item.Select(ID)) item = null;
            return item;
		}
        //----------------------------------------------------------------------
        public override IDBEntityListBase GetListInstance()
        {
            return new UtilizadorAcessoInfoList(Database);
        }
		public override string DisplayName
        {
            get
            {
                return Matricula;
            }
        }
        //----------------------------------------------------------------------
        internal static UtilizadorAcessoInfo GetByID(Sige3Database db, long id)
        {
            // Returns null when the row is not found.
            UtilizadorAcessoInfo item = new UtilizadorAcessoInfo(db);
            if (item.Select(id)) return item;
            return null;
        }
        //------------------------------------------
        public enum Errors
        {
            none,
            Nome
        }
    }
}
namespace QuabeLor.Business.Utilizadores
{
    //----------------------------------------------------------------------
    /// <summary>
    /// List of UtilizadorAcessoInfo
    /// </summary>
    public class UtilizadorAcessoInfoList : tblUtilizadorAcessoInfoList<UtilizadorAcessoInfo>
    {
        #region Constructors --------------------------------------------------
        public UtilizadorAcessoInfoList(Sige3Database db): base(db)
        {
        }
        #endregion
        #region Methods -------------------------------------------------------
        protected override UtilizadorAcessoInfo CreateItem(Sige3Database database)
        {
            return new UtilizadorAcessoInfo(database);
        }
        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }
        private List<object> GetAsGeneric()
        {
            // Creates a new list on each read, so changes to it leave this list untouched.
            List<object> L = new List<object>();
            for (int i = 0; i < this.Count; i++)
                L.Add(this[i]);
            return L;
        }
        //----------------------------------------------------------------------
        public new UtilizadorAcessoInfoList Clone()
        {
            // This is a shallow copy, so the clone's fields refer to the same objects as this
            // list.
            return (UtilizadorAcessoInfoList)MemberwiseClone();
        }
        //----------------------------------------------------------------------
        public bool Contains(UtilizadorAcessoInfo item)
        {
            // Matching is by ID, through IndexOf, not by reference.
            return (IndexOf(item) != -1);
        }
        //----------------------------------------------------------------------
        public int IndexOfID(long ID)
        {
            int Result = -1;
            // A linear scan that stops at the first matching ID; the result is -1 when none
            // matches.
            for (int i = 0; (i < this.Count) && (Result == -1); i++)
                if (this[i].ID == ID)
                    Result = i;
            return Result;
        }
        //----------------------------------------------------------------------
        public int IndexOf(UtilizadorAcessoInfo item)
        {
            // A null item gives -1.
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }
        //----------------------------------------------------------------------
        public static UtilizadorAcessoInfoList SelectAll(Sige3Database db)
        {
            UtilizadorAcessoInfoList Result = new UtilizadorAcessoInfoList(db);
            Result.SelectAll();
            return Result;
        }
        //----------------------------------------------------------------------
        public void SelectByrefUtilizadorAcesso(UtilizadorAcesso acesso)
        {
            // Clearing first means a null acesso leaves an empty list instead of the rows from an
            // earlier load.
            this.Clear();
            if (acesso == null) return;
            // Filters by the ID of the given UtilizadorAcesso.
            base.SelectByrefUtilizadorAcesso(acesso.ID);
        }
        #endregion
    }
}
