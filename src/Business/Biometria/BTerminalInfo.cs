/*
 * Extends a BioTerminalInfo row with display helpers: the df date as text, mascara as a boolean,
 * and the BTerminal with this row's ID, fetched from the shared application database on first read
 * and then cached.
 */
using System;
using System.Security.Permissions;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Biometria
{
	public class BTerminalInfo : BioTerminalInfo
	{
		#region Construtor	
		public BTerminalInfo(Sige3Database db) : base(db)
		{
		}

    #region variáveis

    private BTerminal _terminal;
    #endregion

		#endregion
    public string dfAsStr
    {
      // Dates before the year 2000 show as an empty string instead of a formatted date.
      get { return df.Year < 2000 ? "" : MioConv.DateToStr(df, ""); }
    }
    public bool Permite
    {
      get
      {
        return Convert.ToBoolean(mascara);
      }
    }

    /// <summary>
    /// terminal da lista
    /// </summary>
    public BTerminal Terminal
    {
      get
      {
        
        if (_terminal != null) return _terminal;
        _terminal = BTerminal.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, this.ID);
        return _terminal;
      }
    }

	}
}
