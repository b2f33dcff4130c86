/*
 * Describes a banknote reader event: the hardware post it came from, an amount and a state text.
 * It converts to and from a "NoteReader|1|id|value|state" frame. An object built from a hardware
 * object keeps that object. An object rebuilt from a frame has only the ID and loads the hardware
 * from the database the first time Hard is read.
 */
using System;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.ServerSIGE
{
	public class NoteReader
	{
		QuabeLor.Business.Config.RedeSIGE.Postos.PostoHardware hard = null;
		long postoHardwareID = 0;
		decimal value = 0;
		string state = "";

		/// <summary>
		/// The ID is taken only when hard is given; otherwise it stays 0.
		/// </summary>
		public NoteReader(Config.RedeSIGE.Postos.PostoHardware hard, decimal value)
		{
			if (hard != null)
				postoHardwareID = hard.PostoHardwareID;
			this.hard = hard;
			this.value = value;

		}
		public NoteReader(Config.RedeSIGE.Postos.PostoHardware hard, string state)
		{
			if (hard != null)
				postoHardwareID = hard.PostoHardwareID;
			this.hard = hard;
			this.state = state;
		}
		public NoteReader(string frame)
		{
			ConvertFrame(frame);
		}

		public long PostoHardwareID { get { return postoHardwareID; } }
		public QuabeLor.Business.Config.RedeSIGE.Postos.PostoHardware Hard
		{
			get
			{
				if (hard != null)
					return hard;
				// The result is cached, so the database is queried once per object unless the
				// lookup returns null.
				hard = Config.RedeSIGE.Postos.PostoHardware.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, postoHardwareID);
				return hard;
			}
		}
		public decimal Value { get { return value; } }
		public string State { get { return state; } }

		public string CreateFrame()
		{
			string r = "NoteReader|1";
			r += "|" + postoHardwareID.ToString();
			r += "|" + Frame.FromDecimal(value);
			r += "|" + Frame.FromStr(state);
			return r;
		}
		private void ConvertFrame(string frame)
		{
			string tok;

			// The first token is the class name and is thrown away unchecked; only the version
			// token is validated.
			tok = Frame.Extract(ref frame, '|');

			tok = Frame.Extract(ref frame, '|');
			if (tok != "1")
				throw new Exception(QuabeLor.Strings.MioResources.Server_NoteReader_frame_out_of_version);

			postoHardwareID = Frame.ToLong(ref frame, '|');
			value = Frame.ToDecimal(ref frame, '|');
			state = Frame.ToStr(ref frame, '|');
		}
		public override string ToString()
		{
			string r = "";
			r += value.ToString();
			r += " " + QuabeLor.Strings.MioResources.State_ + " " + state;
			r += " " + QuabeLor.Strings.MioResources.Posto + ": " + postoHardwareID.ToString();
			return r;
		}
	}
}
