/*
 * Wraps a stored row that has a Tipo and a Value as a business entity for the generic data layer.
 * New instances start not deleted, stamped with the current time, with USR and PC at zero.
 * CanUpdate and CanDelete only reset Error to none, so both always return true. ErrorMsg turns an
 * Errors value into a resource text. GetByID loads a row by ID, either from a given database or
 * from Sige3AppBase.Database.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Strings;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Documentos.Exportacoes;
using QuabeLor.Business.SIGE3;
using QuabeLor.Business.SIGE3.Refeitorio;


namespace QuabeLor.Business.DashBoard
{
    public class CacheDashBoard : cacheDashBoard
    {
        public Errors Error;

        /// <summary>
        /// Sets the defaults that every new row carries into Insert unless a caller overwrites
        /// them.
        /// </summary>
        public CacheDashBoard(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }
        public CacheDashBoard Clone()
        {
            // MemberwiseClone is shallow: reference-type fields of the clone point to the same
            // objects as the original.
            return (CacheDashBoard)MemberwiseClone();
        }

        public bool Equals(CacheDashBoard iva)
        {
            if (iva == null) return false;
            // Identity is by ID alone, so two unsaved instances with equal default IDs compare
            // equal.
            return iva.ID == ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull: return MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.TaxaOutOfRange: return MioResources.A_taxa_tem_de_estar_entre_0_e_100;
                case Errors.ProdutosNotNull: return MioResources.Tem_produtos_abertos_com_esta_taxa;
            }
            // Errors.none, and any value without a case, gives an empty string.
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// Ignores this instance and builds a fresh one on db. It returns null when Select finds no
        /// row with that ID.
        /// </summary>
        public CacheDashBoard GetByID(Sige3Database db, long ID)
        {
            CacheDashBoard resultado = new CacheDashBoard(db);
            if (resultado.Select(ID)) return resultado;
            return null;
        }
        public override IDBEntityListBase GetListInstance()
        {
            return new CacheDashBoardList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
        public enum Errors
        { 
            none = 0,
            NomeNull,
            TaxaOutOfRange,
            ProdutosNotNull
        }

        /// <summary>
        /// Same lookup as the instance overload, but against the application-wide
        /// Sige3AppBase.Database.
        /// </summary>
        internal static CacheDashBoard GetByID(long id)
        {
            CacheDashBoard resultado = new CacheDashBoard(Sige3AppBase.Database);
            if (resultado.Select(id)) return resultado;
            return null;
        }
    }
}
