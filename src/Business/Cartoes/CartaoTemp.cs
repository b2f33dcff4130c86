/*
 * Business entity over tblCartaoTemp that starts each new object as not deleted, stamped with the
 * current MioTime, with user and PC set to 0, and that compares records by ID. Its error model has
 * the single value none, so CanUpdate and CanDelete always succeed and ErrorMsg always yields an
 * empty string.
 */
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
using System;

namespace QuabeLor.Business.Cartoes
{
    public class CartaoTemp : tblCartaoTemp
    {
        public CartaoTemp(Sige3Database db)
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = QuabeLor.Types.MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }
        public bool Equals(CartaoTemp cardType)
        {
            return cardType.ID == this.ID;
        }
        /// <summary>
        /// Any object whose runtime type is not exactly CartaoTemp, a subclass included, compares
        /// unequal; otherwise the IDs decide.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj.GetType() != typeof(CartaoTemp))
                return false;
            return this.Equals((CartaoTemp)obj);
        }
        /// <summary>
        /// MemberwiseClone copies fields shallowly, so reference-type fields are shared with the
        /// original.
        /// </summary>
        public CartaoTemp Clone()
        {
            return (CartaoTemp)this.MemberwiseClone();
        }
        public enum Errors
        {
            none
        }
        public Errors Error;
        public override string ErrorMsg() { return ErrorMsg(this.Error); }
        public string ErrorMsg(Errors error)
        {
            string s = "";
            switch (error)
            {
                default:
                    break;
            }
            return s;
        }
        public override bool NoError
        {
            get
            {
                return (this.Error == Errors.none);
            }
        }
        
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
        /// <summary>
        /// Returns null, not an empty object, when no row with that ID is found.
        /// </summary>
        public static CartaoTemp Select(Sige3Database db, Int64 ID)
        {
            CartaoTemp t = new CartaoTemp(db);
            if (t.Select(ID) == false)
                t = null;
            return t;
        }
        public override IDBEntityListBase GetListInstance()
        {
            return new CartaoTempList(this.Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
