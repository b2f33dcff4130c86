/*
 * Records rejected portal access attempts with the IP, card number, time of the attempt and the
 * time the block lasts until. Registar creates and inserts one row per failed attempt. The list
 * class reads those rows back by IP and card.
 */
using System;
using System.Linq;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Web
{
    public class AcessoPortalInvalido : regAcessoPortalInvalido
	{
        /// <summary>
        /// Defaults for a new record: not deleted, current timestamp, zero user and PC.
        /// </summary>
        public AcessoPortalInvalido( Sige3Database db ) : base( db )
		{
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
		}

		public AcessoPortalInvalido Clone()
		{
			return (AcessoPortalInvalido)MemberwiseClone();
		}

		/// <summary>
		/// Equality is by ID only.
		/// </summary>
		public bool Equals(AcessoPortalInvalido item)
		{
			if (item == null)
				return false;
			return (item.ID == ID);
		}

        public enum Errors
        {
            none,
            NomeNull,
        }

        public Errors Error;
		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}
        public string ErrorMsg(Errors error)
		{
			Errors err;
			switch ((err = error))
			{
			}
			return "";
		}

		public override bool NoError
		{
			get
			{
                return Error == Errors.none;
			}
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

        public static AcessoPortalInvalido GetByID(Sige3Database db, Int64 ID)
		{
			AcessoPortalInvalido a = new AcessoPortalInvalido(db);
			if (!a.Select(ID))
				return null;
			return a;
		}

		// Retorna a Colecção
		public override IDBEntityListBase GetListInstance()
		{
			return new AcessoPortalInvalidoList(Database);
		}

		public override string DisplayName
		{
			get
			{
				return "";
			}
		}

        /// <summary>
        /// Inserts a new row at once. DataHora comes from the application clock, while the block
        /// end time comes from the caller. The Password column is written as an empty string.
        /// </summary>
        public static void Registar(string ip, string cardnumber, string Pass, DateTime dataLimite)
        {
            AcessoPortalInvalido acesso = new AcessoPortalInvalido(Sige3AppBase.Database);
            acesso.CardNumber = cardnumber;
            acesso.Password = "";
            acesso.IP = ip;
            acesso.DataHora = Sige3AppBase.Now;
            acesso.DataHoraBloqueado = dataLimite;
            acesso.Insert();
        }
    }
}
