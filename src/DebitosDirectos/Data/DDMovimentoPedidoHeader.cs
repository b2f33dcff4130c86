/*
 * Holds one row of the base table with its record code pinned to "PS2" and its record type to "1",
 * and renders it as a fixed-width text line whose fields run from operation type to RefOrd.
 * GetByID and GetByProcessamentoID load rows and return null when none match. Errors holds only
 * none, so CanUpdate and CanDelete always succeed and ErrorMsg always returns an empty string.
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
  /// <summary>
  /// Summary description for DDMovimentoPedidoHeader.
  /// </summary>
  public class DDMovimentoPedidoHeader : tblDebitosDirectosMovimentoPedidoHeader
  {  
    public Errors Error;

    /// <summary>
    /// Every new instance starts with deleted 0, UPD stamped with the creation time and USR and PC
    /// set to 0.
    /// </summary>
    public DDMovimentoPedidoHeader(Sige3Database db) : base(db)
    {
			base.deleted = 0;
			UPD = MioTime.Now;
			USR = 0;
			PC = 0;
    }
    #region valores constantes para o registo
		/// <summary>
		/// Reads never touch the base column; writes ignore the assigned value and store "PS2".
		/// TipoReg repeats this with "1".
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
				return "1";
			}
			set
			{
				base.TipoReg = "1";
			}
		}
    #endregion
    #region BASICOS

    /// <summary>
    /// Clona objecto
    /// </summary>
    /// <returns>DDMovimentoPedidoHeader</returns>
    public DDMovimentoPedidoHeader Clone()
    {
      // Shallow copy: reference-type members stay shared with the original.
      return (DDMovimentoPedidoHeader)this.MemberwiseClone();
    }

    /// <summary>
    /// Compara dois Objectos DDMovimentoPedidoHeader
    /// </summary>
    /// <returns>bool</returns>
    public bool Equals(DDMovimentoPedidoHeader exemplo)
    {
      if (exemplo == null)
        return false;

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
		public static DDMovimentoPedidoHeader GetByID(Sige3Database db, Int64 ID)
    {
      DDMovimentoPedidoHeader item = new DDMovimentoPedidoHeader(db);

      // A false Select means no row has this ID, and the caller gets null instead of an empty
      // item.
      if (!item.Select(ID))
        return (null);

      return (item);
    }

		public string ToTextLine()
		{
			// Numeric fields are left-padded with '0', but Moeda and DatPro with spaces, so an
			// empty DatPro becomes eight spaces. PadLeft never truncates, so an over-long field
			// pushes later ones right. With all fields in range the text is 3+1+2+2+1+21+3+8+20 =
			// 61 characters before framing; RefOrd "123" gives seventeen zeros then "123".
			string	strLine = Refer;
			strLine += TipoReg;
			strLine += this.TipoOpe.PadLeft(2, '0');
			strLine += this.SitCnt.PadLeft(2, '0');
			strLine += this.SitReg.PadLeft(1, '0');
			strLine += this.NIBOrd.PadLeft(21, '0');
			strLine += this.Moeda.PadLeft(3, ' ');
			strLine += this.DatPro.PadLeft(8, ' ');
			strLine += this.RefOrd.PadLeft(20, '0');
			strLine = MBformats.FormatarFrame(strLine, 80);
			return strLine;
		}

    #endregion

    #region LISTA

		public override IDBEntityListBase GetListInstance()
    {
      DDMovimentoPedidoHeaderList list = new DDMovimentoPedidoHeaderList(this.Database);

      return (list);
    }

    #endregion

		public override string DisplayName
		{
			get
			{
				return " debitos directosheader ";
			}
		}

		internal static DDMovimentoPedidoHeader GetByProcessamentoID(Sige3Database db, long id)
		{
			DDMovimentoPedidoHeaderList list = new DDMovimentoPedidoHeaderList(db);

			list.SelectRowByProcessamento(id);

			// If several rows match, only the first is returned.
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
