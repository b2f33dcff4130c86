using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Business.Multibanco;

namespace QuabeLor.DebitosDirectos.Data
{
    /// <summary>
    /// One movement line of a debit request, written out by ToTextLine as a fixed-width record.
    /// </summary>
    public class DDMovimentoPedido : tblDebitosDirectosMovimentoPedido
    {
        public enum Errors
        {
            none
        }
        public Errors Error;

        /// <summary>
        /// New rows start not deleted, stamped with MioTime.Now, and with USR and PC at 0.
        /// </summary>
        public DDMovimentoPedido(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// Hides the base property. Read through DDMovimentoPedido, it always gives "PS2" or "2",
        /// and any assigned value is replaced in the base by that constant. Code that holds the
        /// object as the base type sees the base property instead.
        /// </summary>
        new public string Refer { get { return "PS2"; } set { base.Refer = "PS2"; } }
        new public string TipoReg { get { return "2"; } set { base.TipoReg = "2"; } }

        public DDMovimentoPedido Clone()
        {
            return (DDMovimentoPedido)this.MemberwiseClone();
        }


        /// <summary>
        /// Equality by ID only. This overloads object.Equals rather than overriding it, so
        /// List.Contains, dictionaries and == do not use it.
        /// </summary>
        public bool Equals(DDMovimentoPedido exemplo)
        {
            if (exemplo == null)
                return false;
            return exemplo.ID == ID;
        }

        #region Erros e validações
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Retorna a mensagem de erro do erro recebido como parâmetro
        /// </summary>
        /// <param name="error">Erro a devolver</param>
        /// <returns>string com a mensagem de erro descritiva</returns>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.none:
                    return "";

                default:
                    return "";
            }
        }
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }
        /// <summary>
        /// No checks run, so CanUpdate and CanDelete always return true.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            #region Validações.
            #endregion

            return NoError;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;

            #region Validações.
            #endregion

            return NoError;
        }
        #endregion

        #region Search Methods

        /// <summary>
        ///     Este metodo vai buscar a informação do objecto Database recebido como parametro.
        /// </summary>
        /// <param name="db">objecto database onde a informação será pesquisada.</param>
        /// <param name="ID">chave primária do objecto a seleccionar.</param>
        /// <returns>  .Exit Code:
        ///     null = Erro.
        ///     exemplo = item selecionado.
        /// </returns>
        public static DDMovimentoPedido GetByID(Sige3Database db, Int64 ID)
        {
            // Cria objecto
            DDMovimentoPedido exemplo = new DDMovimentoPedido(db);

            // Devolve null caso o select não resulte
            if (exemplo.Select(ID) == false)
                return null;

            return exemplo;
        }
        #endregion

        /// <summary>
        /// Field widths are 3+1+2+2+1+21+13+20+15 = 78 characters before MBformats.FormatarFrame to
        /// 80. PadLeft never shortens a value, so a longer one pushes every later field right, and
        /// a null field throws.
        /// </summary>
        public string ToTextLine()
        {
            string r = Refer;
            r += TipoReg;
            r += TipoOperacao.PadLeft(2,'0');
            r += SituacaoConta.PadLeft(2,'0');
            r += SituacaoRegisto.PadLeft(1,'0');
            r += NIBDevedor.PadLeft(21,'0');
            // Amount in cents, truncated: 12.345 gives 1234, written "0000000001234". The
            // decimal-to-int cast throws OverflowException above int.MaxValue cents.
            r += ((int)(Importancia * 100)).ToString().PadLeft(13, '0');
            r += RefEmpresa.PadLeft(20, '0');
            r += RefTransferencia.PadLeft(15, '0');

            r = MBformats.FormatarFrame(r, 80);

            return r;
        }


        /// <summary>
        /// Retorna a colecção a que esta instância pertence
        /// </summary>
        /// <returns>colecção de movimentos</returns>
        public override IDBEntityListBase GetListInstance()
        {
            return new DDMovimentoPedidoList(base.Database);
        }

        /// <summary>
        /// Retorna o nome do objecto, sempre vazio
        /// </summary>
        public override string  DisplayName
        {
            get
            {
                return "";
            }
        }
    }
}
