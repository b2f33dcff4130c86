using System.Data;

using QuabeLor;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Multibanco
{
    #region Business Logic
    /// <summary>
    /// One payment detail record from a movement file, kept with the run it was read in.
    /// </summary>
    public class MBMovimento : tblMBMovimento
    {
        private MBMovimentoHeader _header;

        #region Enums
        public enum Errors { none = 0, }
        public Errors Error;
        #endregion

        #region Properties

        public long ID
        {
            get { return base.ID; }
            set { base.ID = value; }
        }

        public MBMovimentoHeader Header
        {
            get
            {
                // The header is cached after the first successful lookup; a null result is not
                // cached, so the lookup is repeated on the next access.
                if (_header != null) return _header;

                this._header = MBMovimentoHeaderList.SelectByProcessamento(this.Database, this.refMBProcessamento);

                return _header;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Interpreta uma linha de ficheiro de entrada
        /// </summary>
        public bool FromTextLine(string line)
        {
            // Records are fixed-width; any other length is rejected before parsing, leaving the
            // fields unchanged.
            if (line.Length != 100)
            {
                return false;
            }

            // Fields are read left to right, each call consuming the given width, so the order and
            // widths below must match the record layout and add up to 100 characters.
            MBformats formats = new MBformats(line);

            TipoRegisto = formats.GetNextRegistoStr(1);
            CodigoProcessamento = formats.GetNextRegistoInt(2);
            IdentificacaoSIBS = formats.GetNextRegistoInt(4);
            NumeroSIBS = formats.GetNextRegistoInt(8);
            DataTransaccaoCliente = formats.GetNextRegistoDate(12);
            MontantePago = formats.GetNextRegistoDec(10);
            Tarifa = formats.GetNextRegistoDec(5);
            TipoTerminal = formats.GetNextRegistoStr(2);
            IdentificacaoTerminal = formats.GetNextRegistoInt(10);
            IdentificacaoTransaccao = formats.GetNextRegistoInt(5);
            LocalidadeTerminal = formats.GetNextRegistoStr(15);
            ReferenciaPagamento = formats.GetNextRegistoStr(9);
            ModoEnvio = formats.GetNextRegistoInt(1);
            CodigoResposta = formats.GetNextRegistoInt(1);
            // Running total after this field: 1+2+4+8+12+10+5+2+10+5+15+9+1+1+12 = 97 of the 100
            // characters.
            NumeroIdentificacao = formats.GetNextRegistoStr(12);

            return true;
        }

        /// <summary>
        /// Cria uma versão clonada da actual.
        /// </summary>
        /// <returns>Retorna uma nova variável do tipo classe actual.</returns>
        public MBMovimento Clone() { return (MBMovimento)this.MemberwiseClone(); }

        /// <summary>
        /// Verifica se são os mesmos dados
        /// </summary>
        /// <param name="item">Variável do tipo MBMovimento.</param>
        /// <returns>Retorna TRUE caso sejam os mesmos dados.</returns>
        public bool Equals(MBMovimento item)
        {
            if (item == null) return false;
            // Equality is by ID only; two unsaved records with the same ID compare equal.
            return item.ID == this.ID;
        }

        /// <summary>
        /// Permite saber a mensagem de erro, caso exista.
        /// </summary>
        /// <returns>Retorna a mensagem de erro.</returns>
        public override string ErrorMsg() { return ErrorMsg(this.Error); }

        /// <summary>
        /// Verifica que erro é enviado e determina a sua descrição.
        /// </summary>
        /// <param name="error">Código do erro.</param>
        /// <returns>Retorna a descrição do erro.</returns>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default : return "";

            }
        }

        /// <summary>
        /// Permite saber a existência de erros.
        /// </summary>
        /// <returns>Retorna TRUE caso não existam erros.</returns>
        public override bool NoError { get { return (this.Error == Errors.none); } }

        /// <summary>
        /// No checks are defined yet, so updating is always allowed.
        /// </summary>
        public override bool CanUpdate()
        {
            this.Error = Errors.none;
            return this.NoError;
        }

        /// <summary>
        /// No checks are defined yet, so deleting is always allowed.
        /// </summary>
        public override bool CanDelete()
        {
            this.Error = Errors.none;
            return this.NoError;
        }

        public static MBMovimento GetByID(Sige3Database db, long ID)
        {
            MBMovimento u = new MBMovimento(db);
            if (!u.Select(ID)) return null;
            else return u;
        }

        /// <summary>
        /// Returns only the first movement of the run, or null when there is none.
        /// </summary>
        public static MBMovimento GetByProcessamentoID(Sige3Database db, long ID)
        {
            MBMovimentoList list = new MBMovimentoList(db);
            list.SelectByMBProcessamento(ID);

            if (list.Count == 0) return null; else return list[0];
        }

        /// <summary>
        /// Cria uma instância da lista relacionada com a presente instância.
        /// </summary>
        /// <returns>Retorna uma nova instância da lista.</returns>
        public override IDBEntityListBase GetListInstance() { return new MBMovimentoList(Database); }
        #endregion

        /// <summary>
        /// Inicializa uma nova instância da classe MBMovimento.
        /// </summary>
        /// <param name="db">Parâmetro de Ligação à base de dados</param>
        public MBMovimento(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;

            // New instances default to record type "1", the detail record type.
            TipoRegisto = "1";
        }

        public override string DisplayName { get { return ""; } }
    }
    #endregion
}
