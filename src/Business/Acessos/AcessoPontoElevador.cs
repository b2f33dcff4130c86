/*
 * Maps an elevator access point record onto the access-control business layer, adding validation,
 * navigation to its access point and floors, soft deletion and change logging for terminal sync.
 * Saving goes through Insert or Update, which flag the row as deleted when it has no floors before
 * the base class writes it. CarregarObjetoBD keeps a stored copy in acessoPontoElevadorDB, and
 * RegistarBiometria passes that copy with the current object to the transfer log.
 */
using System;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Biometria;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Acessos;
using System.Linq;
using QuabeLor.Business.Biometria.ActivitySync;

namespace QuabeLor.Business.Acessos
{
	[BioInfo("deleted", "NumeroPisos", "ReleTimeout")]
	public class AcessoPontoElevador : QuabeLor.Data.Sige3.tblAcessoPontoElevador
	{
		/// <summary>
		/// Set by CanUpdate and read by NoError and ErrorMsg().
		/// </summary>
		public AcessoPontoElevador.Errors Error;

		/// <summary>
		/// Copy of the row as stored, loaded by CarregarObjetoBD and compared against this instance
		/// in RegistarBiometria.
		/// </summary>
		private AcessoPontoElevador acessoPontoElevadorDB;

		public static AcessoPontoElevador GetByID(QuabeLor.Data.Sige3.Sige3Database Database, long id)
		{
			AcessoPontoElevadorList acessoPontoElevadorList = new AcessoPontoElevadorList(Database);
			return acessoPontoElevadorList.GetByID(id);
		}

		public AcessoPontoElevador(QuabeLor.Data.Sige3.Sige3Database Database) : base(Database)
		{
		}

		/// <summary>
		/// The getter runs a new lookup on every access, using the application-wide database rather
		/// than this instance's. The setter needs a non-null value, because it reads value.ID.
		/// </summary>
		public AcessoPonto AcessoPonto
		{
			get
			{
				return AcessoPonto.Select(Sige3AppBase.Database, this.refAcessoPonto);
			}
			set
			{
				this.refAcessoPonto = value.ID;
			}
		}

		/// <summary>
		/// Queried afresh on each read, so repeated reads do not share one list.
		/// </summary>
		public AcessoPontoElevadorPisoList Pisos
		{
			get
			{
				return AcessoPontoElevadorPisoList.GetByElevador(this);
			}
		}

		public override string ErrorMsg()
		{
			return this.ErrorMsg(this.Error);
		}

		/// <summary>
		/// Any error without a message, None included, yields an empty string.
		/// </summary>
		public string ErrorMsg(AcessoPontoElevador.Errors error)
		{
			switch (error)
			{
			case AcessoPontoElevador.Errors.EmptyName:
				return QuabeLor.Strings.MioResources.NomeNaoPodeSerVazio;
			case AcessoPontoElevador.Errors.ExistingItemOrName:
				return QuabeLor.Strings.MioResources.JaExisteItemComNomeOuRele;
			}
			return "";
		}

		public override bool NoError
		{
			get
			{
				return this.Error == AcessoPontoElevador.Errors.None;
			}
		}

		/// <summary>
		/// Trim makes a whitespace-only name count as empty. Error is reassigned on every call, so
		/// an earlier failure does not stick once the name is fixed.
		/// </summary>
		public override bool CanUpdate()
		{
			if (string.IsNullOrEmpty(this.Nome.Trim()))
				this.Error = AcessoPontoElevador.Errors.EmptyName;
			else
				this.Error = AcessoPontoElevador.Errors.None;
			return this.NoError;
		}

		/// <summary>
		/// Identity is by ID only. A null argument gives false.
		/// </summary>
		public bool Equals(AcessoPontoElevador other)
		{
			return !object.ReferenceEquals(other, null) && other.ID == this.ID;
		}

		public override bool CanDelete()
		{
			return true;
		}

		public override QuabeLor.Data.IDBEntityListBase GetListInstance()
		{
			return new AcessoPontoElevadorList(Sige3AppBase.Database);
		}

		public override string DisplayName
		{
			get
			{
				return "";
			}
		}

		public override long Insert()
		{
			BTerminalList bterminals = BTerminalList.GetByLocal(this.AcessoPonto.refAcessoLocal);
			bterminals.RemoveAll(p => !p.AcessoPonto.ID.Equals(this.AcessoPonto.ID));

			// A point with zero floors is saved already flagged as deleted.
			if (this.NumeroPisos == 0)
				this.deleted = QuabeLor.Data.Deleteds.Deleted;

			return base.Insert();
		}

		/// <summary>
		/// Sets the soft-delete flag before the base delete, so the flag is part of what the base
		/// class handles.
		/// </summary>
		public override bool Delete()
		{
			this.deleted = QuabeLor.Data.Deleteds.Deleted;
			return base.Delete();
		}

		public override bool Update()
		{
			BTerminalList bterminals = BTerminalList.GetByLocal(this.AcessoPonto.refAcessoLocal);
			bterminals.RemoveAll(p => !p.AcessoPonto.ID.Equals(this.AcessoPonto.ID));

			if (this.NumeroPisos == 0)
				this.deleted = QuabeLor.Data.Deleteds.Deleted;

			return base.Update();
		}

		/// <summary>
		/// Returns null for a null point or no match. If several rows match, the first one returned
		/// is used.
		/// </summary>
		public static AcessoPontoElevador GetByAcessoPonto(AcessoPonto acessoPonto)
		{
			AcessoPontoElevadorList acessoPontoElevadorList = new AcessoPontoElevadorList(Sige3AppBase.Database);
			if (object.ReferenceEquals(acessoPonto, null))
				return null;

			acessoPontoElevadorList.SelectByrefAcessoPonto(acessoPonto.ID);
			if (acessoPontoElevadorList.Count > 0)
				return acessoPontoElevadorList[0];
			return null;
		}

		public long TerminalID
		{
			get
			{
				// Offset by one from the record ID. For example, ID 5 gives 6.
				return this.ID + 1L;
			}
		}

		/// <summary>
		/// Exceptions are logged and reported as false instead of being thrown.
		/// </summary>
		protected override bool CarregarObjetoBD()
		{
			try
			{
				this.acessoPontoElevadorDB = GetByID(Sige3AppBase.Database, this.ID);
				return true;
			}
			catch (Exception ex)
			{
				QuabeLor.Applications.MioApplicationBase.Log("AcessoPontoElevador | CarregarObjetoBD | " + ex.Message);
			}
			return false;
		}

		/// <summary>
		/// Relies on acessoPontoElevadorDB having been filled by CarregarObjetoBD. Failures are
		/// logged and return false.
		/// </summary>
		protected override bool RegistarBiometria()
		{
			try
			{
				RegistoTerminalTransferHelper.LogCreateOrUpdate(this.acessoPontoElevadorDB, this);
				return true;
			}
			catch (Exception ex)
			{
				QuabeLor.Applications.MioApplicationBase.Log("AcessoPontoElevador | RegistarBiometria | " + ex.Message);
			}
			return false;
		}

		public enum Errors
		{
			None,
			ExistingItemOrName,
			EmptyName
		}
	}
}
