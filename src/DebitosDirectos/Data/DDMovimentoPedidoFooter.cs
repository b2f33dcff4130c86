/*
 * Holds one row of the base table with its record code pinned to "PS2" and its record type to "9",
 * and renders it as one fixed-width text line in ToTextLine. Rows are loaded by GetByID or
 * GetByProcessamentoID, which return null when nothing matches. CanUpdate and CanDelete reset
 * Error and always pass, because Errors defines only none.
 */
using System;

using System.Data;

using QuabeLor.Sige3.Business;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor;
using QuabeLor.Business.Multibanco;

namespace QuabeLor.DebitosDirectos.Data
{
  public class DDMovimentoPedidoFooter : tblDebitosDirectosMovimentoPedidoFooter
  {  
    /// <summary>
    /// Written only by CanUpdate and CanDelete, both of which reset it to none; NoError and
    /// ErrorMsg read it.
    /// </summary>
    public Errors Error;

    public DDMovimentoPedidoFooter(Sige3Database db) : base(db)
    {
			base.deleted = 0;
			UPD = MioTime.Now;
			USR = 0;
			PC = 0;
    }
    #region valores constantes para o registo
		/// <summary>
		/// The getter returns the constant without reading the base column, and the setter ignores
		/// its value and stores "PS2"; TipoReg below does the same with "9".
		/// </summary>
		public string Refer
		{
			get
			{
				return "PS2";
			}
			set
			{
				base.Refer = "PS2";
			}
		}
    
		public string TipoReg
		{
			get
			{
				return "9";
			}
			set
			{
				base.TipoReg = "9";
			}
		}
    #endregion
    #region BASICOS

    /// <summary>
    /// Clona objecto
    /// </summary>
    /// <returns>DDMovimentoPedidoFooter</returns>
    public DDMovimentoPedidoFooter Clone()
    {
      return (DDMovimentoPedidoFooter)this.MemberwiseClone();
    }

    /// <summary>
    /// Compara dois Objectos DDMovimentoPedidoFooter
    /// </summary>
    /// <returns>bool</returns>
    public bool Equals(DDMovimentoPedidoFooter exemplo)
    {
      if (exemplo == null)
        return false;

      // Compares by ID alone; as an overload it is chosen only for arguments typed as this class,
      // so object.Equals is not affected.
      return exemplo.ID == this.ID;
    }

    /// <summary>
    /// Erro da instância
    /// </summary>
    /// <returns>string</returns>
		public override string ErrorMsg()
    {
      return (ErrorMsg(Error));
    }

    /// <summary>
    /// Devolve erro
    /// </summary>
    /// <param name="error">Errors</param>
    /// <returns>string</returns>
    public string ErrorMsg(Errors error)
    {
			// Errors has no member but none, so every value falls to default and gives an empty
			// string.
			switch (error)
			{
				default:
					return "";
			}
    }

    /// <summary>
    /// Verifica se não existem erros
    /// </summary>
    /// <returns>bool</returns>
		public override bool NoError
    {
      get
      {
        return (this.Error == Errors.none);
      }
    }

    /// <summary>
    /// Verifica se é possível guardar
    /// </summary>
    /// <returns>bool</returns>
		public override bool CanUpdate()
		{
			Error = Errors.none;

      return (NoError);
		}

    /// <summary>
    /// Verifica se é possível apagar
    /// </summary>
    /// <returns>bool</returns>
		public override bool CanDelete()
		{
			Error = Errors.none;

      return (NoError);
		}

    /// <summary>
    /// Procura por ID
    /// </summary>
    /// <param name="db"></param>
    /// <param name="ID"></param>
    /// <returns></returns>
		public static DDMovimentoPedidoFooter GetByID(Sige3Database db, Int64 ID)
    {
      DDMovimentoPedidoFooter item = new DDMovimentoPedidoFooter(db);

      if (!item.Select(ID))
        return (null);

      return (item);
    }

		public string ToTextLine()
		{
			// Each field is left-padded to its width with PadLeft, which never shortens: a longer
			// value stays whole and shifts every later field. With all fields in range the text is
			// 3+1+2+2+1+6+14+13 = 42 characters before framing; TotReg "25", for example, becomes
			// "00000000000025".
			string strLine = Refer;
			strLine += TipoReg;
			strLine += this.TipoOpe.PadLeft(2, '0');
			strLine += "00";
			strLine += this.SitReg.PadLeft(1, '0');
			strLine += "000000";
			strLine += this.TotReg.PadLeft(14, '0');
			strLine += this.Montan.PadLeft(13, '0');
			strLine = MBformats.FormatarFrame(strLine, 80);
			return strLine;
		}

    #endregion

    #region LISTA

		public override IDBEntityListBase GetListInstance()
    {
      DDMovimentoPedidoFooterList list = new DDMovimentoPedidoFooterList(this.Database);

      return (list);
    }

    #endregion

		public override string DisplayName
		{
			get
			{
				return " debitos directosfooter ";
			}
		}

		internal static DDMovimentoPedidoFooter GetByProcessamentoID(Sige3Database db, long id)
		{
			DDMovimentoPedidoFooterList list = new DDMovimentoPedidoFooterList(db);

			list.SelectRowByProcessamento(id);

			// Only the first row is returned; further rows for the same id are ignored.
			if (list.Count == 0)
				return null;

			return list[0];
		}

    #region ENUMS

    public enum Errors
    {
      none = 0,

    }

    #endregion

  }

}
