/*
 * Stores an image as PNG bytes in a row linked to an email configuration, and can write it back
 * out to a file. The internal Insert loads a bitmap from a file path, re-encodes it as PNG in
 * memory and inserts the row. GetCaminhoImagem does the reverse: it decodes the stored bytes into
 * a file under the local application data folder and returns that path. ConfigEmailImagemList then
 * turns those paths into attachments. Validation is empty: the error state is reset to none before
 * every check, and the message text is always empty.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Data;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using QuabeLor.Strings;
using QuabeLor.Business;
using QuabeLor.Data;
using System.Drawing.Imaging;
using System.IO;

namespace QuabeLor.Emails {
    public class ConfigEmailImagem : tblConfigEmailImagem {
        public enum Errors {
            none,
            NomeError
        }
        private ConfigEmailImagem.Errors Error;

        #region Constructors

        public ConfigEmailImagem(Sige3Database db)
            : base(db) {
        }
        #endregion

        #region static methods

        /// <summary>
        /// Creates the object on the shared application database and loads the row through the
        /// IDBEntity interface.
        /// </summary>
        public static ConfigEmailImagem GetByID(long id) {
            ConfigEmailImagem obj = new ConfigEmailImagem(Sige3AppBase.Database);
            ((IDBEntity)obj).Select(id);
            return obj;
        }

        #endregion

        #region methods

        public override string ErrorMsg() {
            return this.ErrorMsg(this.Error);
        }
        /// <summary>
        /// Returns an empty string for every value, because the switch has only a default branch.
        /// </summary>
        public string ErrorMsg(ConfigEmailImagem.Errors error) {
            ConfigEmailImagem.Errors errors;
            switch (error)
            {
                default:
                    errors = error;
                    break;
            }
            return "";
        }
        public override long Insert() {
            return base.Insert();
        }
        public override bool Update() {
            return base.Update();
        }

        #endregion

        #region interface properties

        public override bool NoError {
            get {
                return this.Error == ConfigEmailImagem.Errors.none;
            }
        }

        #endregion

        #region interface methods

        /// <summary>
        /// Error is reset to none just before NoError is read, so this always returns true.
        /// CanDelete behaves the same way.
        /// </summary>
        public override bool CanUpdate() {
            this.Error = ConfigEmailImagem.Errors.none;
            return NoError;
        }

        public override bool CanDelete() {
            Error = Errors.none;
            return NoError;
        }
        
        public override IDBEntityListBase GetListInstance() {
            return new ConfigEmailImagemList(base.Database);
        }
        public override string DisplayName {
            get {
                return "";
            }
        }

        #endregion
        #region Internal
        /// <summary>
        /// codigo is opened as an image file path. Re-encoding through the Bitmap means the stored
        /// bytes are PNG whatever format the file had. The id comes from base.Insert.
        /// </summary>
        internal static long Insert(long id, string codigo) {
            ConfigEmailImagem img = new ConfigEmailImagem(Sige3AppBase.Database);
            img.refConfigEmail = id;
            Bitmap bmp = new Bitmap(codigo);
            MemoryStream ms = new MemoryStream();
            bmp.Save(ms,ImageFormat.Png);
            img.Imagem = new byte[ms.Length];
            img.Imagem = ms.ToArray();
            return img.Insert();
        }

        /// <summary>
        /// Writes the decoded image to the local application data folder as ID plus ".png", so ID
        /// 42 gives "42.png" there. A second call writes to the same name. Any exception, such as
        /// no bytes, bytes that are not an image, or a write failure, returns an empty string
        /// instead of a path.
        /// </summary>
        internal string GetCaminhoImagem() {
            try {
                string url = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ID.ToString() + ".png");
                MemoryStream ms = new MemoryStream(Imagem);
                Bitmap bmp = new Bitmap(ms);
                bmp.Save(url);
                return url;
            } catch {
                return "";
            }
        }
        #endregion



    }
}
