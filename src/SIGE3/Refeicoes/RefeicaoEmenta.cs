/*
 * Wraps the meal-menu table row with allergen display text, a title-uniqueness rule checked before
 * saving, and list helpers for loading and summing rows. Fourteen Cat fields, numbered as in
 * alergenicosLegenda, each hold an AlergenicoTipos value. GetAlergenicos turns these into a
 * labelled sentence and GetAlergenicosSimplificado into a short list of numbers. CanUpdate and
 * CanDelete write the private Error state, which NoError and ErrorMsg then read, so ErrorMsg
 * reports only the outcome of the most recent of those calls. RefeicaoEmentaList loads rows by
 * title, agenda, type plus external ID, or all at once, and builds each item on the list's own
 * database.
 */
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using System;
using System.Linq;

namespace QuabeLor.Sige3.Refeicoes {
  /// <summary>
  /// One row of the menu table; the base row stores Tipo as an int, and this class exposes it as
  /// EmentaTipos.
  /// </summary>
  public class RefeicaoEmenta : QuabeLor.Data.Sige3.tblRefeicaoEmenta {
    /// <summary>
    /// Outcome of the last CanUpdate or CanDelete. It starts at Errors.none, the enum's first
    /// member, so NoError is true before either method runs.
    /// </summary>
    private Errors Error;

    public RefeicaoEmenta(QuabeLor.Data.Sige3.Sige3Database db) : base(db) {
    }

    /// <summary>
    /// Builds the row on the app-wide database and runs Select. The instance is returned as is;
    /// this method does not check whether a row was found.
    /// </summary>
    public static RefeicaoEmenta GetByID(long id) {
      var rp = new RefeicaoEmenta(QuabeLor.Sige3.Business.Sige3AppBase.Database);
      rp.Select(id);
      return rp;
    }

    /// <summary>
    /// Adds the allergen text in parentheses only when at least one allergen has a recognised
    /// state. GetAlergenicos starts every entry with a space, so a title "Sopa" with milk marked
    /// gives "Sopa ( 7-Leite: …)".
    /// </summary>
    public string TituloCompleto {
      get {
        var alergenicos = Alergenicos;
        if (String.IsNullOrEmpty(alergenicos))
          return Titulo;
        return Titulo + " (" + alergenicos + ")";
      }
    }

    public string Alergenicos {
      get {
        return GetAlergenicos();
      }
    }

    /// <summary>
    /// Recomputed from the Cat fields on every read; nothing is cached.
    /// </summary>
    public string AlergenicosSimplificado {
      get {
        return GetAlergenicosSimplificado();
      }
    }
    /// <summary>
    /// The numbers here match the prefixes written by GetAlergenicos and
    /// GetAlergenicosSimplificado, so the short number list can be read against this legend.
    /// </summary>
    public const string alergenicosLegenda = "A sua refeição contém ou pode conter as seguintes substâncias ou produtos e seus derivados: 1-Glúten, 2-Crustáceos, 3-Ovos, 4-Peixes, 5-Amendoins, 6-Soja, 7-Leite, 8-Fruta casca rija, 9-Aipo, 10-Mostarda, 11-Sementes de Sésamo, 12-Sulfitos/Dióxido de enxofre, 13-Tremoços, 14-Moluscos";

