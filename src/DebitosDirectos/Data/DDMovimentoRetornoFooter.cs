/*
 * Holds one row of the base table and fills it from one 37-character line in FromTextLine, reading
 * fixed-width fields in order. Refer and TipoReg return stored base values, while their setters
 * always store "PS2" and "8". GetByID and GetByProcessamentoID load rows and return null when none
 * match; CanUpdate and CanDelete reset Error and always pass.
 */
using System;
using System.Windows.Forms;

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
  /// Summary description for DDMovimentoRetornoFooter.
  /// </summary>
  public class DDMovimentoRetornoFooter : tblDebitosDirectosMovimentoRetornoFooter
  {  
    /// <summary>
    /// Only none exists in Errors, so after CanUpdate or CanDelete this field is none and ErrorMsg
    /// gives an empty string.
    /// </summary>
    public Errors Error;

    public DDMovimentoRetornoFooter(Sige3Database db) : base(db)
    {
			base.deleted = 0;
			UPD = MioTime.Now;
			USR = 0;
			PC = 0;
    }
    #region valores constantes para o registo
		/// <summary>
		/// Hides the base property; assignments discard their value and store "PS2", and TipoReg
		/// below does the same with "8".
		/// </summary>
		public new string Refer
		{
			get
			{
				return base.Refer;
			}
			set
			{
				base.Refer = "PS2";
			}
		}
    
		public new string TipoReg
		{
			get
			{
				return base.TipoReg;
			}
			set
			{
				base.TipoReg = "8";
			}
		}
    #endregion
    #region BASICOS

    /// <summary>
    /// Clona objecto
    /// </summary>
    /// <returns>DDMovimentoRetornoFooter</returns>
    public DDMovimentoRetornoFooter Clone()
    {
      // Shallow copy, so reference-type members are shared with the original.
      return (DDMovimentoRetornoFooter)this.MemberwiseClone();
    }

    /// <summary>
    /// Compara dois Objectos DDMovimentoRetornoFooter
    /// </summary>
    /// <returns>bool</returns>
    public bool Equals(DDMovimentoRetornoFooter exemplo)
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
		public static DDMovimentoRetornoFooter GetByID(Sige3Database db, Int64 ID)
    {
      DDMovimentoRetornoFooter item = new DDMovimentoRetornoFooter(db);

      // Returns null rather than an unloaded item when Select finds no row.
      if (!item.Select(ID))
        return (null);

      return (item);
    }

		public bool FromTextLine(string line)
		{
			string	refOrd;
			// Widths 1+6+15+15 add to exactly 37, so any other length is refused before a field is
			// touched; a null line throws on Length.
			if (line.Length != 37)
				return false;
			MBformats linha = new MBformats(line);
			// The character read here is discarded by the TipoReg setter, which stores "8"
			// instead.
			TipoReg = linha.GetNextRegistoStr(1);
			this.TotReg = linha.GetNextRegistoStr(6);
			// Characters 8 to 22 are read into refOrd, after TotReg took 2 to 7; Montan then takes
			// 23 to 37 as text.
			refOrd = linha.GetNextRegistoStr(15);
			Montan = linha.GetNextRegistoStr(15);
			return true;
		}

    #endregion

    #region LISTA

		public override IDBEntityListBase GetListInstance()
    {
      DDMovimentoRetornoFooterList list = new DDMovimentoRetornoFooterList(this.Database);

      return (list);
    }

    #endregion

		public override string DisplayName
		{
			get
			{
				return " debitos directosretornofooter ";
			}
		}

		internal static DDMovimentoRetornoFooter GetByProcessamentoID(Sige3Database db, long id)
		{
			DDMovimentoRetornoFooterList list = new DDMovimentoRetornoFooterList(db);

			list.SelectRowByProcessamento(id);

			// Only the first matching row is returned.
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
