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
    /// Entidade que representa a tabela tblMBRejeicaoTrailer.
    /// </summary>
    public class MBRejeicaoTrailer : tblMBRejeicaoTrailer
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
        public MBRejeicaoTrailer(Sige3Database db)
            : base(db)
        {
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            // New trailer records start with record type "9".
            TipoRegisto = "9";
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
        /// Parses one 100-character trailer record; any other length returns false and nothing is
        /// set.
        /// </summary>
        public bool FromTextLine(string line)
        {
            if (line.Length != 100) return false;
            // Only the first 9 characters are read: the record type (1) and then the record count
            // (8).
            MBformats mb = new MBformats(line);
            TipoRegisto = mb.GetNextRegistoStr(1);
            // Record count as an 8-digit field, so it can hold at most 99999999.
            NumeroRegistos = mb.GetNextRegistoInt(8);
            return true;
        }
        /// <summary>
        /// Obtém uma cópia do objecto.
        /// </summary>
        /// <returns>MBRejeicao com os mesmos valores.</returns>
        public MBRejeicaoTrailer Clone()
        {
            // Shallow copy: fields holding objects are shared with the original.
            return (MBRejeicaoTrailer)MemberwiseClone();
        }

        /// <summary>
        /// Indica se o objecto recebido é igual ao objecto instânciado.
        /// </summary>
        /// <param name="item">Valores do MBRejeicao a comparar com o objecto instanciado.</param>
        /// <returns>True se forem iguais, False caso contrário.</returns>
        public bool Equals(MBRejeicaoTrailer item)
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
            // There are no checks, so update is always allowed.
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
        /// <returns>MBRejeicaoTrailer encontrada se existir, null caso contrário.</returns>
        public static MBRejeicaoTrailer GetByID(Sige3Database db, long ID)
        {
            MBRejeicaoTrailer item = new MBRejeicaoTrailer(db);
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
        /// <returns>MBRejeicaoTrailer encontrada se existir, null caso contrário.</returns>
        public static MBRejeicaoTrailer GetByProcessamentoID(Sige3Database db, long ID)
        {
            // Returns the first trailer for the processing, or null when there is none.
            MBRejeicaoTrailerList item = new MBRejeicaoTrailerList(db);
            item.SelectByMBProcessamento(ID);
            if (item.Count == 0)
                return null;
            else
                return item[0];
        }

        /// <summary>
        /// Obtém uma nova MBRejeicaoTrailerList.
        /// </summary>
        /// <returns>IDBEntityListBase</returns>
        public override IDBEntityListBase GetListInstance()
        {
            return new MBRejeicaoTrailerList(Database);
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
