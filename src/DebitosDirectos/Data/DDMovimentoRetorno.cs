/*
 * Holds one row of the base table and fills it from a single return line in FromTextLine, which
 * accepts only 85- or 86-character lines and reads fixed-width fields in order. Unlike the request
 * classes, Refer and TipoReg here return the stored base values, but their setters store "PS2" and
 * "9" whatever is assigned. GetByID and GetByProcessamentoID load stored rows and return null when
 * none match.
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
  /// Summary description for DDMovimentoRetorno.
  /// </summary>
  public class DDMovimentoRetorno : tblDebitosDirectosMovimentoRetorno
  {  
    /// <summary>
    /// Reset to none by CanUpdate and CanDelete; with none as the only member, NoError is true
    /// after either call.
    /// </summary>
    public Errors Error;

    public DDMovimentoRetorno(Sige3Database db) : base(db)
    {
			base.deleted = 0;
			UPD = MioTime.Now;
			USR = 0;
			PC = 0;
    }
    #region valores constantes para o registo
		/// <summary>
		/// The new modifier hides the base property; the setter discards its value and always
		/// stores "PS2", and TipoReg below stores "9" the same way.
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
				base.TipoReg = "9";
			}
		}
    #endregion
    #region BASICOS

    /// <summary>
    /// Clona objecto
    /// </summary>
    /// <returns>DDMovimentoRetorno</returns>
    public DDMovimentoRetorno Clone()
    {
      return (DDMovimentoRetorno)this.MemberwiseClone();
    }

    /// <summary>
    /// Compara dois Objectos DDMovimentoRetorno
    /// </summary>
    /// <returns>bool</returns>
    public bool Equals(DDMovimentoRetorno exemplo)
    {
      if (exemplo == null)
        return false;

      // Identity rests on ID alone, regardless of any other field.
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
		public static DDMovimentoRetorno GetByID(Sige3Database db, Int64 ID)
    {
      DDMovimentoRetorno item = new DDMovimentoRetorno(db);

      if (!item.Select(ID))
        return (null);

      return (item);
    }

		public bool FromTextLine(string line)
		{
			// The widths read below sum to 1+21+13+11+21+16+2 = 85, and an 86th character carries
			// SituacaoRegisto; any other length returns false with no field changed. A null line
			// throws on Length.
			if (line.Length != 85 && line.Length != 86)
				return false;
			MBformats linha = new MBformats(line);
			// The character read here and the 16 characters for Refer go through fixed setters, so
			// the row keeps "9" and "PS2" rather than the text.
			TipoReg = linha.GetNextRegistoStr(1);
			NIBDevedor = linha.GetNextRegistoStr(21);
			Importancia = linha.GetNextRegistoDec(13);
			RefTransferencia = linha.GetNextRegistoStr(11);
			RefEmpresa = linha.GetNextRegistoStr(21);
			Refer = linha.GetNextRegistoStr(16);
			SituacaoConta = linha.GetNextRegistoStr(2);
			// On an 85-character line SituacaoRegisto is not assigned and keeps whatever value the
			// row already had.
			if (line.Length > 85)
				SituacaoRegisto = linha.GetNextRegistoStr(1);
			return true;
		}

    #endregion

    #region LISTA

		public override IDBEntityListBase GetListInstance()
    {
      DDMovimentoRetornoList list = new DDMovimentoRetornoList(this.Database);

      return (list);
    }

    #endregion

		public override string DisplayName
		{
			get
			{
				return " debitos directosretorno ";
			}
		}

		internal static DDMovimentoRetorno GetByProcessamentoID(Sige3Database db, long id)
		{
			DDMovimentoRetornoList list = new DDMovimentoRetornoList(db);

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
