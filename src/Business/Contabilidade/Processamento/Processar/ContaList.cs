/*
 * Groups a processing's entries by account plan: AddCC finds or creates one Conta per refPlano,
 * loading its Plano through the database given at construction, and SortByCodigo orders the
 * accounts by plan code.
 */
using System.Collections.Generic;
using QuabeLor.Business.Planos;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Contabilidade.Processamento.Processar
{
    /// <summary>
    /// The accounts of a processing, one per account plan, each with its entries.
    /// </summary>
    class ContaList : List<Conta>
    {
        private readonly Sige3Database _db;

        internal ContaList(Sige3Database db)
        {
            _db = db;
        }

        internal void AddCC(PlanoCC cc)
        {
            Conta c = Find(p => p.refPlano == cc.refPlano);
            if (c == null)
            {
                Plano plano = Plano.GetByID(_db, cc.refPlano);
                // An entry whose plan cannot be loaded is dropped, so it goes into no Conta.
                if (plano == null) return;
                c = new Conta(plano);
                Add(c);
            }
            c.AddCC(cc);
        }

        internal void SortByCodigo()
        {
            // The comparison is ordinal, so codes "2", "11" and "10" sort as "10", "11", "2".
            Sort((a, b) => string.CompareOrdinal(a.Codigo, b.Codigo));
        }
    }
}