    /// <summary>
    /// Walks Cat1 to Cat14 in order and writes " N-Name: state" for each allergen in a handled
    /// state. Example: Cat1 = Contem and Cat7 = PodeConter give " 1-Glúten: &lt;Contem text&gt;,
    /// 7-Leite: &lt;PodeConter text&gt;", using the MioResources strings.
    /// </summary>
    private string GetAlergenicos() {
      string ret = "";
      // A Cat value outside the three handled states matches no case and adds nothing. A record
      // with no allergen states therefore yields an empty string.
      switch ((AlergenicoTipos)Cat1) {
        case AlergenicoTipos.PodeConter:
          ret += " 1-Glúten: " + MioResources.PodeConter;
          break;
        case AlergenicoTipos.Contem:
          ret += " 1-Glúten: " + MioResources.Contem;
          break;
        case AlergenicoTipos.SemInformacao:
          ret += " 1-Glúten: " + MioResources.SemInformacaoDisponivel;
          break;
      }
      switch ((AlergenicoTipos)Cat2) {
        case AlergenicoTipos.PodeConter:
          // The comma is added only once something has already been written. Skipped allergens
          // never leave a leading or doubled comma; the space after it comes from the entry's own
          // leading space.
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 2-Crustáceos: " + MioResources.PodeConter;
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 2-Crustáceos: " + MioResources.Contem;
          break;
        case AlergenicoTipos.SemInformacao:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 2-Crustáceos: " + MioResources.SemInformacaoDisponivel;
          break;
      }
      switch ((AlergenicoTipos)Cat3) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 3-Ovos: " + MioResources.PodeConter;
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 3-Ovos: " + MioResources.Contem;
          break;
        case AlergenicoTipos.SemInformacao:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 3-Ovos: " + MioResources.SemInformacaoDisponivel;
          break;
      }
      switch ((AlergenicoTipos)Cat4) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 4-Peixes: " + MioResources.PodeConter;
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 4-Peixes: " + MioResources.Contem;
          break;
        case AlergenicoTipos.SemInformacao:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 4-Peixes: " + MioResources.SemInformacaoDisponivel;
          break;
      }
      switch ((AlergenicoTipos)Cat5) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 5-Amendoins: " + MioResources.PodeConter;
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 5-Amendoins: " + MioResources.Contem;
          break;
        case AlergenicoTipos.SemInformacao:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 5-Amendoins: " + MioResources.SemInformacaoDisponivel;
          break;
      }
      switch ((AlergenicoTipos)Cat6) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 6-Soja: " + MioResources.PodeConter;
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 6-Soja: " + MioResources.Contem;
          break;
        case AlergenicoTipos.SemInformacao:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 6-Soja: " + MioResources.SemInformacaoDisponivel;
          break;
      }
      switch ((AlergenicoTipos)Cat7) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 7-Leite: " + MioResources.PodeConter;
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 7-Leite: " + MioResources.Contem;
          break;
        case AlergenicoTipos.SemInformacao:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 7-Leite: " + MioResources.SemInformacaoDisponivel;
          break;
      }
      switch ((AlergenicoTipos)Cat8) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 8-Fruta casca rija: " + MioResources.PodeConter;
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 8-Fruta casca rija: " + MioResources.Contem;
          break;
        case AlergenicoTipos.SemInformacao:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 8-Fruta casca rija: " + MioResources.SemInformacaoDisponivel;
          break;
      }
      switch ((AlergenicoTipos)Cat9) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 9-Aipo: " + MioResources.PodeConter;
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 9-Aipo: " + MioResources.Contem;
          break;
        case AlergenicoTipos.SemInformacao:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 9-Aipo: " + MioResources.SemInformacaoDisponivel;
          break;
      }
      switch ((AlergenicoTipos)Cat10) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 10-Mostarda: " + MioResources.PodeConter;
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 10-Mostarda: " + MioResources.Contem;
          break;
        case AlergenicoTipos.SemInformacao:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 10-Mostarda: " + MioResources.SemInformacaoDisponivel;
          break;
      }
      switch ((AlergenicoTipos)Cat11) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 11-Sementes de Sésamo: " + MioResources.PodeConter;
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 11-Sementes de Sésamo: " + MioResources.Contem;
          break;
        case AlergenicoTipos.SemInformacao:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 11-Sementes de Sésamo: " + MioResources.SemInformacaoDisponivel;
          break;
      }
      switch ((AlergenicoTipos)Cat12) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 12-Sulfitos/Dióxido de enxofre: " + MioResources.PodeConter;
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 12-Sulfitos/Dióxido de enxofre: " + MioResources.Contem;
          break;
        case AlergenicoTipos.SemInformacao:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 12-Sulfitos/Dióxido de enxofre: " + MioResources.SemInformacaoDisponivel;
          break;
      }
      switch ((AlergenicoTipos)Cat13) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 13-Tremoços: " + MioResources.PodeConter;
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 13-Tremoços: " + MioResources.Contem;
          break;
        case AlergenicoTipos.SemInformacao:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 13-Tremoços: " + MioResources.SemInformacaoDisponivel;
          break;
      }
      switch ((AlergenicoTipos)Cat14) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 14-Moluscos: " + MioResources.PodeConter;
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 14-Moluscos: " + MioResources.Contem;
          break;
        case AlergenicoTipos.SemInformacao:
          if (!String.IsNullOrEmpty(ret))
            ret += ",";
          ret += " 14-Moluscos: " + MioResources.SemInformacaoDisponivel;
          break;
      }

      return ret;
    }
    /// <summary>
    /// Lists just the numbers of allergens marked Contem or PodeConter, joined by ", ". Example:
    /// Cat1 = Contem, Cat3 = PodeConter and Cat5 = SemInformacao give "1, 3".
    /// </summary>
    private string GetAlergenicosSimplificado() {
      string ret = "";
      switch ((AlergenicoTipos)Cat1) {
        case AlergenicoTipos.PodeConter:
          ret += "1";
          break;
        case AlergenicoTipos.Contem:
          ret += "1";
          break;
        // Unlike GetAlergenicos, SemInformacao adds nothing here, so an allergen with unknown
        // status is absent from the short list.
        case AlergenicoTipos.SemInformacao:
          break;
      }
      switch ((AlergenicoTipos)Cat2) {
        case AlergenicoTipos.PodeConter:
          // The separator here is comma plus space because the entries carry no leading space of
          // their own.
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "2";
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "2";
          break;
        case AlergenicoTipos.SemInformacao:
          break;
      }
      switch ((AlergenicoTipos)Cat3) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "3";
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "3";
          break;
        case AlergenicoTipos.SemInformacao:
          break;
      }
      switch ((AlergenicoTipos)Cat4) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "4";
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "4";
          break;
        case AlergenicoTipos.SemInformacao:
          break;
      }
      switch ((AlergenicoTipos)Cat5) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "5";
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "5";
          break;
        case AlergenicoTipos.SemInformacao:
          break;
      }
      switch ((AlergenicoTipos)Cat6) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "6";
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "6";
          break;
        case AlergenicoTipos.SemInformacao:
          break;
      }
      switch ((AlergenicoTipos)Cat7) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "7";
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "7";
          break;
        case AlergenicoTipos.SemInformacao:
          break;
      }
      switch ((AlergenicoTipos)Cat8) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "8";
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "8";
          break;
        case AlergenicoTipos.SemInformacao:
          break;
      }
      switch ((AlergenicoTipos)Cat9) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "9";
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "9";
          break;
        case AlergenicoTipos.SemInformacao:
          break;
      }
      switch ((AlergenicoTipos)Cat10) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "10";
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "10";
          break;
        case AlergenicoTipos.SemInformacao:
          break;
      }
      switch ((AlergenicoTipos)Cat11) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "11";
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "11";
          break;
        case AlergenicoTipos.SemInformacao:
          break;
      }
      switch ((AlergenicoTipos)Cat12) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "12";
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "12";
          break;
        case AlergenicoTipos.SemInformacao:
          break;
      }
      switch ((AlergenicoTipos)Cat13) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "13";
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "13";
          break;
        case AlergenicoTipos.SemInformacao:
          break;
      }
      switch ((AlergenicoTipos)Cat14) {
        case AlergenicoTipos.PodeConter:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "14";
          break;
        case AlergenicoTipos.Contem:
          if (!String.IsNullOrEmpty(ret))
            ret += ", ";
          ret += "14";
          break;
        case AlergenicoTipos.SemInformacao:
          break;
      }
      return ret;
    }

    /// <summary>
    /// Casts the stored int to and from EmentaTipos. An int with no matching member still
    /// round-trips, because the cast does not validate it.
    /// </summary>
    public EmentaTipos Tipo { get { return (EmentaTipos)base.Tipo; } set { base.Tipo = (int)value; } }
    /// <summary>
    /// Raw access to the same stored int, with no enum conversion.
    /// </summary>
    public int TipoAsInt {
      get {
        return base.Tipo;
      }
      set {
        base.Tipo = value;
      }
    }
    /// <summary>
    /// Enum ToString gives the member name, or the number itself when the stored value has no named
    /// member.
    /// </summary>
    public string TipoAsStr { get { return Tipo.ToString(); } }

    /// <summary>
    /// Reports the message for the Error left by the last CanUpdate or CanDelete.
    /// </summary>
    public override string ErrorMsg() {
      return ErrorMsg(this.Error);
    }
    /// <summary>
    /// Only JaExisteTituloIgual maps to a message. Errors.none, NomeError and any other value
    /// return an empty string.
    /// </summary>
    public string ErrorMsg(Errors error) {
      switch (error) {

        case Errors.none:
          break;
        case Errors.JaExisteTituloIgual:
          return MioResources.EsteNomeJaExiste;
        default:
          break;
      }

      return "";
    }
    public override long Insert() {
      return base.Insert();
    }
    public override bool Update() {
      return base.Update();
    }
    public override bool NoError { get { return this.Error == Errors.none; } }
    /// <summary>
    /// Clears the previous error first, so a failure from an earlier call never sticks. A false
    /// result leaves Error set for ErrorMsg to read.
    /// </summary>
    public override bool CanUpdate() {
      Error = Errors.none;
      // Always true right after the reset, so the uniqueness check runs on every call.
      if (NoError) {
        if (!NomeUnico())
          Error = Errors.JaExisteTituloIgual;
      }
      return NoError;
    }

    /// <summary>
    /// Loads every row with the same Titulo from this row's database. A title counts as taken only
    /// by rows of the same Tipo.
    /// </summary>
    public bool NomeUnico() {
      RefeicaoEmentaList rel = new RefeicaoEmentaList(base.Database);
      rel.SelectByTitulo(Titulo);
      // Drops rows of other types, so two menus of different Tipo may share a title.
      rel.RemoveAll(p => p.Tipo != this.Tipo);
      // Unique when no same-type row remains, or when the only one is this record, as on an update
      // of itself. Two or more matches always fail, even if one of them is this record.
      return rel.Count == 0 || (rel.Count == 1 && rel[0].ID == ID);
    }
    /// <summary>
    /// Clears any previous error and always allows deletion.
    /// </summary>
    public override bool CanDelete() {
      Error = Errors.none;
      return NoError;
    }

    /// <summary>
    /// The returned list is bound to this row's database, not to the app-wide one.
    /// </summary>
    public override IDBEntityListBase GetListInstance() {
      return new RefeicaoEmentaList(base.Database);
    }

    /// <summary>
    /// Uses the plain title, without the allergen suffix that TituloCompleto adds.
    /// </summary>
    public override string DisplayName {
      get {
        return Titulo;
      }
    }

    /// <summary>
    /// The values CanUpdate may leave in Error; ErrorMsg turns them into text.
    /// </summary>
    public enum Errors {
      none,
      NomeError, JaExisteTituloIgual,
    }
  }

  /// <summary>
  /// Typed list of menu rows; each query method fills the list in place.
  /// </summary>
  public class RefeicaoEmentaList : QuabeLor.Data.Sige3.tblRefeicaoEmentaList<RefeicaoEmenta> {
    public RefeicaoEmentaList(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }

    /// <summary>
    /// Passes the list's database on, so every item shares the list's connection.
    /// </summary>
    protected override RefeicaoEmenta CreateItem(QuabeLor.Data.Sige3.Sige3Database database) {
      return new RefeicaoEmenta(database);
    }
    /// <summary>
    /// Loads every row through the app-wide database.
    /// </summary>
    public static RefeicaoEmentaList GetAll() {
      var rpl = new RefeicaoEmentaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
      rpl.SelectAll();
      return rpl;
    }

    /// <summary>
    /// Loads the rows linked to agenda id p on the app-wide database.
    /// </summary>
    internal static RefeicaoEmentaList GetByAgenda(long p) {
      var rpl = new RefeicaoEmentaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
      rpl.SelectRowByAgenda(p);
      return rpl;
    }

    
    /// <summary>
    /// Sums KCal over every loaded row; an empty list gives 0. The sum is plain int addition with
    /// no overflow check.
    /// </summary>
    internal int GetTotalCalorias() {
     int ret=0;
      for (int i = 0; i < this.Count; i++) {
        ret += this[i].KCal;
      }
      return ret;
    }

    /// <summary>
    /// Looks up one row by type, stored as its int value, and external id, on the given database
    /// rather than the app-wide one.
    /// </summary>
    public static RefeicaoEmenta GetByTipoExternalID(QuabeLor.Data.Sige3.Sige3Database db, EmentaTipos tipo, string externalid) {
      var rpl = new RefeicaoEmentaList(db);
      
      rpl.SelectRowByTipoExternalID((int)tipo,externalid);
      // Returns the first match, or null when no row matches.
      return rpl.FirstOrDefault();
    }



  }




}
