/*
 * Holds one CAN network configuration row with typed properties, plus links to its posto and card
 * list that are loaded lazily. CanUpdate and CanDelete validate the record and leave their verdict
 * in the public Error field. NoError and ErrorMsg read that field, so the check must run before
 * the message is read. After a successful Insert or Update, the record's ID is passed on to
 * TerminaisCom.Grava.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Config.RedeSIGE.RedesCan
{
	/// <summary>
	/// Classe de negócio para leitura, inserção, alteração e remoção de registos na tabela AccConfigCan.
	/// </summary>
	public class RedeCan : corRedeCan
	{
		/// <summary>
		/// Caches the posto looked up from refPosto on first read. The refPosto setter clears it,
		/// so the next read loads the new posto.
		/// </summary>
		private QuabeLor.Business.Config.RedeSIGE.Postos.Posto _posto;
		/// <summary>
		/// Loaded on the first read of Cards and kept from then on. Nothing in this class clears
		/// it, so changing ID still returns the earlier cards.
		/// </summary>
		private RedeCanCardList _cards;
		/// <summary>
		/// Holds the result of the last CanUpdate or CanDelete. It stays at its default, none,
		/// until one of them runs.
		/// </summary>
		public Errors Error;
		
		/// <summary>
		/// Enumeração de possíveis erros ao inserir ou alterar um registo na tabela AccConfigCan.
		/// </summary>
		public enum Errors
		{
			none,
			NomeNull,
			PostoInvalido,
			SeleccionarTipo,
			PCIError,
			ErroPlacaCan,
			ErroSerialPortCan,
			ErroSerialPortConfigCan,
			ErroEnderecoEthernet,
			ErroPortaEthernet,
			PlacasActivas
		}
		
		/// <summary>
		/// Every field starts empty, zero or Unknown, so a new record fails CanUpdate until Tipo is
		/// chosen.
		/// </summary>
		public RedeCan(Sige3Database db) : base(db)		// Necessário porque o classe db não tem construtor parameterless
		{
			deleted = Deleteds.NotDeleted;
			UPD = QuabeLor.Types.MioTime.Now;
			USR = 0;
			PC = 0;
			Nome = "";
			EthernetIP = "";
			EthernetPort = 0;
			NetID = 0;
			refPosto = 0;
			SerialConfig = QuabeLor.Types.Enums.SerialConfigs.Unknown;
			SerialPorta = "";
			Tipo = QuabeLor.Hardware.CanNetTypes.Unknown;
		}

		public long ID
		{
			get { return RedeCanID; }
			set { RedeCanID = value; }
		}

		/// <summary>
		/// The column is an int, so the cast passes through any stored number, even one that
		/// matches no enum member.
		/// </summary>
		public QuabeLor.Types.Enums.SerialConfigs SerialConfig
		{
			get { return (QuabeLor.Types.Enums.SerialConfigs)base.SerialConfig; }
			set { base.SerialConfig = (int)value; }
		}

		public int SerialConfigAsInt
		{
			get { return base.SerialConfig; }
			set { base.SerialConfig = value; }
		}

		public string SerialConfigAsStr
		{
			get { return SerialConfig.ToString(); }
		}

		public QuabeLor.Hardware.CanNetTypes Tipo
		{
			get { return (QuabeLor.Hardware.CanNetTypes)base.Tipo; }
			set { base.Tipo = (int)value; }
		}

		public int TipoAsInt
		{
			get { return base.Tipo; }
			set { base.Tipo = value; }
		}

		public string TipoAsStr
		{
			get { return Tipo.ToString(); }
		}

		/// <summary>
		/// Setting Posto only changes refPosto, which clears the cache. The object passed in is not
		/// kept; it is loaded again on the next read.
		/// </summary>
		public QuabeLor.Business.Config.RedeSIGE.Postos.Posto Posto
		{
			get { if (_posto == null) _posto = QuabeLor.Business.Config.RedeSIGE.Postos.Posto.Select(Database, refPosto); return _posto; }
			set { if (value == null) refPosto = 0; else refPosto = value.PostoID; }
		}

		public string PostoNome
		{
			get { return Posto != null ? Posto.Nome : ""; }
		}

		public override long refPosto
		{
			get { return base.refPosto; }
			set { base.refPosto = value; _posto = null; }
		}

		public RedeCanCardList Cards
		{
			get
			{
				if (_cards == null)
					_cards = RedeCanCardList.SelectByRedeCan(Database, this);

				return _cards;
			}
		}
		
		/// <summary>
		/// Shallow copy: the clone shares this record's cached Posto and card list objects.
		/// </summary>
		public RedeCan Clone()
		{
			return (RedeCan)MemberwiseClone();
		}

		/// <summary>
		/// Compares RedeCanID only, so two objects loaded separately for the same row are equal.
		/// </summary>
		public bool Equals(RedeCan redeCan)
		{
			if (redeCan == null) return false;
			return redeCan.RedeCanID == RedeCanID;
		}

		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}

		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
				case Errors.NomeNull:
					return QuabeLor.Strings.MioResources.Tem_de_preencher_o_nome;
				case Errors.PostoInvalido:
					return QuabeLor.Strings.MioResources.Tem_de_selecionar_um_posto;
				case Errors.SeleccionarTipo:
					return QuabeLor.Strings.MioResources.Tem_de_indicar_o_tipo;
				case Errors.PCIError:
					return QuabeLor.Strings.MioResources.PlacaCANNaoDetectada;
				case Errors.ErroPlacaCan:
					return QuabeLor.Strings.MioResources.CanIDInvalido;
				case Errors.ErroSerialPortCan:
					return QuabeLor.Strings.MioResources.Tem_de_indicar_a_porta_serie;
				case Errors.ErroSerialPortConfigCan:
					return QuabeLor.Strings.MioResources.SeleccionarConfiguracaoPorta;
				case Errors.ErroEnderecoEthernet:
					return QuabeLor.Strings.MioResources.IPInvalido;
				case Errors.ErroPortaEthernet:
					return QuabeLor.Strings.MioResources.PortaInvalida;
				case Errors.PlacasActivas:
					return QuabeLor.Strings.MioResources.Existem_placas_ativas;
				default:
					return "";
			}
		}
		
		public override bool NoError
		{
			get { return Error == Errors.none; }
		}
		
		public override bool CanUpdate()
		{
			Error = Errors.none;
			if (NoError && string.IsNullOrEmpty(Nome)) Error = Errors.NomeNull;
			// Within the Serial and Ethernet branches, each check runs only while no earlier one
			// has failed. For example, Serial with Nome "A", refPosto 5 and an empty SerialPorta
			// yields ErroSerialPortCan, and the config check is skipped. The Ethernet branch does
			// not check refPosto.
			switch (Tipo)
			{
				case QuabeLor.Hardware.CanNetTypes.Unknown: Error = Errors.SeleccionarTipo; break;

				case QuabeLor.Hardware.CanNetTypes.CAN:
					Error = Errors.PCIError;
					if (NoError && refPosto == 0) Error = Errors.PostoInvalido;
					if (NoError && NetID < 0) Error = Errors.ErroPlacaCan;
					break;

				case QuabeLor.Hardware.CanNetTypes.Serial:
					if (NoError && refPosto == 0) Error = Errors.PostoInvalido;
					if (NoError && string.IsNullOrEmpty(SerialPorta)) Error = Errors.ErroSerialPortCan;
					if (NoError && QuabeLor.Types.Enums.SerialConfigs.Unknown == SerialConfig) Error = Errors.ErroSerialPortConfigCan;
					break;

				case QuabeLor.Hardware.CanNetTypes.Ethernet:
					if (NoError && !QuabeLor.Data.Validate.IsMachineIP(EthernetIP)) Error = Errors.ErroEnderecoEthernet;
					if (NoError && !(EthernetPort > 0)) Error = Errors.ErroPortaEthernet;
					break;
			}

			return NoError;
		}

		public override bool CanDelete()
		{
			Error = Errors.none;
			// Deletion is refused while any card row still refers to this network.
			if (NoError && ExistePlacas())
				Error = Errors.PlacasActivas;
			return NoError;
		}

		private bool ExistePlacas()
		{
			// Queries through Sige3AppBase.Database, not the Database this record was built with.
			// It reads fresh rows rather than the cached Cards.
			RedeCanCardList list = new RedeCanCardList(Sige3AppBase.Database);
			list.SelectByRedeCan(this);
			return list.Count > 0;
		}

		public override long Insert()
		{
			// A positive result is passed to TerminaisCom.Grava as the record's ID, as Update does
			// with ID. Zero or less skips that call and is returned unchanged.
			long ret = base.Insert();
			if (ret > 0)
				QuabeLor.Business.Acessos.TerminaisCom.Grava(ret, QuabeLor.Business.Acessos.TerminalTipos.Can);
			return ret;			
		}

		public override bool Update()
		{
			bool ret = base.Update();
			if(ret)
				QuabeLor.Business.Acessos.TerminaisCom.Grava(ID, QuabeLor.Business.Acessos.TerminalTipos.Can);
			return ret;
		}

		/// <summary>
		/// Returns null, not an empty record, when no row has this ID.
		/// </summary>
		public static RedeCan Select(Sige3Database db, long ID)
		{
			RedeCan item = new RedeCan(db);
			if (!item.Select(ID)) return null;
			return item;
		}
		
		public override IDBEntityListBase GetListInstance()
		{
			return new RedeCanList(Database);
		}

		public override string DisplayName
		{
			get
			{
				return Nome;
			}
		}
	}
}
