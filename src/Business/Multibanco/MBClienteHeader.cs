using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Business.Multibanco.Enums;

namespace QuabeLor.Business.Multibanco
{
	/// <summary>
	/// Objecto que representa um registo de tblMBClienteHeader na tabela tblMBClienteHeader da base de com o mesmo nome 
	/// </summary>
	public class MBClienteHeader : Data.Sige3.tblMBClienteHeader
	{
		/// <summary>
		/// Constructor do objecto que permite inicializar os valores de todos os campos default.
		/// Atenção que este constructor não permite guardar o objecto na base de dados é necessário chamar o
		/// método .Insert(). 
		/// Para actualizar utilize .Update() e para apagar .Delete()
		/// </summary>
		/// <param name="db">Objecto para acesso à base de dados</param>
		public MBClienteHeader(Data.Sige3.Sige3Database db)
			: base(db)
		{
			deleted = Deleteds.NotDeleted;
			UPD = MioTime.Now;
			USR = 0;
			PC = 0;



			// Defaults for the header line; TipoRegisto "0" marks it and the last-file ID of nine
			// zeros is used when no earlier file exists.
			TipoFicheiro = TipoFicheirosMB.AEPS.ToString();
			IDInstituicaoDestino = 50000000;
			IDInstituicaoOrigem = 0;
			IDUltimoFicheiro = "000000000";
			CodigoMoeda = MoedaTipos.Euro;
			TipoRegisto = "0";
		}

		/// <summary>
		/// Retorna ou modifica o valor de CodigoMoeda como numérico
		/// </summary>
		public new MoedaTipos CodigoMoeda
		{
			get { return (MoedaTipos)base.CodigoMoeda; ; }
			set { base.CodigoMoeda = (int)value; }
		}
		/// <summary>
		/// Retorna ou modifica o valor de CodigoMoedaAsInt como inteiro
		/// </summary>
		public int CodigoMoedaAsInt
		{
			get { return base.CodigoMoeda; }
			set { base.CodigoMoeda = value; }
		}

		public new long ID
		{
			get { return base.ID; }
			set { base.ID = value; }
		}
		/// <summary>
		/// Retorna o valor do tipo de registo. Esta propriedade retorna sempre 0, enquanto identificador do header
		/// </summary>
		public new string TipoRegisto
		{
			get { return base.TipoRegisto; }
			// Any assigned value is ignored so the header line always carries "0".
			set { base.TipoRegisto = "0"; }
		}

		/// <summary>
		/// Retorna o valor de IDInstituicaoDestino como string sem qualquer tratamento
		/// </summary>
		public string IDInstituicaoDestinoStr
		{
			get { return IDInstituicaoDestino.ToString(); }
		}
		/// <summary>
		/// Retorna o valor de IDInstituicaoOrigemAsStr como string com o tamanho especificado "00000000"
		/// </summary>
		public string IDInstituicaoOrigemStr
		{
			get { return MBformats.Numeros(IDInstituicaoOrigem, 8); }
		}

		/// <summary>
		/// Retorna o valor de Entidade como string com um tamanho de 5 digitos com 0 à esquerda
		/// </summary>
		public string EntidadeStr
		{
			get { return MBformats.Numeros(Entidade, 5); }
		}
		/// <summary>
		/// Retorna o valor de IDFicheiroAsStr como string sem qualquer tratamento
		/// </summary>
		public string IDFicheiroStr
		{
			// Date as yyyyMMdd followed by a single sequence digit, e.g. 2024-03-05 and 3 give
			// "202403053"; a sequence above 9 would add a digit.
			get { return FicheiroData.ToString("yyyyMMdd") +FicheiroSequencia.ToString("0"); }
		}
		/// <summary>
		/// Retorna o valor da moeda como texto numérico
		/// </summary>
		public string CodigoMoedaStr
		{
			get { return CodigoMoedaAsInt.ToString(); }
		}



		/// <summary>
		/// Retorna uma cópia do objecto
		/// </summary>
		public MBClienteHeader Clone()
		{
			return (MBClienteHeader)this.MemberwiseClone();
		}
		/// <summary>
		/// Indica se o objecto passado é igual ao objecto actual
		/// </summary>
		public bool Equals(MBClienteHeader item)
		{
			if (item == null)
				return false;
			return item.ID == this.ID;
		}

		/// <summary>
		/// Fields are joined in the header's fixed order and then fitted to 50 characters by
		/// FormatarFrame.
		/// </summary>
		public string ToTextLine()
		{
			string txt;
			txt = TipoRegisto;
			txt += TipoFicheiro;
			txt += IDInstituicaoOrigemStr;
			txt += IDInstituicaoDestinoStr;
			txt += IDFicheiroStr;
			txt += IDUltimoFicheiro;
			txt += EntidadeStr;
			txt += CodigoMoedaStr;
			txt += "   ";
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

		public static MBClienteHeader GetByID(Data.Sige3.Sige3Database db, long ID)
		{
			MBClienteHeader item = new MBClienteHeader(db);
			if (!item.Select(ID))
				return null;
			return item;
		}
		public static MBClienteHeader GetByProcessamentoID(Data.Sige3.Sige3Database db, long ID)
		{
			MBClienteHeaderList l = new MBClienteHeaderList(db);
			l.SelectByMBProcessamento(ID);
			if (l.Count == 0)
				return null;
			return l[0];
		}

		/// <summary>
		/// Sets the last-file ID and the next sequence from the last file sent; returns false when
		/// the sequence would exceed 9, the single digit allowed in IDFicheiroStr.
		/// </summary>
		public bool SetDatasProcessamento()
		{
			MBClienteHeaderList l = new MBClienteHeaderList(Sige3.Business.Sige3AppBase.Database);
			l.SelectLastSend(Sige3.Business.Sige3AppBase.Now);
			if (l.Count == 0)
			{
				IDUltimoFicheiro = "000000000";
				FicheiroSequencia = 1;
			}
			else
			{
				IDUltimoFicheiro = l[0].FicheiroData.ToString("yyyyMMdd") + l[0].FicheiroSequencia.ToString("0");
				// The sequence continues only on the same day as the last file, e.g. last
				// 202403052 today gives 3; on a new day it restarts at 1.
				if (MioCompare.Dates(Sige3.Business.Sige3AppBase.Now, l[0].FicheiroData) == 0)
				{
					FicheiroSequencia = l[0].FicheiroSequencia + 1;	
				}else
					FicheiroSequencia = 1;
			}
			FicheiroData = Sige3.Business.Sige3AppBase.Now;
			// IDFicheiro is set after the date and sequence so it matches IDFicheiroStr.
			IDFicheiro = IDFicheiroStr;
			if (FicheiroSequencia > 9)
				return false;
			return true;

		}


		public override IDBEntityListBase GetListInstance()
		{
			return new MBClienteHeaderList(this.Database);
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
