/*
 * Typed list of BTerminalInfo rows. The static factories each bind a new list to the shared
 * application database, then fill it through a base-class select by user ID, filtered by user ID,
 * or by terminal ID.
 */
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
namespace QuabeLor.Business.Biometria
{
	public class BTerminalInfoList : BioTerminalInfoList<BTerminalInfo>
	{
		#region Construtor	
		public BTerminalInfoList(Sige3Database db) : base(db)
		{
		}
		#endregion


		/// <summary>
		/// Override through which the base list gets new elements, so every item it creates is a
		/// BTerminalInfo.
		/// </summary>
		protected override BTerminalInfo CreateItem(Sige3Database database)
		{
			return new BTerminalInfo(database);
		}


    /// <summary>
    /// Get list by user from database
    /// </summary>
    public static BTerminalInfoList GetbyUtilizador(QuabeLor.Business.Utilizadores.Utilizador ut)
    {
      BTerminalInfoList list = new BTerminalInfoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
      // A null user gives back an empty, unfilled list rather than throwing.
      if (ut == null) return list;
      list.SelectRowByUser(ut.UtilizadorID);
      return list;
    }

    /// <summary>
    /// Get filtered list by user from database
    /// </summary>
    public static BTerminalInfoList GetbyUtilizadorFiltered(QuabeLor.Business.Utilizadores.Utilizador ut)
    {
      BTerminalInfoList list = new BTerminalInfoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
      if (ut == null) return list;
      list.SelectRowByUserFiltered(ut.UtilizadorID);
      return list;
    }

    /// <summary>
    /// Get list by terminal from database
    /// </summary>
    public static BTerminalInfoList GetbyTerminal(BTerminal t)
    {
      BTerminalInfoList list = new BTerminalInfoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
      // As with the user factories, a null terminal gives an empty list.
      if (t == null) return list;
      list.SelectRowByTerminal(t.TerminalID);
      return list;
    }

	}

}
