/*
 * Exposes access-control settings as read-only properties that read the shared ConfigParam store
 * on every access, converting each raw value with AsBool, AsInt, AsString, AsLong or AsTime.
 * Nothing is cached, so a changed setting shows up on the next read. Grouped settings for
 * prolongations, automatic exit and SMS are returned as small objects built anew on each access.
 * Those objects likewise read the store only when their own properties are read.
 */
using System;

using QuabeLor.Business.ControloAcessos;

namespace QuabeLor.Business.SIGE3.Params.Acessos
{
    public class Acessos
    {
        /// <summary>
        /// Each getter converts the raw setting at the moment it is read. The handling of empty or
        /// malformed stored values is left to the ConfigParam conversions, not done here.
        /// </summary>
        public bool SoControlaSaidas
        {
            get { return BusinessLayer.Config.ConfigParam.SoControlaSaidas.AsBool; }
        }
        public int ToleranciaEntrada
        {
            get { return BusinessLayer.Config.ConfigParam.ToleranciaEntrada.AsInt; }
        }
        public int ToleranciaSaida
        {
            get { return BusinessLayer.Config.ConfigParam.ToleranciaSaida.AsInt; }
        }
        public bool ToleranciaSaidaActive
        {
            get { return BusinessLayer.Config.ConfigParam.ToleranciaSaidaActive.AsBool; }
        }
        public Prolongamentos Prolongamentos
        {
            // A new instance is built on every access. It holds no state, so a kept reference
            // still returns current values.
            get { return new Prolongamentos(); }
        }
        public SaidaAuto SaidaAuto
        {
            get { return new SaidaAuto(); }
        }
        public SMS SMS
        {
            get { return new SMS(); }
        }

        public bool PodeSairAntesAulas
        {
            get { return BusinessLayer.Config.ConfigParam.PodeSairAntesAulas.AsBool; }
        }

        public int MinimoIntervalo
        {
            get { return BusinessLayer.Config.ConfigParam.MinimoIntervalo.AsInt; }
        }

        public string EnderecoNotificacaoAcompanhantes
        {
            get { return BusinessLayer.Config.ConfigParam.EnderecoNotificacaoAcompanhantes.AsString; }
        }
		
        public bool PodeEntrarDepoisDeAulas
        {
            get { return BusinessLayer.Config.ConfigParam.PodeEntrarDepoisDeAulas.AsBool; }
        }
		
        public bool ParquePosPago
        {
            get { return BusinessLayer.Config.ConfigParam.ParquePosPago.AsBool; }
        }

        public int ToleranciaEntradaParque
        {
            get { return BusinessLayer.Config.ConfigParam.ToleranciaEntradaParque.AsInt; }
        }

        public int TempoAcompanhantes
        {
            get { return BusinessLayer.Config.ConfigParam.TempoAcompanhantes.AsInt; }
        }

        public int ToleranciaSaidaParque
        {
            get { return BusinessLayer.Config.ConfigParam.ToleranciaSaidaParque.AsInt; }
        }

        public AcessoRegra RegraAcessosDefault
        {
            // The stored setting is an ID. Each access resolves it against the application
            // database through AcessoRegra.GetByID, so every read costs a lookup.
            get { return AcessoRegra.GetByID(Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.RegraAcessosDefault.AsLong); }
        }
		

        public bool ManualActivaPlaca
        {
            get { return BusinessLayer.Config.ConfigParam.ManualActivaPlaca.AsBool; }
        }

        public bool ParquePosPagoMensal
        {
            get { return BusinessLayer.Config.ConfigParam.ParquePosPagoMensal.AsBool; }
        }

        public bool ParquePosPagoPrecoMaximo
        {
            get { return BusinessLayer.Config.ConfigParam.ParquePosPagoPrecoMaximo.AsBool; }
        }

        public int ToleranciaRegistoProfessor
        {
            get { return BusinessLayer.Config.ConfigParam.ToleranciaRegistoProfessor.AsInt; }
        }
    }

    /// <summary>
    /// Groups the prolongation settings. Its properties read ConfigParam when accessed, so
    /// instances can be created freely.
    /// </summary>
    public class Prolongamentos
    {
        public bool Active
        {
            get { return BusinessLayer.Config.ConfigParam.ProlongActive.AsBool; }
        }
        public Business.Produtos.Produto Produto
        {
            // Resolves the stored product ID with Produto.GetByID on every read and passes no
            // database argument, unlike RegraAcessosDefault.
            get { return Business.Produtos.Produto.GetByID(BusinessLayer.Config.ConfigParam.ProlongProduto.AsLong); }
        }
        public int Tolerancia
        {
            get { return BusinessLayer.Config.ConfigParam.ProlongTolerancia.AsInt; }
        }
    }
    public class SaidaAuto
    {
        public bool Active
        {
            get { return BusinessLayer.Config.ConfigParam.SaidaAutoActive.AsBool; }
        }
        public DateTime Hora
        {
            get { return BusinessLayer.Config.ConfigParam.SaidaAutoHora.AsTime; }
        }
    }

    public class SMS
    {
        /// <summary>
        /// Reads the SMS flag separately from the SMS tolerance. Callers that need both make two
        /// independent reads of the store.
        /// </summary>
        public bool Active
        {
            get { return BusinessLayer.Config.ConfigParam.SMSActive.AsBool; }
        }
        public int Tolerancia
        {
            get { return BusinessLayer.Config.ConfigParam.SMSTolerancia.AsInt; }
        }
    }
}
