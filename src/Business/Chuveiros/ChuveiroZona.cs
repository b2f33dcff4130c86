/*
 * Wraps a ChuveiroZona record, with Descricao as its display text and its only required field,
 * together with the ChuveiroGateWay rows linked to it. CanUpdate rejects a null or empty Descricao
 * and records NomeNull for ErrorMsg; CanDelete always passes. GateWays loads by the zone's ID on
 * first read and keeps that list until RefreshGateWays drops it. The list type adds only item
 * creation and loading all rows.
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
namespace QuabeLor.Business.Chuveiros
{
    //----------------------------------------------------------------------
    /// <summary>
    /// Entity instance for tblChuveiroZona.
    /// </summary>
    public  class ChuveiroZona  : tblChuveiroZona
    {
        /// <summary>
        /// This public field defaults to none, so NoError is true until CanUpdate finds a problem.
        /// </summary>
        public  ChuveiroZona.Errors Error;
        ChuveiroGateWayList _ChuveiroGateWays;
        /// <summary>
        /// Create a new instance of ChuveiroZona.
        /// </summary>
        public ChuveiroZona(Sige3Database db): base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
            // Descricao starts empty, so a new zone fails CanUpdate until a description is set.
            Descricao = "";
        }
        public ChuveiroZona Clone()
        {
            // This is a shallow copy, so the clone shares the cached gateway list with the
            // original.
            return (ChuveiroZona)this.MemberwiseClone();
        }
		
        public bool Equals(ChuveiroZona ChuveiroZona)
        {
            if (ChuveiroZona == null) return false;
            // Zones are compared by ID only; a null argument gives false.
            return ChuveiroZona.ID == this.ID;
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
                case Errors.NomeNull: return MioResources.A_descriçao_nao_pode_ser_vazia;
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
            // String.IsNullOrEmpty lets a description made only of spaces pass.
            if (NoError && String.IsNullOrEmpty(Descricao)) Error = Errors.NomeNull;

           

            return (NoError);
        }
        //----------------------------------------------------------------------
        public override bool CanDelete()
        {
            Error = Errors.none;
            return (NoError);
        }
        //----------------------------------------------------------------------
        public static ChuveiroZona Select(Sige3Database db, long ID)
        {
            // A null db falls back to the application-wide database.
            if (db == null)
                db = Sige3.Business.Sige3AppBase.Database;

            ChuveiroZona item = new ChuveiroZona(db);
            // Returns null when no row has that ID.
            if (!item.Select(ID))
                return null;
            return item;
        }
        //----------------------------------------------------------------------
        public override IDBEntityListBase GetListInstance()
        {
            return new ChuveiroZonaList(Database);
        }
        public override string DisplayName
        {
            get
            {
                return Descricao;
            }
        }

        public ChuveiroGateWayList GateWays{
            get{
                // The ID is read only on the first load. If ID changes later, the old list stays
                // until RefreshGateWays is called.
                if(_ChuveiroGateWays != null) return _ChuveiroGateWays;
                _ChuveiroGateWays = new ChuveiroGateWayList(Database);
                _ChuveiroGateWays.SelectByrefChuveiroZona(ID);
                return _ChuveiroGateWays;
            }
        }
        public void RefreshGateWays()
        {
            // The next read of GateWays reloads from the database.
            _ChuveiroGateWays = null;
        }
        //------------------------------------------
        public enum Errors
        {
            none,
            NomeNull
        }
    }
}
namespace QuabeLor.Business.Chuveiros
{

    //----------------------------------------------------------------------
    /// <summary>
    /// List of ChuveiroZona
    /// </summary>
    public class ChuveiroZonaList : tblChuveiroZonaList<ChuveiroZona>
    {
        #region Constructors --------------------------------------------------
        public ChuveiroZonaList(Sige3Database db): base(db)
        {
        }
        #endregion

        #region Methods -------------------------------------------------------
        protected override ChuveiroZona CreateItem(Sige3Database database)
        {
            return new ChuveiroZona(database);
        }
        //----------------------------------------------------------------------
        public static ChuveiroZonaList GetAll()
        {
            ChuveiroZonaList Result = new ChuveiroZonaList(Sige3AppBase.Database);
            Result.SelectAll();
            return Result;
        }
        #endregion
    }
}
