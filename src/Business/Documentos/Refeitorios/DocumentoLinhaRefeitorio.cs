/*
 * Represents one line of a refectory document as a database entity, layered over the generated row
 * type. New instances start as not deleted, with UPD set to the current MioTime and USR and PC set
 * to zero. Validation never blocks anything: Errors has only the none member, so CanUpdate and
 * CanDelete return true and ErrorMsg returns an empty string. GetByID loads a row by key and
 * returns null when nothing is found.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;


namespace QuabeLor.Business.Documentos.Refeitorios
{
    public class DocumentoLinhaRefeitorio : tblDocumentoLinhaRefeitorio, Linhas.Refeitorios.ItblDocumentoLinhaRefeitorio
    {

        public enum Errors
        {
            none
        }
        public Errors Error = Errors.none;

        public DocumentoLinhaRefeitorio(Sige3Database db) :
            base(db)
        {   
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }
        /// <summary>
        /// MemberwiseClone makes a shallow copy, so reference-typed fields are shared with the
        /// original.
        /// </summary>
        public DocumentoLinhaRefeitorio Clone()
        {
            return (DocumentoLinhaRefeitorio)MemberwiseClone();
        }

        /// <summary>
        /// This is an overload, not an override of object.Equals, so collections that call
        /// object.Equals do not use it; only IDs are compared, and a null argument gives false.
        /// </summary>
        public bool Equals(DocumentoLinhaRefeitorio exemplo)
        {
            if (exemplo == null) return false;
            return exemplo.ID == ID;

        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {

            switch (error)
            {
            
            }
            return "";
        }

        public override bool NoError { get { return Error == Errors.none; } }

        /// <summary>
        /// Error is reset before it is read, so this and CanDelete always return true.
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

        public static DocumentoLinhaRefeitorio GetByID(Sige3Database db, Int64 ID)
        {
            DocumentoLinhaRefeitorio item = new DocumentoLinhaRefeitorio(db);
            // A failed Select gives null rather than an unfilled item.
            if (!item.Select(ID)) return null;
            return item;
        }

        public static DocumentoLinhaRefeitorio GetByID(long ID)
        {
            // Uses the application-wide database held by Sige3AppBase.
            return GetByID(Sige3.Business.Sige3AppBase.Database, ID);
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new DocumentoLinhaRefeitorioList(Database);
        }

        public override string DisplayName { get { return ""; } }

    }
}
