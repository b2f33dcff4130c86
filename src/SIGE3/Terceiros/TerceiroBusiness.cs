/*
 * Adds Terceiro-specific business logic: it treats the inherited parent as this namespace's
 * Terceiro and returns that record's CondicaoPagamento.
 */
using QuabeLor.Data;
using QuabeLor.Business;
using QuabeLor.Strings;
using QuabeLor.Business.Terceiros;

namespace QuabeLor.Sige3.Terceiros {
  public class TerceiroBusiness : QuabeLor.Business.Terceiros.TerceiroBusinessBase {
    internal TerceiroBusiness(QuabeLor.Business.Terceiros.Terceiro parent) : base(parent) { }

    /// <summary>
    /// Hides the base _parent behind a cast; reading it throws InvalidCastException if the parent
    /// is another Terceiro subtype.
    /// </summary>
    private new Terceiro _parent { get { return (Terceiro)base._parent; } }

    public override QuabeLor.Business.ItblCondicaoPagamento GetCondicaoPagamento() {
      return _parent.CondicaoPagamento;
    }

  }
}
