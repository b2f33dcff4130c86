/*
 * Manages SenhaNumero rows that hand out sequence numbers per SenhaTipos. SenhaNumero.NewNum
 * forwards to SenhaNumeroList.NewNum, which asks the base list's NewNumero to produce the row for
 * the type and returns the first row, or null when none comes back. Senha.Insert and Senha.Update
 * treat that null as failure and abort the save. The Errors enum has only none, so validation on
 * this type always passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using QuabeLor;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Senhas;


namespace QuabeLor.Business.Senhas
{
    public class SenhaNumeroList : tblSenhaNumeroList<SenhaNumero>
    {
        public SenhaNumeroList(Sige3Database db) : base(db) { }

        protected override SenhaNumero CreateItem(Sige3Database database)
        {
            return new SenhaNumero(database);
        }

        /// <summary>
        /// Builds a new List&lt;object&gt; on every read; changes to it do not reach this list.
        /// </summary>
        public System.Collections.Generic.List<object> AsGeneric { get { return GetAsGeneric(); } }

        
        private System.Collections.Generic.List<object> GetAsGeneric()
        {
            System.Collections.Generic.List<object> res = new System.Collections.Generic.List<object> ();
            for (int i = 0; i < this.Count; i++)
                res.Add(this[i]);
            return res;
        }
        /// <summary>
        /// Shallow copy: reference fields are shared with the original.
        /// </summary>
        public SenhaNumeroList Clone()
        {
            return (SenhaNumeroList)this.MemberwiseClone();
        }

        public bool Contains(SenhaNumero item)
        {
            return !(IndexOf(item) == -1);
        }
        /// <summary>
        /// Linear scan returning the first index with that ID, or -1 when absent or empty.
        /// </summary>
        public int IndexOfID(System.Int64 ID)
        {
            int res = -1;
            for (int i = 0; i < this.Count && res == -1; i++)
            {
                if (this[i].ID == ID) res = i;
            }
            return res;
        }

        public int IndexOf(SenhaNumero item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }
        public bool Contains(System.Int64 ID)
        {
            return (IndexOfID(ID) >= 0);
        }

        public string ItemTypeName { get { return this.ItemType.Name; } }
        public System.Type ItemType { get { return typeof(SenhaNumero); } }

        /// <summary>
        /// The enum is passed to NewNumero as its int value. FirstOrDefault yields null when
        /// NewNumero leaves the list empty, and callers must check for it.
        /// </summary>
        internal static SenhaNumero NewNum(SenhaTipos tipo)
        {
            SenhaNumeroList l = new SenhaNumeroList(Sige3AppBase.Database);
            l.NewNumero((int) tipo);
            return l.FirstOrDefault();
        }
    }

    public class SenhaNumero : tblSenhaNumero
    {
        public enum Errors
        {
            none,
        }

        /// <summary>
        /// New rows start not deleted, with UPD at the current time and USR and PC at zero.
        /// </summary>
        public SenhaNumero(Sige3Database db)
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }

        public SenhaTipos Tipo
        {
            get { return (SenhaTipos)base.Tipo; } 
            set { base.Tipo = (int)value; }
        }

        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }



        public SenhaNumero Clone()
        {
            return (SenhaNumero)this.MemberwiseClone();
        }

        public bool Equals(SenhaNumero SenhaNumero)
        {
            if (SenhaNumero == null) return false;
            return SenhaNumero.ID == this.ID;
        }

        [DescriptionAttribute("Messagem relativa ao ultimo erro ocorrido"), CategoryAttribute("Errors")]
        public Errors Error = new Errors();

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// With no cases defined, every error maps to an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
            }
            return "";
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        /// <summary>
        /// Error can only be none, so saving is never blocked here.
        /// </summary>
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
        public override IDBEntityListBase GetListInstance()
        {
            return new SenhaNumeroList(this.Database);
        }
        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        public static SenhaNumero NewNum(SenhaTipos tipo)
        {
            return SenhaNumeroList.NewNum(tipo);
        }
    }
}
