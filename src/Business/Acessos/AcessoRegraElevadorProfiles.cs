/*
 * Wraps the link between an access-rule profile and one elevator floor, adding navigation to both
 * ends, soft deletion and change logging. CarregarObjetoBD stores the persisted row, and
 * RegistarBiometria hands that row and the current object to the terminal transfer log. Validation
 * always passes unless Error is changed, since its enum defines only None.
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
	[BioInfo("deleted", "refAcessoRegraProfiles", "refAcessoPontoElevadorPiso")]
	public class AcessoRegraElevadorProfiles : QuabeLor.Data.Sige3.tblAcessoRegraElevadorProfiles
	{
		public AcessoRegraElevadorProfiles.Errors Error;

		/// <summary>
		/// Persisted copy filled by CarregarObjetoBD, used by RegistarBiometria as the
		/// before-state.
		/// </summary>
		private AcessoRegraElevadorProfiles acessoRegraElevadorProfilesDB;

		public AcessoRegraElevadorProfiles(QuabeLor.Data.Sige3.Sige3Database Database) : base(Database)
		{
		}

		/// <summary>
		/// Both navigation properties query this instance's Database on every read. Their setters
		/// need a non-null value, because they read its ID.
		/// </summary>
		public AcessoRegraProfiles AcessoRegraProfiles
		{
			get
			{
				return AcessoRegraProfiles.GetByID(this.Database, this.refAcessoRegraProfiles);
			}
			set
			{
				this.refAcessoRegraProfiles = value.ID;
			}
		}

		public AcessoPontoElevadorPiso Piso
		{
			get
			{
				return AcessoPontoElevadorPiso.GetByID(this.Database, this.refAcessoPontoElevadorPiso);
			}
			set
			{
				this.refAcessoPontoElevadorPiso = value.ID;
			}
		}

		public override string ErrorMsg()
		{
			return this.ErrorMsg(this.Error);
		}

		/// <summary>
		/// Returns an empty string whatever the error.
		/// </summary>
		public string ErrorMsg(AcessoRegraElevadorProfiles.Errors error)
		{
			return "";
		}

		/// <summary>
		/// Error starts as None, the only value Errors defines, so this returns true unless Error
		/// is set otherwise.
		/// </summary>
		public override bool CanUpdate()
		{
			return this.NoError;
		}

		public override bool CanDelete()
		{
			return true;
		}

		public override QuabeLor.Data.IDBEntityListBase GetListInstance()
		{
			return new AcessoRegraElevadorProfilesList(this.Database);
		}

		public override string DisplayName
		{
			get
			{
				return "";
			}
		}

		public override bool NoError
		{
			get
			{
				return this.Error == AcessoRegraElevadorProfiles.Errors.None;
			}
		}

		public override long Insert()
		{
			return base.Insert();
		}

		/// <summary>
		/// Returns null when Select finds no row for the ID, rather than an empty object.
		/// </summary>
		public static AcessoRegraElevadorProfiles GetByID(QuabeLor.Data.Sige3.Sige3Database db, long ID)
		{
			var obj = new AcessoRegraElevadorProfiles(db);
			if (!obj.Select(ID))
				return null;
			else
				return obj;
		}

		/// <summary>
		/// Flags the row as deleted before the base delete runs.
		/// </summary>
		public override bool Delete()
		{
			this.deleted = QuabeLor.Data.Deleteds.Deleted;
			return base.Delete();
		}

		/// <summary>
		/// Loads through the application-wide database, not this.Database. Exceptions are logged
		/// and yield false.
		/// </summary>
		protected override bool CarregarObjetoBD()
		{
			try
			{
				this.acessoRegraElevadorProfilesDB = GetByID(Sige3AppBase.Database, this.ID);
				return true;
			}
			catch (Exception ex)
			{
				QuabeLor.Applications.MioApplicationBase.Log("AcessoRegraElevadorProfiles | CarregarObjetoBD | " + ex.Message);
			}
			return false;
		}

		/// <summary>
		/// Uses whatever CarregarObjetoBD stored. Errors are logged and reported as false.
		/// </summary>
		protected override bool RegistarBiometria()
		{
			try
			{
				RegistoTerminalTransferHelper.LogCreateOrUpdate(this.acessoRegraElevadorProfilesDB, this);
				return true;
			}
			catch (Exception ex)
			{
				QuabeLor.Applications.MioApplicationBase.Log("AcessoRegraElevadorProfiles | RegistarBiometria | " + ex.Message);
			}
			return false;
		}

		public enum Errors
		{
			None
		}
	}
}
