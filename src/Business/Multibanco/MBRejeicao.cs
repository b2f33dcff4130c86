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
    /// Entidade que representa a tabela tblMBRejeicao.
    /// </summary>
    public class MBRejeicao : tblMBRejeicao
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
		public MBRejeicao(Sige3Database db)
			: base(db)
		{
            // New detail records start with record type "1", which FromTextLine later overwrites
            // with the value read from the line.
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            TipoRegisto  = "1";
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
        /// Parses one 100-character detail record of a rejection file; any other length returns
        /// false and leaves every field untouched.
        /// </summary>
        public bool FromTextLine(string line)
        {
            // A null line throws here rather than returning false.
            if (line.Length != 100) return false;
            // Fields are read left to right from a running position, so the order of these calls
            // fixes each field's offset; swapping two calls shifts every later field.
            MBformats mb = new MBformats(line);
            // Widths 1+50+3+33+13 add up to exactly 100, the whole line.
            TipoRegisto = mb.GetNextRegistoStr(1);
            // The rejected record as sent, kept as its 50 characters without trimming.
            RegistoOriginal = mb.GetNextRegistoStr(50);
            CodigoErro = mb.GetNextRegistoStr(3);
            DescritivoErro = mb.GetNextRegistoStr(33);
            // Only this last field is trimmed; the others keep their padding.
            Obs = mb.GetNextRegistoStr(13).Trim();
            return true;
        }
        /// <summary>
        /// Obtém uma cópia do objecto.
        /// </summary>
        /// <returns>MBRejeicao com os mesmos valores.</returns>
		public MBRejeicao Clone()
		{
			// Shallow copy: fields holding objects are shared with the original.
			return (MBRejeicao)MemberwiseClone();
		}

        /// <summary>
        /// Indica se o objecto recebido é igual ao objecto instânciado.
        /// </summary>
        /// <param name="item">Valores do MBRejeicao a comparar com o objecto instanciado.</param>
        /// <returns>True se forem iguais, False caso contrário.</returns>
        public bool Equals(MBRejeicao item)
        {
            // Equality is by ID only, so two unsaved records that share the default ID compare
            // equal.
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
			// There are no checks, so delete is always allowed.
			Error = Errors.none;
			return NoError;
		}

        /// <summary>
        /// Obtém a entidade com o ID recebido pela query recebida.
        /// </summary>
        /// <param name="db">Database.</param>
        /// <param name="ID">ID a seleccionar.</param>
        /// <returns>MBRejeicao encontrada se existir, null caso contrário.</returns>
		public static MBRejeicao GetByID(Sige3Database db, long ID)
		{
			MBRejeicao item = new MBRejeicao(db);
			// Returns null when no row with this ID is selected.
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
        /// <returns>MBRejeicao encontrada se existir, null caso contrário.</returns>
        public static MBRejeicao GetByProcessamentoID(Sige3Database db, long ID)
        {
            // If several rows match the processing, only the first in list order is returned.
            MBRejeicaoList item = new MBRejeicaoList(db);
            item.SelectByMBProcessamento(ID);
            if (item.Count == 0)
                return null;
            else
                return item[0];
        }

        /// <summary>
        /// Obtém uma nova MBRejeicaoList.
        /// </summary>
        /// <returns>IDBEntityListBase</returns>
		public override IDBEntityListBase GetListInstance()
		{
			return new MBRejeicaoList(Database);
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
