using System.Collections.Generic;
using QuabeLor.Business.Planos;

namespace QuabeLor.Business.Contabilidade.Processamento.Processar
{
    /// <summary>
    /// The entries of one account plan in a processing.
    /// </summary>
    class Conta
    {
        private readonly Plano _plano;
        private readonly List<PlanoCC> _ccs = new List<PlanoCC>();

        internal Conta(Plano plano)
        {
            _plano = plano;
        }

        internal long refPlano
        {
            get { return _plano.ID; }
        }

        internal string Codigo
        {
            get { return _plano.Codigo; }
        }

        internal void AddCC(PlanoCC cc)
        {
            _ccs.Add(cc);
        }

        /// <summary>
        /// Stamps the account's entries with the processed month (1-12, as documents stamp their
        /// entries) and saves them; entries added by the processing are inserted.
        /// </summary>
        internal void Save(ContabProc proc)
        {
            int mes = proc.Inicio.Month;
            foreach (PlanoCC cc in _ccs)
            {
                cc.Mes = mes;
                if (cc.ID == 0) cc.Insert();
                else cc.Update();
            }
        }
    }
}
