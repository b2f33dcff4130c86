using System.Data;

using QuabeLor;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Multibanco
{
    #region Business Logic
    /// <summary>
    /// File trailer record holding the record count, total amount, total fees and VAT for a
    /// movement file.
    /// </summary>
    public class MBMovimentoTrailer : tblMBMovimentoTrailer
    {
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

        #endregion

        #region Methods

        /// <summary>
        /// Interpreta uma linha de ficheiro de entrada
        /// </summary>
        public bool FromTextLine(string line)
        {
            // Trailers share the 100-character fixed width; any other length is rejected before
            // parsing.
            if (line.Length != 100)
            {
                return false;
            }

            // Fields are consumed in order and the widths total 1+8+17+12+12 = 50, so only the
            // first 50 characters are read.
            MBformats formats = new MBformats(line);

            TipoRegisto = formats.GetNextRegistoStr(1);
            NumeroRegistos = formats.GetNextRegistoInt(8);
            MontanteTotal = formats.GetNextRegistoDec(17);
            TotalTarifacao = formats.GetNextRegistoDec(12);
            IVA = formats.GetNextRegistoDec(12);

            return true;
        }

        /// <summary>
        /// Cria uma versão clonada da actual.
        /// </summary>
        /// <returns>Retorna uma nova variável do tipo classe actual.</returns>
        public MBMovimentoTrailer Clone() { return (MBMovimentoTrailer)this.MemberwiseClone(); }

        /// <summary>
        /// Verifica se são os mesmos dados
        /// </summary>
        /// <param name="item">Variável do tipo MBMovimentoTrailer.</param>
        /// <returns>Retorna TRUE caso sejam os mesmos dados.</returns>
        public bool Equals(MBMovimentoTrailer item)
        {
            if (item == null) return false;
            // Equality is by ID only.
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

        public static MBMovimentoTrailer GetByID(Sige3Database db, long ID)
        {
            MBMovimentoTrailer u = new MBMovimentoTrailer(db);
            if (!u.Select(ID)) return null;
            else return u;
        }

        /// <summary>
        /// Returns only the first trailer of the run, or null when there is none.
        /// </summary>
        public static MBMovimentoTrailer GetByProcessamentoID(Sige3Database db, long ID)
        {
            MBMovimentoTrailerList list = new MBMovimentoTrailerList(db);
            list.SelectByMBProcessamento(ID);

            if (list.Count == 0) return null; else return list[0];
        }

        /// <summary>
        /// Cria uma instância da lista relacionada com a presente instância.
        /// </summary>
        /// <returns>Retorna uma nova instância da lista.</returns>
        public override IDBEntityListBase GetListInstance() { return new MBMovimentoTrailerList(Database); }
        #endregion

        /// <summary>
        /// Inicializa uma nova instância da classe MBMovimentoTrailer.
        /// </summary>
        /// <param name="db">Parâmetro de Ligação à base de dados</param>
        public MBMovimentoTrailer(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;

            // New instances default to record type "9", the trailer record type.
            TipoRegisto = "9";
        }

        public override string DisplayName { get { return ""; } }
    }
    #endregion
}
