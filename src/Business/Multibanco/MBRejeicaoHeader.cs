using System;
using System.Data;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;

namespace QuabeLor.Business.Multibanco
{
    /// <summary>
    /// Entidade que representa a tabela tblMBRejeicaoHeader.
    /// </summary>
    public class MBRejeicaoHeader : tblMBRejeicaoHeader
    {
        /// <summary>
        /// Enumeração que contém os tipos de erro possíveis.
        /// </summary>
        public enum Errors : int
        {
            /// <summary>
            /// Sem erros.
            /// </summary>
            none
        }

        /// <summary>
        /// Erro da última operação.
        /// </summary>
        public Errors Error;

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="db">Base de dados em que a classe vai ser criada.</param>
        public MBRejeicaoHeader(Sige3Database db)
            : base(db)
        {
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            // New header records start with record type "0".
            TipoRegisto = "0";
        }

        /// <summary>
        /// Obtém ou define o ID.
        /// </summary>
        public long ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                base.ID = value;
            }
        }

        /// <summary>
        /// Parses one 100-character header record; any other length returns false with no fields
        /// changed.
        /// </summary>
        public bool FromTextLine(string line)
        {
            if (line.Length != 100) return false;
            // Fields are consumed in sequence, so call order sets each offset.
            MBformats mb = new MBformats(line);
            // Widths read add up to 1+4+8+8+9+9+5+4+9 = 57; the rest of the 100 characters is not
            // read.
            TipoRegisto = mb.GetNextRegistoStr(1);
            TipoFicheiro = mb.GetNextRegistoStr(4);
            IDInstituicaoDestino = mb.GetNextRegistoInt(8);
            IDInstituicaoOrigem = mb.GetNextRegistoInt(8);
            IDFicheiro = mb.GetNextRegistoStr(9);
            IDUltimoFicheiro = mb.GetNextRegistoStr(9);
            // Sequence and date are derived from the file ID that was just read, so these two
            // lines must stay after it.
            FicheiroSequencia = MBformats.GetIdFromProcessamento(IDFicheiro);
            FicheiroData = MBformats.GetDateFromProcessamento(IDFicheiro);
            Entidade = mb.GetNextRegistoInt(5);
            // TipoFicheiro is read a second time at a later offset, and this second value replaces
            // the one from the first read.
            TipoFicheiro = mb.GetNextRegistoStr(4);
            DataProcessamentoOriginal = mb.GetNextRegistoStr(9); 
            return true;
        }
        /// <summary>
        /// Obtém uma cópia do objecto.
        /// </summary>
        /// <returns>MBRejeicao com os mesmos valores.</returns>
        public MBRejeicaoHeader Clone()
        {
            // Shallow copy: fields holding objects are shared with the original.
            return (MBRejeicaoHeader)MemberwiseClone();
        }

        /// <summary>
        /// Indica se o objecto recebido é igual ao objecto instânciado.
        /// </summary>
        /// <param name="item">Valores do MBRejeicao a comparar com o objecto instanciado.</param>
        /// <returns>True se forem iguais, False caso contrário.</returns>
        public bool Equals(MBRejeicaoHeader item)
        {
            // Equality is by ID only.
            if (item == null)
                return false;
            else
                return item.ID == ID;
        }

        /// <summary>
        /// Retorna uma cadeia de caracteres que representa o erro actual.
        /// </summary>
        /// <returns>String do erro actual.</returns>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Retorna uma cadeia de caracteres que representa o erro recebido.
        /// </summary>
        /// <param name="error">Erro prento a converter em string.</param>
        /// <returns>String do erro.</returns>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }
        }

        /// <summary>
        /// Obtém um valor que indica se não ocorreu qualquer erro.
        /// </summary>
        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        /// <summary>
        /// Obtém um valor que indica se é possível actualizar a bd com os dados actuais.
        /// </summary>
        /// <returns>True se sim, False caso contrário.</returns>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// Obtém um valor que indica se é possível apagar a entidade.
        /// </summary>
        /// <returns>True se sim, False caso contrário.</returns>
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// Obtém a entidade com o ID recebido pela query recebida.
        /// </summary>
        /// <param name="db">Database.</param>
        /// <param name="ID">ID a seleccionar.</param>
        /// <returns>MBRejeicaoHeader encontrada se existir, null caso contrário.</returns>
        public static MBRejeicaoHeader GetByID(Sige3Database db, long ID)
        {
            MBRejeicaoHeader item = new MBRejeicaoHeader(db);
            if (!item.Select(ID))
                return null;
            else
                return item;
        }

        /// <summary>
        /// Obtém a entidade com o ID recebido pela query recebida.
        /// </summary>
        /// <param name="db">Database.</param>
        /// <param name="ID">ID a seleccionar.</param>
        /// <returns>MBRejeicaoHeader encontrada se existir, null caso contrário.</returns>
        public static MBRejeicaoHeader GetByProcessamentoID(Sige3Database db, long ID)
        {
            // Returns the first header found for the processing, or null when there is none.
            MBRejeicaoHeaderList item = new MBRejeicaoHeaderList(db);
            item.SelectByMBProcessamento(ID);
            if (item.Count == 0)
                return null;
            else
                return item[0];
        }

        /// <summary>
        /// Obtém uma nova MBRejeicaoHeaderList.
        /// </summary>
        /// <returns>IDBEntityListBase</returns>
        public override IDBEntityListBase GetListInstance()
        {
            return new MBRejeicaoHeaderList(Database);
        }

        /// <summary>
        /// Obtém a propriedade a ser apresentada na apresentação.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return "";
            }
        }
    }
}
