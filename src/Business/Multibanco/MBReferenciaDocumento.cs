using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.Multibanco
{
    /// <summary>
    /// Classe para a criação de um objeto da tabela de MBReferenciaDocumento
    /// 
    /// Esta classe contém todas as funções necssárias para operações com objecto desta tabela
    /// </summary>
    public class MBReferenciaDocumento :tblMBReferenciaDocumento
    {
        #region Variáveis

        /// <summary>
        /// This lazy cache is cleared whenever refDocumento changes.
        /// </summary>
        private Documento _Documento;
        /// <summary>
        /// CanUpdate and CanDelete always reset this to none, so no check here can fail.
        /// </summary>
        public MBReferenciaDocumento.Errors Error;
        
        #endregion
        #region Construtor
        /// <summary>
        /// Constructor por default
        /// Necessário existir para poder serializar esta classe
        /// </summary>
        public MBReferenciaDocumento(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            // A new link starts active, with no user and no workstation, stamped with the current
            // time.
            deleted = 0;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }
        #endregion
        
        #region Propriedades
                /// <summary>
        /// Propriedade necessÃ¡ria para implementar a interface <see cref="IDBEntity"/>.
        /// </summary>
        public long ID { get { return base.ID; } set { base.ID = value; } }

        public Documento Documento
        {
            get 
            {
                return GetDocumento();
            }
            set 
            {
                SetDocumento(value);
            }
        }
        /// <summary>
        /// func que retorna o documento associado
        /// </summary>
        /// <returns></returns>
        private Documento GetDocumento()
        {
            // A found document is cached. When Select fails the field is set back to null, so a
            // missing document is looked up again on every read.
            if (_Documento != null)
                return _Documento;
            _Documento = new Documento(this.Database);
            if (!_Documento.Select(refDocumento))
                _Documento = null;
            return _Documento;
        }
        /// <summary>
        /// func que coloca o documento associado
        /// </summary>
        /// <param name="value"></param>
        private void SetDocumento(Documento value)
        {
            // Assigning null stores 0 as the link; the override below clears the cache.
            if (value == null)
                refDocumento = 0;
            else
                refDocumento = value.DocumentoID;
        }
        /// <summary>
        /// Propriedade override do refDocumento de tblMBReferenciaDocumento
        /// </summary>
        public override long refDocumento
        {
            get
            {
                return base.refDocumento;
            }
            set
            {
                // The cache is cleared after the id changes, so the next read loads the new
                // document.
                base.refDocumento = value;
                _Documento = null;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Cria uma cÃ³pia (clone) deste objecto.
        /// </summary>
        /// <returns>Retorna a cÃ³pia (clone) deste objecto.</returns>
        public MBReferenciaDocumento Clone()
        {
            // This is a shallow copy, so the cached Documento is shared with the clone.
            return (MBReferenciaDocumento)this.MemberwiseClone();
        }

        /// <summary>
        /// Verifica se a referÃªncia de determinado objecto 
        /// do tipo MBReferenciaDocumento Ã© igual a este.
        /// </summary>
        /// <param name="item">Objecto do tipo MBReferenciaDocumento a comparar.</param>
        /// <returns>Retorna <c>true</c> caso sejam iguais.</returns>
        public bool Equals(MBReferenciaDocumento item)
        {
            // Equality is by ID only.
            if (item == null)
                return false;
            else
                return (item.ID == this.ID);
        }

        /// <summary>
        /// Retorna as mensagens de erro relativas ao objeto 
        /// caso nÃ£o haja retorna vazio
        /// </summary>
        /// <returns>string com mensagem</returns>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Retorna a mensagem de erro relativa a um Errors
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public string ErrorMsg(MBReferenciaDocumento.Errors error)
        {
            // Errors has only none, so this always returns "".
            switch (error)
            {
                default:
                    return "";
            }
        }
        /// <summary>
        /// Retorna true caso nÃ£o tenha erro
        /// </summary>
        public override bool NoError
        {
            get
            {
                return (Error == MBReferenciaDocumento.Errors.none);
            }
        }
        /// <summary>
        /// Verifica se pode actualizar
        /// </summary>
        /// <returns></returns>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }
        /// <summary>
        /// Verifica se pode apagar
        /// </summary>
        /// <returns></returns>
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Selecciona MBReferenciaDocumento da base de dados atravÃ©s do seu ID.
        /// </summary>
        /// <param name="ID">ID da MBReferenciaDocumento a seleccionar (carregar).</param>
        /// <returns>MBReferenciaDocumento seleccionada.</returns>
        public static new MBReferenciaDocumento GetByID(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            MBReferenciaDocumento ret = new MBReferenciaDocumento(db);
            if (!ret.Select(ID))
                return null;
            return ret;
        }

        #endregion

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new MBReferenciaDocumentoList(this.Database);
        }

        public override string DisplayName
        {
            // The link has no display name of its own.
            get { return ""; }
        }

        public enum Errors
        {
            none = 0
        }
    }
}
