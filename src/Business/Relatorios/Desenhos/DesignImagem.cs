using System;
using System.Data;
using System.Drawing;
using QuabeLor.Business.Relatorios.Enums;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;
using System.Windows.Forms;
using QuabeLor.Forms;
using QuabeLor.Copyright;
using QuabeLor.Business.Relatorios.Business;

namespace QuabeLor.Business.Relatorios.Desenhos
{
    // Imagens referenciadas na clsse de design contendo sempre o tipo de referência.
    // Cada classe de design implementa uma interface exclusiva para o tipo de referência
    public class DesignImagem : QuabeLor.Data.Sige3.rptDesignImagem, IDesignImagem
    {
        /// <summary>
        /// Only none is ever assigned here; Tamanho and Grossura are never set by this class.
        /// </summary>
        public Errors Error;
        public enum Errors
        {
            none,

            Tamanho,
            Grossura
        }

        [NonSerialized]
        private DesignImagemBusiness _business;

        /// <summary>
        /// The parameterless constructor uses the application-wide database.
        /// </summary>
        public DesignImagem() : this(Sige3AppBase.Database) { }

        /// <summary>
        /// -1 means the location type has not been loaded yet from the linked drawing.
        /// </summary>
        int _TipoLocal = -1;

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public DesignImagem(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
        {
            // Uses DateTime.Now, while the other entities here use MioTime.Now.
            deleted = Deleteds.NotDeleted;
            UPD = DateTime.Now;
            USR = 0;
            PC = 0;
        }

        #region Informações específica para controle de listas
        public override string DisplayName
        {
            get { return ""; }
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new DesignImagemList(this.Database);
        }
        #endregion

        #region ImagemOnline
        public Bitmap Image
        {
            get { return GetImagem(); }
            set { SetImagem(value); }
        }

        public Bitmap GetImagem()
        {
            // No stored bytes, or an empty array, gives a null image rather than an exception from
            // Bitmap.
            if (Foto == null)
                return null;

            // The stream is kept open because GDI+ needs the source stream alive for the Bitmap's
            // whole lifetime.
            System.IO.MemoryStream ms = new System.IO.MemoryStream(Foto);
            if (ms.Length == 0)
                return null;
            return new Bitmap(ms);
        }

        public void SetImagem(Bitmap value)
        {
            if (value != null)
            {
                try
                {
                    Bitmap image = value;
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();
                    // Always re-encodes as JPEG, so transparency is lost and each save
                    // recompresses the picture.
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Foto = ms.ToArray();
                }
                catch
                {
                    // An encoding failure clears the stored picture instead of throwing to the
                    // caller.
                    Foto = null;
                }
            }
            else
                Foto = null;
        }

        #endregion
        
        #region Tipo

        public TipoLocais TipoLocal
        {
            get
            {
                // Looks up the drawing of type Imagem that references this ID. If none exists, -1
                // stays, so the lookup repeats on the next read and -1 is cast to TipoLocais.
                if (_TipoLocal == -1)
                {
                    Desenho d = Desenho.GetByTipoRefID(Sige3AppBase.Database, DesenhoTipos.Imagem, this.ID);
                    if (d != null)
                        _TipoLocal = d.TipoLocalAsInt;
                }
                return (TipoLocais)_TipoLocal;
            }
            set
            {
                // An explicit set overrides the lookup and is never replaced by the drawing's
                // value afterwards.
                _TipoLocal = (int)value;
            }
        }

        public int TipoLocalAsInt
        {
            get { return (int)this.TipoLocal; }
            set { _TipoLocal = value; }
        }
        #endregion
        /// <summary>
        /// Retorna cópia do DesignImagem atual
        /// </summary>
        /// <returns>retorna DesignImagem</returns>
        public DesignImagem Clone()
        {
            // Shallow copy; the clone shares the Foto byte array with the original.
            return (DesignImagem)this.MemberwiseClone();
        }
        /// <summary>
        /// Retorna mensagem de erro
        /// </summary>
        /// <returns>mensagem de erro</returns>
        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }
        /// <summary>
        /// Retorna mensagem de erro
        /// </summary>
        /// <param name="error">enum do erro</param>
        /// <returns>mensagem de erro</returns>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
            }
            return "";
        }
        /// <summary>
        /// Retorna true caso não tenha error
        /// </summary>
        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }
        /// <summary>
        /// Antes de salvar é feita as devidas verificações para ver se não esqueceu de preencher alguma propriedade
        /// </summary>
        /// <returns>retorna falso caso tenha error</returns>
        public override bool CanUpdate()
        {
            // No checks yet, so saving always succeeds.
            Error = Errors.none;
            return (Error == Errors.none);
        }
        /// <summary>
        /// Antes de deletar é feito as devidas verificações caos seja necessário fazer antes de deletar
        /// </summary>
        /// <returns>retorna falso caso tenha error</returns>
        public override bool CanDelete()
        {
            Error = Errors.none;
            return (Error == Errors.none);
        }
        #region GetByID
        /// <summary>
        /// Retorna um DesignImagem selecionado pelo ID
        /// </summary>
        /// <param name="db">Database a ser utilizado</param>
        /// <param name="ID">ID do DesignImagem</param>
        /// <returns>retorna DesignImagem</returns>
        public static DesignImagem GetByID(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            DesignImagem o = new DesignImagem(db);
            // Returns null when the row is not found.
            if (!o.Select(ID))
                return null;
            return o;
        }
        #endregion
        #region DesignImagemBusiness Implementation

        public DesignImagemBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new DesignImagemBusiness(this);
            return _business;
        }
        #endregion

        public static void GetByID(long id)
        {
            // Loads the row into a local object and then discards it; the result is not returned.
            DesignImagem DesignImagem = new DesignImagem(Sige3AppBase.Database);
            DesignImagem.Select(id);
        }
    }

}
