/*
 * Represents a card type record with an ID, a numeric Tipo and a display name, layered over the
 * generated table class. The constructor fills in default column values, and equality compares
 * only CartaoTipoID, so two instances loaded separately for the same row count as equal. The error
 * enum has just one member, so the validation hooks always pass and the error text is always
 * empty. Select returns null when loading fails, while Default lazily loads the row with ID 1 once
 * and caches it in a static field.
 */
namespace QuabeLor.Business.Cartoes
{
    using QuabeLor;
    using QuabeLor.Business;
    using QuabeLor.Copyright;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Forms;
    using QuabeLor.Sige3.Business;
    using QuabeLor.Types;
    using System;

    public partial class CartaoTipo : tblCartaoTipo
    {
        public Errors Error;
        private static QuabeLor.Business.Cartoes.CartaoTipo _Default;

        public enum Errors
        {
            none
        }

        /// <summary>
        /// Gives a new, unsaved record neutral values: not deleted, stamped with the current time,
        /// zero user, PC and Tipo, and an empty name.
        /// </summary>
        public CartaoTipo(Sige3Database db) : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0L;
            this.PC = 0L;
            this.Tipo = 0;
            this.Nome = "";
        }

        /// <summary>
        /// Equality is by primary key alone; other column values are not compared.
        /// </summary>
        public bool Equals(QuabeLor.Business.Cartoes.CartaoTipo cardType)
        {
            return (cardType.CartaoTipoID == this.CartaoTipoID);
        }

        public override bool Equals(object obj)
        {
            // Requires the exact runtime type, so an object of a derived type never compares equal
            // here.
            if (obj == null || obj.GetType() != typeof(QuabeLor.Business.Cartoes.CartaoTipo))
            {
                return false;
            }
            return this.Equals((QuabeLor.Business.Cartoes.CartaoTipo) obj);
        }

        public QuabeLor.Business.Cartoes.CartaoTipo Clone()
        {
            // MemberwiseClone makes a shallow copy, so reference-typed fields are shared with the
            // original.
            return (QuabeLor.Business.Cartoes.CartaoTipo) this.MemberwiseClone();
        }

        public override string ErrorMsg()
        {
            return this.ErrorMsg(this.Error);
        }

        public string ErrorMsg(Errors error)
        {
            return "";
        }

        public override bool NoError
        {
            get
            {
                return (this.Error == Errors.none);
            }
        }

        /// <summary>
        /// Clears any earlier error first; with none as the only enum value, this always returns
        /// true.
        /// </summary>
        public override bool CanUpdate()
        {
            this.Error = Errors.none;
            return this.NoError;
        }

        public override bool CanDelete()
        {
            this.Error = Errors.none;
            return this.NoError;
        }

        public static QuabeLor.Business.Cartoes.CartaoTipo Select(Sige3Database db, long ID)
        {
            QuabeLor.Business.Cartoes.CartaoTipo tipo = new QuabeLor.Business.Cartoes.CartaoTipo(db);
            // A failed load gives null rather than an empty record, so callers must check the
            // result.
            if (!tipo.Select(ID))
            {
                tipo = null;
            }
            return tipo;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new QuabeLor.Business.Cartoes.CartaoTipoList(base.Database);
        }

        public override string DisplayName
        {
            get
            {
                return this.Nome;
            }
        }

        public static QuabeLor.Business.Cartoes.CartaoTipo Default
        {
            get
            {
                // Built on first access against the application-wide database and then kept for
                // the life of the process.
                if (_Default == null)
                {
                    _Default = new QuabeLor.Business.Cartoes.CartaoTipo(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                    _Default.Select(1L);
                }
                return _Default;
            }
        }
    }
}
