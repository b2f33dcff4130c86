/*
 * Represents a product family record and its list, adding validation, error messages, lookups and
 * creation helpers to the table classes they extend. Each static finder builds a FamiliaList or
 * Familia on the shared application database, runs one select and takes the first row. Validation
 * works through the private Error field: CanUpdate or CanDelete set it, and NoError and ErrorMsg
 * read it afterwards, so one of those two must run first. The SectorIRS property keeps the sector
 * object and the refSectorIRS key in step.
 */
using System;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Strings;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Familias
{
    public class Familia : tblFamilia
    {
        public Familia(Sige3Database db)
            : base(db)
        {
            
        }

        /// <summary>
        /// Holds the outcome of the last CanUpdate or CanDelete. It starts as the enum's default 0,
        /// which is NoNome, so NoError is false and ErrorMsg reports a missing name until one of
        /// those methods has run.
        /// </summary>
        private Errors Error;
        
        /// <summary>
        /// Loads by primary key into a new entity bound to the shared application database.
        /// </summary>
        public static Familia GetByID(long id)
        {
            Familia item = new Familia(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            item.Select(id);
            return item;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            // Maps an error code to its localized text; none and any value not listed give an
            // empty string.
            switch (error)
            {
                case Errors.DupNome:
                    {
                        return MioResources.JaExisteEsteNome;
                    }
                case Errors.NoNome:
                    {
                        return MioResources.PreenchaNome;
                    }
                case Errors.SemSetorIrs:
                    {
                        return MioResources.Tem_de_selecionar_setor_irs;
                    }
                default:
                    {
                        return "";
                    }
            }
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        /// <summary>
        /// The checks run in order and each failing one overwrites Error, so only the last failure
        /// is reported. Example: an empty name with refSectorIRS 0 ends as SemSetorIrs, not NoNome.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (this.Nome == "")
                Error = Errors.NoNome;
            // This record is excluded by ID, so any other family with the same name counts,
            // whether or not this one is already stored. Each call also loads every family.
            if (FamiliaList.GetAll().FindAll(p => p.Nome == this.Nome && p.ID != this.ID).Count > 0)
                Error = Errors.DupNome;
            if (this.refSectorIRS == 0)
                Error = Errors.SemSetorIrs;
            return NoError;
        }

        /// <summary>
        /// No delete rule applies; resetting Error makes the answer always true.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }


        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new FamiliaList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return this.Nome;
            }
        }

        /// <summary>
        /// Each instance gets its own lazy holder, created on the shared application database when
        /// the Familia is built. The getter asks the holder for the sector matching the current
        /// refSectorIRS; the setter stores the object and copies its ID back into refSectorIRS so
        /// the stored key matches it.
        /// </summary>
        private Data.Lazy<QuabeLor.Business.Produtos.IRS.SectorIRS> _SectorIRS = new QuabeLor.Data.Lazy<Produtos.IRS.SectorIRS>(new QuabeLor.Business.Produtos.IRS.SectorIRS(QuabeLor.Sige3.Business.Sige3AppBase.Database));
        public QuabeLor.Business.Produtos.IRS.SectorIRS SectorIRS
        {
            get
            {
                return _SectorIRS.GetValue(refSectorIRS);
            }
            set
            {
                _SectorIRS.SetValue(value);
                refSectorIRS = _SectorIRS.ID;
            }
        }

        /// <summary>
        /// Returns the first family with this name, or null when the select finds none, since
        /// FirstOrDefault gives null on an empty sequence.
        /// </summary>
        public static Familia GetByNome(string p)
        {
            FamiliaList list = new FamiliaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectByNome(p);
            return list.FirstOrDefault();

        }

        /// <summary>
        /// Looks up by name and inserts a new family holding only the name when none exists. The
        /// insert does not go through CanUpdate, so the duplicate-name and sector checks are not
        /// applied here.
        /// </summary>
        public static Familia GetOrCreateByNome(string p)
        {
            FamiliaList list = new FamiliaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectByNome(p);
            Familia obj = list.FirstOrDefault();
            if (obj == null)
            {
                obj = new Familia(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                obj.Nome = p;
                obj.Insert();
            }
            return obj;
        }

        /// <summary>
        /// The row is first inserted through InsertTemp, then marked not deleted, and that flag is
        /// written by the UpdateWeb call that follows.
        /// </summary>
        public QuabeLor.Result InsertWeb()
        {
            this.InsertTemp();
            this.deleted = Deleteds.NotDeleted;
            UpdateWeb();
            return QuabeLor.Result.NewOk();
        }

        /// <summary>
        /// Turns a false result from UpdateRow into an error Result with a fixed message.
        /// </summary>
        public QuabeLor.Result UpdateWeb()
        {
            if (this.UpdateRow())
                return QuabeLor.Result.NewOk();
            else
                return QuabeLor.Result.Error("No Records Affected");
        }
        public static Familia GetByExternalID(string externalid)
        {
            FamiliaList list = new FamiliaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectRowByExternalID(externalid);
            return list.FirstOrDefault();
        }

        /// <summary>
        /// Same lookup as FamiliaList.GetByCodigo: the first row with this code, or null.
        /// </summary>
        public static Familia GetByCodigo(string Codigo)
        {
            FamiliaList list = new FamiliaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectRowByCodigo(Codigo);

            return list.FirstOrDefault();
        }

        /// <summary>
        /// none is 3, not 0, so a field of this type that was never assigned reads as NoNome.
        /// </summary>
        public enum Errors : int
        {
            NoNome = 0,
            DupNome = 1,
            SemSetorIrs = 2,
            none = 3,
        }
    }

    /// <summary>
    /// Supplies Familia objects to the base list type through CreateItem and adds static loaders
    /// bound to the shared application database.
    /// </summary>
    public class FamiliaList : tblFamiliaList<Familia>
    {
        public FamiliaList(Sige3Database db)
            : base(db)
        {
        }

        protected override Familia CreateItem(Sige3Database database)
        {
            return new Familia(database);
        }


        /// <summary>
        /// Loads every family; CanUpdate calls this each time it validates.
        /// </summary>
        public static FamiliaList GetAll()
        {
            FamiliaList list = new FamiliaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }

        public void SelectByNome(string nome)
        {
            base.SelectRowByNome(nome);
        }

        /// <summary>
        /// The parameter holds the code being searched, not a Familia object.
        /// </summary>
        public static Familia GetByCodigo(string Familia)
        {
            FamiliaList list = new FamiliaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectRowByCodigo(Familia);
            return list.FirstOrDefault();
        }
    }
}
