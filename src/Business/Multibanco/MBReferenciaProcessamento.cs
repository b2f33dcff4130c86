using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Multibanco.Enums;

namespace QuabeLor.Business.Multibanco
{
    /// <summary>
    /// Queue entry for a reference insert or delete waiting to be processed. MBReferencia keeps at
    /// most one pending entry per reference text and overwrites its Tipo.
    /// </summary>
    public class MBReferenciaProcessamento : tblMBReferenciaProcessamento
    {
        #region Variáveis

        /// <summary>
        /// Lazy cache of the linked reference; it is cleared whenever refMBReferencia changes.
        /// </summary>
        private MBReferencia _MBReferencia;
        public MBReferenciaProcessamento.Errors Error;


        #endregion
        #region Construtor
        /// <summary>
        /// Constructor por default
        /// Necessário existir para poder serializar esta classe
        /// </summary>
        /// 
        public MBReferenciaProcessamento(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            // A new entry starts active, with no user and no workstation, stamped with the current
            // time.
            deleted = 0;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }
        #endregion


        #region Propriedades

        /// <summary>
        /// Propriedade <see cref="tblMBReferenciaProcessamento.refMBReferencia"/> para obter a
        ///  Referencia.
        /// </summary>
        public MBReferencia MBReferencia
        {
            get
            {
                // If the lookup fails, null is cached as null, so it is tried again on every read.
                if (_MBReferencia == null)
                    _MBReferencia = QuabeLor.Business.Multibanco.MBReferencia.GetByID(Database, refMBReferencia);
                return _MBReferencia;
            }
            set
            {
                // Assigning null stores 0 as the link.
                if (value == null)
                    refMBReferencia = 0;
                else
                    refMBReferencia = value.ID;
            }
        }
        /// <summary>
        /// Propriedade com o nome da variavel referente na tabela.
        /// Retorna "" caso não encontre o produto referente.
        /// </summary>
        public string PostoNome
        {
            // Shows the linked reference's Nome, or "" when there is no link.
            get { return this.MBReferencia != null ? this.MBReferencia.Nome : ""; }
        }

        /// <summary>
        /// Propriedade <see cref="tblMBReferenciaProcessamento.refMBReferencia"/> para limpar a variavel
        /// <see cref="_MBReferencia"/>
        /// </summary>
        public override long refMBReferencia
        {
            get
            {
                return base.refMBReferencia;
            }
            set
            {
                // The cache is cleared after the id changes, so the next read reloads the
                // reference.
                base.refMBReferencia = value;
                _MBReferencia = null;
            }
        }
        /// <summary>
        /// Propriedade necessÃ¡ria para implementar a interface <see cref="IDBEntity"/>.
        /// </summary>
        public long ID { get { return base.ID; } set { base.ID = value; } }
     
        /// <summary>
        /// Propriedade de conversão de int em ReferenciaProcessamentoTipos
        /// </summary>
        public QuabeLor.Business.Multibanco.Enums.ReferenciaProcessamentoTipos Tipo
        {
            get
            {
                // The stored int is cast directly, so an unknown value becomes an enum value that
                // has no name.
                return (Enums.ReferenciaProcessamentoTipos)base.Tipo;
            }
            set
            {
                // This stores the enum's underlying int, so renumbering the enum changes the
                // meaning of rows already saved.
                base.Tipo = (int)value;
            }
        }
        /// <summary>
        /// Propriedade de int para ReferenciaProcessamentoTipos
        /// </summary>
        public int TipoAsInt{
            // This is raw access to the same column as Tipo, with no conversion.
            get
            {
                return base.Tipo;
            }
            set
            {
                base.Tipo = value;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Cria uma gÃ³pia (clone) deste objecto.
        /// </summary>
        /// <returns>Retorna a gÃ³pia (clone) deste objecto.</returns>
        public MBReferenciaProcessamento Clone()
        {
            // This is a shallow copy that shares the cached MBReferencia.
            return (MBReferenciaProcessamento)this.MemberwiseClone();
        }

        /// <summary>
        /// Verifica se a referÃªncia de determinado objecto 
        /// do tipo MBReferenciaProcessamento Ã© igual a este.
        /// </summary>
        /// <param name="item">Objecto do tipo MBReferenciaProcessamento a comparar.</param>
        /// <returns>Retorna <c>true</c> caso sejam iguais.</returns>
        public bool Equals(MBReferenciaProcessamento item)
        {
            // Equality is by ID only.
            if (item == null)
                return false;
            else
                return (item.ID == this.ID);
        }

     
        /// <summary>
        /// Retorna as mensagens de erro relativas ao objeto 
        /// caso não haja retorna vazio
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
        public string ErrorMsg(MBReferenciaProcessamento.Errors error)
        {
            // Errors has only none, so this always returns "".
            switch (error)
            {
                default:
                    return "";
            }
        }
        /// <summary>
        /// Retorna true caso não tenha erro
        /// </summary>
        public override bool NoError
        {
            get
            {
                return (Error == MBReferenciaProcessamento.Errors.none);
            }
        }
        /// <summary>
        /// Verifica se pode actualizar
        /// </summary>
        /// <returns></returns>
        public override bool CanUpdate()
        {
            // Both checks always succeed.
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
        /// Selecciona MBReferenciaProcessamento da base de dados atravÃ©s do seu ID.
        /// </summary>
        /// <param name="ID">ID da MBReferenciaProcessamento a seleccionar (carregar).</param>
        /// <returns>MBReferenciaProcessamento seleccionada.</returns>
        public static new MBReferenciaProcessamento GetByID(QuabeLor.Data.Sige3.Sige3Database db, 
            long ID)
        {
            // Returns null when the ID is not found.
            MBReferenciaProcessamento ret = new MBReferenciaProcessamento(db);
            if (!ret.Select(ID))
                return null;
            return ret;
        }
        /// <summary>
        /// Verifica se esta referencia necessita de ser processada ou não
        /// </summary>
        /// <returns></returns>
        public bool VerificaNaoProcessar()
        {
            // Reads MBReferencia, so the linked reference must exist; the lookup uses the
            // application-wide database and is by the Referencia text.
            MBReferenciaProcessamentoList lMBReferenciaProcessamento = new MBReferenciaProcessamentoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            lMBReferenciaProcessamento.SelectByMBReferencia(MBReferencia.Referencia);
            // No entry, or a first entry of type Apagar, means the reference does not need
            // processing; any other first entry means it does.
            if (lMBReferenciaProcessamento.Count == 0)
                return true;
            // Only the first returned row is checked, so the result depends on the order of the
            // query.
            if (lMBReferenciaProcessamento[0].Tipo == Enums.ReferenciaProcessamentoTipos.Apagar)
                return true;
            else
                return false;
        }
        #endregion

        public override Data.IDBEntityListBase GetListInstance()
        {
            return new MBReferenciaProcessamentoList(this.Database);
        }

        public override string DisplayName
        {
            // The entry has no display name of its own.
            get { return "";}
        }
        public enum Errors
        {
            /// <summary>
            /// none must stay 0 so that a cleared Error means no error.
            /// </summary>
            none = 0
        }
    }
}
