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
  /// Summary description for DDMovimentoRetornoHeader.
  /// </summary>
  public class DDMovimentoRetornoHeader : tblDebitosDirectosMovimentoRetornoHeader
  {  
    /// <summary>
    /// Header record read from a bank return file; its RefOrd decides whether the file was already
    /// processed.
    /// </summary>
    public Errors Error;

    /// <summary>
    /// New records start not deleted, stamped with the current time and with USR and PC zeroed.
    /// </summary>
    public DDMovimentoRetornoHeader(Sige3Database db) : base(db)
    {
			base.deleted = 0;
			UPD = MioTime.Now;
			USR = 0;
			PC = 0;
    }
    #region valores constantes para o registo
		/// <summary>
		/// The getter returns the stored value; any assignment stores "PS2", so the four characters
		/// read are discarded.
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
    
		/// <summary>
		/// Any assignment stores "1".
		/// </summary>
		public new string TipoReg
		{
			get
			{
				return base.TipoReg;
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
    /// <returns>DDMovimentoRetornoHeader</returns>
    public DDMovimentoRetornoHeader Clone()
    {
      // Shallow copy: reference fields stay shared with the original.
      return (DDMovimentoRetornoHeader)this.MemberwiseClone();
    }

    /// <summary>
    /// Compara dois Objectos DDMovimentoRetornoHeader
    /// </summary>
    /// <returns>bool</returns>
    public bool Equals(DDMovimentoRetornoHeader exemplo)
    {
      if (exemplo == null)
        return false;

      // Identity is by ID only.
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
				// The only error with a message; every other value gives an empty string.
				case Errors.FicheiroJaProcessado:
					return "Ficheiro já processado";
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
			// Refuses to save when another stored header already has this RefOrd, so one return file
			// cannot be imported twice.
			Error = Errors.none;
			// Looks up through the application-wide database, not this record's Database.
			DDMovimentoRetornoHeaderList hList = new DDMovimentoRetornoHeaderList(Sige3AppBase.Database);
			hList.SelectByRefOrd(RefOrd);
			// A record that is already stored also finds itself here; only other records count.
			for (int i = 0; i < hList.Count; i++)
				if (hList[i].ID != this.ID)
					Error = Errors.FicheiroJaProcessado;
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
		public static DDMovimentoRetornoHeader GetByID(Sige3Database db, Int64 ID)
    {
      DDMovimentoRetornoHeader item = new DDMovimentoRetornoHeader(db);

      if (!item.Select(ID))
        return (null);

      return (item);
    }

		/// <summary>
		/// Requires exactly 72 characters: 1+4+3+2+6+4+3+21+28; anything else returns false with no
		/// field changed.
		/// </summary>
		public bool FromTextLine(string line)
		{
			if (line.Length != 72)
				return false;
			MBformats linha = new MBformats(line);
			TipoReg = linha.GetNextRegistoStr(1);
			Refer = linha.GetNextRegistoStr(4);
			TipoOpe = linha.GetNextRegistoStr(3);
			SitCnt = linha.GetNextRegistoStr(2);
			SitReg = linha.GetNextRegistoStr(6);
			DatPro = linha.GetNextRegistoStr(4);
			Moeda = linha.GetNextRegistoStr(3);
			NIBOrd = linha.GetNextRegistoStr(21);
			// RefOrd is the last 28 characters and is the key CanUpdate checks for duplicates.
			RefOrd = linha.GetNextRegistoStr(28);
			return true;
		}

		/// <summary>
		/// Uses the request-header layout, and the result is passed through an 80-character frame.
		/// </summary>
		public string ToTextLine()
		{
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
      DDMovimentoRetornoHeaderList list = new DDMovimentoRetornoHeaderList(this.Database);

      return (list);
    }

    #endregion

		public override string DisplayName
		{
			get
			{
				return " debitos directosretornoheader ";
			}
		}

		internal static DDMovimentoRetornoHeader GetByProcessamentoID(Sige3Database db, long id)
		{
			DDMovimentoRetornoHeaderList list = new DDMovimentoRetornoHeaderList(db);

			list.SelectRowByProcessamento(id);

			if (list.Count == 0)
				return null;

			return list[0];
		}

    #region ENUMS

    public enum Errors
    {
      none = 0,
			FicheiroJaProcessado = 1,

    }

    #endregion

  }

}
