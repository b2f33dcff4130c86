/*
 * An IVA rate record on the tblIva row that keeps the rate as a fraction in Taxa and offers a
 * percentage view, validation before update and delete, and lookups by ID or rate. CanUpdate and
 * CanDelete set the public Error field, which NoError tests and ErrorMsg turns into a resource
 * message, so callers run a check first and then read the message. Products using the rate are
 * loaded lazily and cached per instance.
 */
using System;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Business.Produtos;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Documentos.Tipos;

namespace QuabeLor.Business.Taxes.IVA
{
    public class Iva : tblIva
    {
        private ProdutoList _produtos;

        public Errors Error = Errors.none;

        /// <summary>
        /// New records start not deleted, with an empty name, a zero rate and CodigoTipo set to
        /// Seleccionar.
        /// </summary>
        public Iva(Sige3Database db) : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
            this.Taxa = 0;
            this.Nome = "";
            this.CodigoTipo = IvaTipoCodigoTipos.Seleccionar;
        }
        //-------------
        // Referencias
        //-------------
        public ProdutoList Produtos { get { return GetProdutos(); } }

        /// <summary>
        /// The product list is queried once and cached, so later calls return the same list even if
        /// products change in the database.
        /// </summary>
        private ProdutoList GetProdutos()
        {
            if (_produtos != null) return _produtos;
            else
            {
                _produtos = new ProdutoList(Database);
                _produtos.SelectByIva(this);
                return _produtos;
            }
        }

        //-------------
        //  Utilidades
        //-------------
        public double Taxa100
        {
            // Taxa is kept as a fraction: a Taxa of 0.23 reads as 23, and setting 23 stores 0.23.
            get { return this.Taxa * 100; }
            set { this.Taxa = value / 100; }
        }

        public string Taxa100Str
        {
            // Formats the percentage without decimals, so 23 becomes "23 %".
            get { return Taxa100.ToString("0") + " %"; }
        }

        public IvaTipoCodigoTipos CodigoTipo
        {
            // The enum is stored as an int in the base TipoCodigo column.
            get { return (IvaTipoCodigoTipos)base.TipoCodigo; }
            set { base.TipoCodigo = (int)value; }
        }

        public int CodigoTipoAsInt
        {
            get { return (int)CodigoTipo; }
            set { CodigoTipo = (IvaTipoCodigoTipos)value; }
        }

        //-------
        // Clone
        //-------
        public Iva Clone() { return (Iva)this.MemberwiseClone(); }
        /// <summary>
        /// Two rates are equal when their IvaID matches, whatever their other fields; null is never
        /// equal.
        /// </summary>
        public bool Equals(Iva iva)
        {
            if (iva == null) return false;
            else return (iva.IvaID == this.IvaID);
        }

        //---------
        // Update
        //---------
        public override string ErrorMsg() { return ErrorMsg(Error); }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull: return MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.TaxaOutOfRange: return MioResources.A_taxa_tem_de_estar_entre_0_e_100;
                case Errors.ProdutosNotNull: return MioResources.Tem_produtos_abertos_com_esta_taxa;
                default: return "";
            }
        }
        public override bool NoError { get { return Error == Errors.none; } }

        /// <summary>
        /// Checks run in order, and each runs only while no error is set, so the first failure is
        /// the one reported: an empty name, then a percentage below 0 or above 100.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && this.Nome.Length == 0) Error = Errors.NomeNull;
            if (NoError && this.Taxa100 < 0) Error = Errors.TaxaOutOfRange;
            if (NoError && this.Taxa100 > 100) Error = Errors.TaxaOutOfRange;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            // A rate still used by any product cannot be deleted; this loads the cached product
            // list if it is not loaded yet.
            if (NoError && (this.Produtos.Count > 0)) Error = Errors.ProdutosNotNull;
            return NoError;
        }

        //---------
        // STORED
        //---------
        public Iva GetByID(Sige3Database db, long ID)
        {
            Iva ret = new Iva(db);
            if (ret.Select(ID)) return ret;
            else return null;
        }

        public static Iva GetByTaxa(Sige3Database db, double Taxa)
        {
            // A rate below 1 is read as a fraction and scaled, so 0.23 and 23 both find the 23 %
            // rate; the match allows a difference under 0.0001.
            if (Taxa < 1) Taxa *= 100;

            IvaList list = new IvaList(Sige3AppBase.Database);
            list.SelectAll();

            for(int i=0;i<list.Count;i++)
            {
                if(Math.Abs(list[i].Taxa100 - Taxa) < 0.0001) return list[i];
            }
            return null;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new IvaList(this.Database);
        }

        public override string DisplayName
        {
            get { return this.Nome; }
        }

        public enum Errors : int
        {
            none = 0,
            NomeNull = 1,
            TaxaOutOfRange = 2,
            ProdutosNotNull = 3
        }

        internal static Iva GetByID(long id)
        {
            Iva ret = new Iva(Sige3AppBase.Database);
            if (ret.Select(id)) return ret;
            else return null;
        }

        /// <summary>
        /// Returns the percentage, not the fraction, or 0 when no row has that ID.
        /// </summary>
        public static double TaxaByID(long p)
        {
            Iva ret = new Iva(Sige3AppBase.Database);
            if (ret.Select(p)) return ret.Taxa100;
            else return 0;
        }

    }
}
