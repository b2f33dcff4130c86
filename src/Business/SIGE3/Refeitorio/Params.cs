
//Não alterar namespace
namespace QuabeLor.Business.SIGE3.Refeitorio
{
    /// <summary>
    /// Read-only view of the refeitorio settings in ConfigParam. No value is stored here, so every
    /// get goes back to ConfigParam, and the object-typed properties run a new GetByID on
    /// Sige3AppBase.Database on each read.
    /// </summary>
    public class Params
    {
        //Aniversariantes
        public bool InformaAniversario
        {
            get
            {
                return QuabeLor.BusinessLayer.Config.ConfigParam.RefeitorioApresentaBaloesAniversario.AsBool;
            }
        }
        public bool AvisoInactivo
        {
            get
            {
                return QuabeLor.BusinessLayer.Config.ConfigParam.RefeitorioAvisoInactivo.AsBool;
            }
        }
        public bool RefeitorioCartaoSemMarcacao
        {
            get
            {
                return QuabeLor.BusinessLayer.Config.ConfigParam.RefeitorioCartaoSemMarcacao.AsBool;
            }
        }
        public QuabeLor.Business.Produtos.Produto ProdutoSemMarcacao
        {
            get
            {
                // Loads the Produto whose ID is the ProdutoSemMarcacao setting. Each read performs
                // a fresh lookup, so callers that need it repeatedly should keep the result.
                return QuabeLor.Business.Produtos.Produto.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, QuabeLor.BusinessLayer.Config.ConfigParam.ProdutoSemMarcacao.AsLong);
            }
        }
        public System.Collections.Generic.List<long> RefeitorioPostosControloAcessos
        {
            get
            {
                // Exposes the setting's AsLong value as a list of long IDs rather than a single
                // number.
                return QuabeLor.BusinessLayer.Config.ConfigParam.RefeitorioPostosControloAcessos.AsLong;
            }
        }
        public bool ConsumoSemMarcacaoParaFacturacao
        {
            get
            {
                return QuabeLor.BusinessLayer.Config.ConfigParam.ConsumoSemMarcacaoParaFacturacao.AsBool;
            }
        }
        public bool PermiteOferecer
        {
            get { return QuabeLor.BusinessLayer.Config.ConfigParam.RefeitorioPodeOferecer.AsBool; }
        }
        public QuabeLor.Business.Escaloes.dbEscalao EscalaoOferta
        {
            // Loads the dbEscalao whose ID is held in the EscalaoOferta setting.
            get { return QuabeLor.Business.Escaloes.dbEscalao.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, QuabeLor.BusinessLayer.Config.ConfigParam.EscalaoOferta.AsLong); }
        }
        /// <summary>
        /// Reads the same EscalaoOferta setting as EscalaoOferta, but returns only the ID and skips
        /// the database lookup.
        /// </summary>
        public long EscalaoOfertaID
        {
            get { return QuabeLor.BusinessLayer.Config.ConfigParam.EscalaoOferta.AsLong; }
        }
        public int TempoMinimoDePermanecia
        {
            get { return QuabeLor.BusinessLayer.Config.ConfigParam.TempoMinimoDePermanecia.AsInt; }
        }
        public QuabeLor.Business.ControloAcessos.AcessoLocal LocalParaContarPermanencia
        {
            // Loads the AcessoLocal whose ID is stored in the setting of the same name.
            get { return QuabeLor.Business.ControloAcessos.AcessoLocal.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, QuabeLor.BusinessLayer.Config.ConfigParam.LocalParaContarPermanencia.AsLong); }
        }
        public QuabeLor.Business.Escaloes.dbEscalao EscalaoPenalizacao
        {
            // Same pattern as EscalaoOferta, driven by the EscalaoPenalizacao setting instead.
            get { return QuabeLor.Business.Escaloes.dbEscalao.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, QuabeLor.BusinessLayer.Config.ConfigParam.EscalaoPenalizacao.AsLong); }
        }
        public bool PrintTicket
        {
            get { return QuabeLor.BusinessLayer.Config.ConfigParam.RefeitorioPrintTicket.AsBool; }
        }
        public string TextoRolante
        {
            get { return QuabeLor.BusinessLayer.Config.ConfigParam.RefeitorioTextoRolante.AsString; }
        }
        public QuabeLor.BusinessLayer.RefeitorioModos Modo
        {
            // The integer setting is cast straight to RefeitorioModos. A C# enum cast keeps any
            // integer, including one that matches no named member.
            get { return (QuabeLor.BusinessLayer.RefeitorioModos)QuabeLor.BusinessLayer.Config.ConfigParam.RefeitorioModo.AsInt; }
        }
        public bool VerificaAcesso
        {
            get { return QuabeLor.BusinessLayer.Config.ConfigParam.RefeitorioVerificaAcesso.AsBool; }
        }
        public bool TempoMinimoAcessoTurno
        {
            get { return QuabeLor.BusinessLayer.Config.ConfigParam.TempoMinimoAcessoTurno.AsBool; }
        }
        public bool RegistoManualCallback
        {
            get { return QuabeLor.BusinessLayer.Config.ConfigParam.RegistoManualCallback.AsBool; }
        }

        /// <summary>
        /// Maps a null serie to 0 and otherwise returns its TipoDocumentoSerieID.
        /// </summary>
        private long GetID(QuabeLor.Business.Documentos.Tipos.TipoDocumentoSerie serie)
        {
            if (serie == null) return 0;
            return serie.TipoDocumentoSerieID;
        }
    }
}
