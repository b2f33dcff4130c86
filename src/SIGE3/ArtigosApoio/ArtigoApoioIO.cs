/*
 * Records one movement of a support item for a user, tied to a document line. InsertIn stores the
 * line's quantity as positive and InsertOut stores it as negative, so totals over these rows net
 * inputs against outputs. There are no validation rules: CanUpdate and CanDelete always succeed,
 * and ErrorMsg always returns an empty string.
 */
using QuabeLor.Business.ArtigosApoio;
using QuabeLor.Business.Documentos;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Sige3.ArtigosApoio
{
    public class ArtigoApoioIO : QuabeLor.Data.Sige3.tblUtilizadorArtigoApoioIO
    {
        public enum Errors
        {
            none,
        }
        /// <summary>
        /// New rows start undeleted, with no user or PC and the update stamp set to now.
        /// </summary>
        public ArtigoApoioIO(Sige3Database db)
            : base(db)
        {
            deleted = (QuabeLor.Data.Deleteds)0;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0L;
            PC = 0L;
        }
        public Errors Error;

        public long ID
        {
            get { return UtilizadorArtigoApoioIOID; }
            set { UtilizadorArtigoApoioIOID = value; }
        }
        /// <summary>
        /// Shallow copy of the record.
        /// </summary>
        public ArtigoApoioIO Clone()
        {
            return (ArtigoApoioIO)this.MemberwiseClone();
        }
        /// <summary>
        /// Identity is the key alone.
        /// </summary>
        public bool Equals(ArtigoApoioIO obj)
        {
            if (obj == null)
                return false;
            return obj.ID == this.ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(ArtigoApoioIO.Errors error)
        {
            switch (error)
            {
            }
            return "";
        }
        public override bool NoError
        {
            get { return Error == ArtigoApoioIO.Errors.none; }
        }
        public override bool CanUpdate()
        {
            Error = ArtigoApoioIO.Errors.none;
            return NoError;
        }
        public override bool CanDelete()
        {
            Error = ArtigoApoioIO.Errors.none;
            return NoError;
        }

        /// <summary>
        /// Builds and inserts an input row. User, date and description come from the document;
        /// product, line ID and quantity come from the line; the price is the product's base price.
        /// </summary>
        public static void InsertIn(Sige3Database db,Documento doc, DocumentoLinha line)
        {
            QuabeLor.Sige3.ArtigosApoio.ArtigoApoioIO au = new QuabeLor.Sige3.ArtigosApoio.ArtigoApoioIO(db);
            au.refUtilizador = doc.Utilizador.ID;
            au.refProduto = line.Produto.ID;
            au.refDocumentoLinha = line.ID;
            au.Data = doc.Data;
            au.Descricao = doc.Descricao;
            au.Quant = line.Quant;
            if (line.Produto != null)
                au.Preco = line.Produto.PrecoBase;
            au.Insert();
        }
        /// <summary>
        /// Same as InsertIn but stores the negated line quantity, so a line of 2 is stored as -2.
        /// </summary>
        public static void InsertOut(Sige3Database db, Documento doc, DocumentoLinha line)
        {
            QuabeLor.Sige3.ArtigosApoio.ArtigoApoioIO au = new QuabeLor.Sige3.ArtigosApoio.ArtigoApoioIO(db);
            au.refUtilizador = doc.Utilizador.ID;
            au.refProduto = line.Produto.ID;
            au.refDocumentoLinha = line.ID;
            au.Data = doc.Data;
            au.Descricao = doc.Descricao;
            au.Quant = -line.Quant;
            if (line.Produto != null)
                au.Preco = line.Produto.PrecoBase;
            au.Insert();
        }
        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new ArtigoApoioIOList(Database);
        }
        public override string DisplayName
        {
            get { return Descricao; }
        }
    }

}
