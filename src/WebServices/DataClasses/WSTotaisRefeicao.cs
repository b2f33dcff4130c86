/*
 * Exposes a TotaisRefeicoes meal-totals record to the web service layer by wrapping it in
 * EntityWrapper. Each property reads and writes the wrapped Entity directly, and several have
 * names that differ from the entity fields behind them. Implicit conversions go both ways, and the
 * static methods turn lists from the business layer into lists of wrappers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SIGEWebService;
using QuabeLor.Business.TotaisRefeicoess;
using QuabeLor.Sige3.Business;

namespace QuabeLor.WebServices.DataClasses
{
    public class WSTotaisRefeicao : EntityWrapper<TotaisRefeicoes>
    {
        /// <summary>
        /// The parameterless constructor gives the wrapper a new entity bound to the shared
        /// Sige3AppBase database, so the property setters have something to write to.
        /// </summary>
        public WSTotaisRefeicao()
            : base()
        {
            Entity = new TotaisRefeicoes(Sige3AppBase.Database);
        }
        public WSTotaisRefeicao(TotaisRefeicoes iten)
            : base(iten) { }

        /// <summary>
        /// Hides the inherited Convert so callers get a list typed as WSTotaisRefeicao, and passes
        /// the work to the generic EntityWrapper conversion.
        /// </summary>
        public static new List<WSTotaisRefeicao> Convert(List<TotaisRefeicoes> lista)
        {
            return EntityWrapper<TotaisRefeicoes>.Convert<WSTotaisRefeicao>(lista);
        }
        /// <summary>
        /// A null entity converts to a null wrapper rather than a wrapper around null.
        /// </summary>
        public static implicit operator WSTotaisRefeicao(TotaisRefeicoes item)
        {
            if (item == null)
                return null;
            return new WSTotaisRefeicao(item);
        }
        /// <summary>
        /// Converting back hands out the same wrapped Entity instance, so changes made through
        /// either reference affect the same object.
        /// </summary>
        public static implicit operator TotaisRefeicoes(WSTotaisRefeicao item)
        {
            if (item == null)
                return null;
            return item.Entity;
        }
        
        public long UtilizadorID { get { return Entity.UtilizadorID; } set { Entity.UtilizadorID = value; } }
        public int Marcadas { get { return Entity.Marcadas; } set { Entity.Marcadas = value; } }
        public int Consumidas { get { return Entity.Consumidas; } set { Entity.Consumidas = value; } }
        public DateTime Dia { get { return Entity.Dia; } set { Entity.Dia = value; } }
        public string EscalaoNome { get { return Entity.EscalaoNome; } set { Entity.EscalaoNome = value; } }
        public string Escola { get { return Entity.Escola; } set { Entity.Escola = value; } }
        /// <summary>
        /// Named EscalaoExternalID here, but it maps to the entity's ExternalID.
        /// </summary>
        public string EscalaoExternalID { get { return Entity.ExternalID; } set { Entity.ExternalID = value; } }
        public string GrupoExternalID { get { return Entity.GrupoExternalID; } set { Entity.GrupoExternalID = value; } }
        public string GrupoNome { get { return Entity.GrupoNome; } set { Entity.GrupoNome = value; } }
        public int IDMISI { get { return Entity.IDMISI; } set { Entity.IDMISI = value; } }
        public bool IsMulta { get { return Entity.IsMulta; } set { Entity.IsMulta = value; } }
        /// <summary>
        /// Maps to the entity's refRefeitorio field.
        /// </summary>
        public long RefeitorioID { get { return Entity.refRefeitorio; } set { Entity.refRefeitorio = value; } }
        public decimal Multa { get { return Entity.Multa; } set { Entity.Multa = value; } }
        public string Nome { get { return Entity.Nome; } set { Entity.Nome = value; } }
        public decimal PrecoUnitario { get { return Entity.PrecoUnitario; } set { Entity.PrecoUnitario = value; } }
        /// <summary>
        /// Derived as PrecoUnitario minus Multa, for example 2.50 - 0.50 = 2.00, and the empty
        /// setter throws away any value assigned to it.
        /// </summary>
        public decimal PrecoSemMulta { get { return Entity.PrecoUnitario-Entity.Multa; } set {   } }
        public long Processo { get { return Entity.Processo; } set { Entity.Processo = value; } }
        /// <summary>
        /// Maps to the entity's UtExternalID, which is a different field from EscalaoExternalID and
        /// GrupoExternalID.
        /// </summary>
        public string UtilizadorExternalID { get { return Entity.UtExternalID; } set { Entity.UtExternalID = value; } }

        public long refEscalao { get { return Entity.refEscalao; } set { Entity.refEscalao = value; } } 
        public long PeriodoID { get { return Entity.PeriodoID; } set { Entity.PeriodoID = value; } }
        public string ProdutoNome { get { return Entity.ProdutoNome; } set { Entity.ProdutoNome = value; } } 
        public int TipoPeriodo { get { return Entity.TipoPeriodo; } set { Entity.TipoPeriodo = value; } }
        public long TurmaID { get { return Entity.TurmaID; } set { Entity.TurmaID = value; } } 
        public string TurmaNome { get { return Entity.TurmaNome; } set { Entity.TurmaNome = value; } }
        public long AnoID { get { return Entity.AnoID; } set { Entity.AnoID = value; } }
        public string AnoNome { get { return Entity.AnoNome; } set { Entity.AnoNome = value; } }

        /// <summary>
        /// Wraps the business-layer query for a given day.
        /// </summary>
        public static List<WSTotaisRefeicao> GetByDia(DateTime t)
        {
            return Convert(TotaisRefeicoesList.GetByDia(t));
        }
    }
}
