/*
 * Represents one money event of a session: its description, value and, where set, notes and coins.
 * No validation is done; Error stays none, so updates and deletes are always allowed.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.Business.Hardware.Money
{
	public class MoneySessionEvent : tblMoneySessionEvent
	{
		public enum Errors
		{
			none = 0
		}

		public Errors Error;

		public MoneySessionEvent(Sige3Database db) : base(db)
		{
			deleted = 0;
			UPD = MioTime.Now;
			USR = 0;
			PC = 0;
		}

		public MoneySessionEvent Clone()
		{
			return (MoneySessionEvent)MemberwiseClone();
		}

		/// <summary>
		/// Two events are equal when their IDs match, whatever their other fields hold.
		/// </summary>
		public bool Equals(MoneySessionEvent obj)
		{
			if (obj == null) return false;
			return obj.ID == ID;
		}

		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}

		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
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

		public override IDBEntityListBase GetListInstance()
		{
			return new MoneySessionEventList(Database);
		}

		/// <summary>
		/// The event's description serves as its display name.
		/// </summary>
		public override string DisplayName
		{
			get { return Descricao; }
		}
	}
}
