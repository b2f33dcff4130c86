/*
 * Wraps the generated tblDocumentoImagem row so its stored bytes are exposed as a System.Drawing
 * image: reads decode the bytes into a new Bitmap and writes encode the image as JPEG. Get takes
 * the first row of the whole table, where a single logo is expected.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace QuabeLor.Business.DocumentoImagems
{
    public class DocumentoImagem : QuabeLor.Data.Sige3.tblDocumentoImagem
    {
        public DocumentoImagem(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db) { }

        public static DocumentoImagem GetByID(long id)
        {
            DocumentoImagem res = new DocumentoImagem(Sige3.Business.Sige3AppBase.Database);
            return (res.Select(id) ? res : null);
        }

        public enum Errors
        {
            none,
        }
        #region IDBEntityBase Members
        private Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default: return "";
            }
        }

        public override bool NoError { get { return (Error == Errors.none); } }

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
        /// This hides the base byte-array Imagem with new, so code that holds the object as the
        /// base type still reads and writes raw bytes.
        /// </summary>
        public new Image Imagem
        {
            get
            {
                if (base.Imagem == null)
                    return null;
                // A null or zero-length byte array gives null; other bytes that are not a valid
                // image make the Bitmap constructor throw. Bitmap needs its source stream open
                // while the image is in use, so ms is left open.
                MemoryStream ms = new MemoryStream(base.Imagem);
                if (ms.Length == 0)
                    return null;
                return new Bitmap(ms);
            }
            set
            {
                if (value != null)
                {
                    MemoryStream ms = new MemoryStream();
                    // Any image is re-encoded as JPEG, so a PNG loses transparency and each get
                    // and set round trip recompresses the picture.
                    value.Save(ms, ImageFormat.Jpeg);
                    base.Imagem = ms.ToArray();
                }
                else
                    base.Imagem = null;
            }
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new DocumentoImagemList(this.Database);
        }
        #endregion

        public override string DisplayName
        {
            get { return (""); }
        }

        /// <summary>
        /// Do logo para justificação da relato. A tabela so deverá conter um logo
        /// </summary>
        /// <returns>DocumentoImagem</returns>
        public static DocumentoImagem Get()
        {
            // Loads every row and returns the first, or null when the table is empty.
            return DocumentoImagemList.GetAll().FirstOrDefault();
        }
    }
    public class DocumentoImagemList : QuabeLor.Data.Sige3.tblDocumentoImagemList<DocumentoImagem>
    {
        public DocumentoImagemList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db) { }

        protected override DocumentoImagem CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new DocumentoImagem(database);
        }

        public static DocumentoImagemList GetAll()
        {
            DocumentoImagemList res = new DocumentoImagemList(Sige3.Business.Sige3AppBase.Database);
            res.SelectAll();
            return (res);
        }
    }
}
