/*
 * Represents a signature report record on top of a database row base class. The constructor fills
 * audit defaults, GetByID loads one record or returns null, validation never reports an error, and
 * list creation goes to AssinaturaList.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using QuabeLor;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Relatorios.Assinaturas
{
    public class Assinatura : QuabeLor.Data.Sige3.rptAssinatura, IAssinatura
    {
		public enum Errors
		{
			none = 0
		}

		public Errors Error;

        /// <summary>
        /// Marks the record as not deleted, stamps UPD with the current time and zeroes USR and PC
        /// before any row is loaded.
        /// </summary>
        public Assinatura(QuabeLor.Data.Sige3.Sige3Database db) 
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = QuabeLor.Types.MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }

        /// <summary>
        /// Shallow copy, so reference-typed fields are shared with the original.
        /// </summary>
        public Assinatura Clone()
        {
            return (Assinatura)this.MemberwiseClone();
        }

        #region Validação
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Both branches return an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            Errors e;
            switch (e = error)
            {
                case Errors.none: return "";
                default: return "";
            }
        }

        public override bool NoError => Error == Errors.none;

        /// <summary>
        /// Resets Error first, so a code left by an earlier call cannot block this check, which
        /// returns true.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            return Error == Errors.none;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return Error == Errors.none;
        }
        #endregion


        public static Assinatura GetByID(Sige3Database db, long ID)
        {
            Assinatura indexador = new Assinatura(db);

            // Null is returned instead of a partly filled object when Select finds no row.
            if (!indexador.Select(ID))
                return null;
             
            return indexador;
        }

        #region IList

        public override IDBEntityListBase GetListInstance()
        {
            return new AssinaturaList(Database);
        }

        #endregion IList


        public override string DisplayName => Titulo;

    }
}
