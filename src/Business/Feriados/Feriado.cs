/*
 * Represents one holiday record. It sets default field values, checks the name, and turns the
 * Errors code into a resource text through ErrorMsg. It also offers a static lookup by date.
 * CanUpdate must run before ErrorMsg is read, because it resets Error and then sets it.
 */
using System;
using QuabeLor.Sige3.Business;
using System.Windows.Forms;
using QuabeLor.Types;

namespace QuabeLor.Business.Feriados
{
  public class Feriado : QuabeLor.Data.Sige3.corFeriado
  {
    /// <summary>
    /// Formats Data with MioConv.DateToStr and passes an empty string as the second argument.
    /// </summary>
    public string DataAsStr { get { return MioConv.DateToStr(this.Data, ""); } }

    /// <summary>
    /// CanUpdate and CanDelete set this value, and NoError and ErrorMsg() read it.
    /// </summary>
    public Feriado.Errors Error;
    public Feriado(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
    {
      this.deleted = QuabeLor.Data.Deleteds.NotDeleted;
      this.UPD = QuabeLor.Types.MioTime.Now;
      this.USR = 0;
      this.PC = 0;
      this.Data = QuabeLor.Types.MioTime.Now;
      this.Nome = "";
    }

    /// <summary>
    /// Shallow copy: reference-type fields are shared with the original.
    /// </summary>
    public new Feriado Clone() { return (Feriado)this.MemberwiseClone(); }

    /// <summary>
    /// Equality is by FeriadoID only, so two objects with different names but the same ID compare
    /// equal.
    /// </summary>
    public bool Equals(Feriado feriado)
    {
      if (feriado == null) return false;
      return feriado.FeriadoID == this.FeriadoID;
    }

    public override string ErrorMsg() { return this.ErrorMsg(Error); }

    public enum Errors
    {
      none,
      NomeNull,
    }

    public string ErrorMsg(Feriado.Errors error)
    {
      switch (error)
      {
        case Errors.NomeNull:
          return Strings.MioResources.O_nome_nao_pode_ser_vazio;
      }
      return "";
    }

    public override bool NoError { get { return Error == Errors.none; } }
    public override bool CanUpdate()
    {
      this.Error = Errors.none;

      if (NoError)
        if (this.Nome.Length == 0) this.Error = Errors.NomeNull;


      return this.NoError;
    }
    public override bool CanDelete()
    {
      this.Error = Errors.none;

      return this.NoError;
    }

    public override QuabeLor.Data.IDBEntityListBase GetListInstance() { return new FeriadoList(this.Database); }

    public override string DisplayName { get { return Nome; } }

    /// <summary>
    /// Builds a fresh FeriadoList and queries the database on every call, unlike
    /// FeriadoList.IsFeriado, which reads a cached list. Any matching row makes the result true.
    /// </summary>
    public static bool IsFeriado(DateTime datai)
    {
      FeriadoList feriados = new FeriadoList(Sige3AppBase.Database);
      feriados.SelectRowByDate(datai);
      if (feriados.Count == 0) return false; else return true;
    }
  }
}
