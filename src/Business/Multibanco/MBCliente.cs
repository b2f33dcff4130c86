using QuabeLor.Data;
using QuabeLor.Types;
using System.Data.SqlClient;
using System.Data.OleDb;
using QuabeLor.Business.Multibanco.Enums;

namespace QuabeLor.Business.Multibanco
{
	/// <summary>
	/// Objecto que representa um registo de MBCliente na tabela tblMBCliente da base de com o mesmo nome 
	/// </summary>
	public class MBCliente : Data.Sige3.tblMBCliente
	{
		/// <summary>
		/// Constructor do objecto que permite inicializar os valores de todos os campos default.
		/// Atenção que este constructor não permite guardar o objecto na base de dados é necessário chamar o
		/// método .Insert(). 
		/// Para actualizar utilize .Update() e para apagar .Delete()
		/// </summary>
		/// <param name="db">Objecto para acesso à base de dados</param>
		public MBCliente(Data.Sige3.Sige3Database db)
			: base(db)
		{
			// TipoRegisto "1" marks a detail line; its setter forces "1" whatever is assigned.
			deleted = Deleteds.NotDeleted;
			UPD = MioTime.Now;
			USR = 0;
			PC = 0;
			TipoRegisto = "1";
		}

		public new long ID
		{
			get { return base.ID; }
			set { base.ID = value; }
		}
		/// <summary>
		/// Retorna o valor do tipo de registo. Esta propriedade retorna sempre 1, enquanto pai de todas as linhas exceto do header e do trailler
		/// </summary>
		public new string TipoRegisto
		{
			get { return base.TipoRegisto; }
			// Any assigned value is ignored so detail lines cannot carry another record type.
			set { base.TipoRegisto = "1"; }
		}

		/// <summary>
		/// Retorna ou modifica o valor de CodigoProcessamento como numérico
		/// </summary>
		public new CodigoProcessamentosMB CodigoProcessamento
		{
			get { return (CodigoProcessamentosMB)base.CodigoProcessamento; ; }
			set { base.CodigoProcessamento = (int)value; }
		}
		/// <summary>
		/// Retorna ou modifica o valor de CodigoProcessamentoAsInt como inteiro
		/// </summary>
		public int CodigoProcessamentoAsInt
		{
			get { return base.CodigoProcessamento; }
			set { base.CodigoProcessamento = value; }
		}
		/// <summary>
		/// Retorna o valor de CodigoProcessamentoAsStr como string no formato dois algarismos com 0 à esquerda
		/// </summary>
		public string CodigoProcessamentoAsStr
		{
			// Two digits with a leading zero, e.g. 5 gives "05".
			get { return CodigoProcessamentoAsInt.ToString("00"); }
		}
		/// <summary>
		/// Retorna o valor de ReferenciaAsStr como string sem formatação
		/// </summary>
		public string ReferenciaAsStr
		{
			get { return Referencia; }
		}

		/// <summary>
		/// Retorna o valor de DataLimiteAsStr como string no formato yyyyMMdd 
		/// </summary>
		public string DataLimiteAsStr
		{
			get { return DataLimite.ToString("yyyyMMdd"); }
		}
		/// <summary>
		/// Retorna o valor de MontanteMaximoAsStr como string com a máscara 10-5
		/// </summary>
		public string MontanteMaximoAsStr
		{
			get { return MBformats.Dinheiro(MontanteMaximo, 10); }
		}
		/// <summary>
		/// Retorna o valor de DataInicioAsStr como string no formato yyyyMMdd 
		/// </summary>
		public string DataInicioAsStr
		{
			get { return DataInicio.ToString("yyyyMMdd"); }
		}

		/// <summary>
		/// Retorna o valor de MontanteMinimoAsStr como string com a máscara 10-5
		/// </summary>
		public string MontanteMinimoAsStr
		{
			get { return MBformats.Dinheiro(MontanteMinimo, 10); }
		}

		/// <summary>
		/// Fields are joined in the file's fixed order and then fitted to 50 characters by
		/// FormatarFrame.
		/// </summary>
		public string ToTextLine()
		{
			string txt;
			txt = TipoRegisto;
			txt += CodigoProcessamentoAsStr;
			txt += ReferenciaAsStr;
			txt += DataLimiteAsStr;
			txt += MontanteMaximoAsStr;
			txt += DataInicioAsStr;
			txt += MontanteMinimoAsStr;
			txt += "  ";
			txt = MBformats.FormatarFrame(txt, 50);
			return txt;
		}
		/// <summary>
		/// Indica os possíveis resultados da operação
		/// </summary>

		public enum Errors
		{
			none = 0,
		}

		public Errors Error;

		/// <summary>
		/// Retorna uma cópia do objecto
		/// </summary>
		public MBCliente Clone()
		{
			return (MBCliente)this.MemberwiseClone();
		}
		/// <summary>
		/// Indica se o objecto passado é igual ao objecto actual
		/// </summary>
		public bool Equals(MBCliente item)
		{
			if (item == null)
				return false;
			// Equality is by ID only, so two unsaved objects with the same ID compare equal.
			return item.ID == this.ID;
		}


		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}


		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
				case Errors.none:
					# region OK
					return "";
					# endregion
			}
			return "";
		}

		public override bool NoError
		{
			get { return Error == Errors.none; }
		}


		public override bool CanUpdate()
		{
			Error = Errors.none;
			return NoError;
		}

		public override bool CanDelete()
		{
			Error = Errors.none;
			return NoError;
		}

		public static MBCliente GetByID(Data.Sige3.Sige3Database db, long ID)
		{
			MBCliente item = new MBCliente(db);
			if (!item.Select(ID))
				return null;
			return item;
		}
		public static MBCliente GetByProcessamentoID(Data.Sige3.Sige3Database db, long ID)
		{
			MBClienteList l = new MBClienteList(db);
			l.SelectByMBProcessamento(ID);
			if (l.Count == 0)
				return null;
			return l[0];
		}



		public override IDBEntityListBase GetListInstance()
		{
			return new MBClienteList(this.Database);
		}

		public override string DisplayName
		{
			get
			{
				return "";
			}
		}

	}
}
