/*
 * Web-service wrappers over access-point, document, document-line and establishment entities. Each
 * exposes selected entity fields as properties and converts implicitly to and from its entity,
 * with null mapping to null. WSAcessoPonto.Save links an access point to a biometric terminal: it
 * reuses a point and terminal already stored under the same name for the given local, then saves
 * the terminal, the point, the link row between them and finally the point's local. OpenDoor sends
 * a command through the Posto's establishment server and logs an access when the send succeeds.
 * The document lookups select by date, optionally filter by type, and fill user, third-party and
 * series data before wrapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuabeLor.WebServices.DataClasses;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Forms;
using QuabeLor.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Applications;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Entidades;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Types.Enums2;
using QuabeLor.Types.Enums;
using System.Data;

namespace SIGE3WebService.DataClasses
{
    /// <summary>
    /// Wraps AcessoPonto; IP and Tipo live only on the wrapper and are used by Save to set up the
    /// biometric terminal.
    /// </summary>
    public class WSAcessoPonto : SIGEWebService.EntityWrapper<QuabeLor.Business.ControloAcessos.AcessoPonto>
    {
        /// <summary>
        /// A new wrapper starts with an empty AcessoPonto bound to the application database.
        /// </summary>
        public WSAcessoPonto()
        {
            Entity = new QuabeLor.Business.ControloAcessos.AcessoPonto(Sige3AppBase.Database);
        }

        public WSAcessoPonto(QuabeLor.Business.ControloAcessos.AcessoPonto iten) : base(iten)
        {
        }

        /// <summary>
        /// Hides the base Convert so callers get a list of WSAcessoPonto.
        /// </summary>
        public new static List<WSAcessoPonto> Convert(List<QuabeLor.Business.ControloAcessos.AcessoPonto> lista)
        {
            return SIGEWebService.EntityWrapper<QuabeLor.Business.ControloAcessos.AcessoPonto>.Convert<WSAcessoPonto>(lista);
        }

        public static implicit operator WSAcessoPonto(QuabeLor.Business.ControloAcessos.AcessoPonto item)
        {
            if (item == null) return null;
            else return new WSAcessoPonto(item);
        }

        public static implicit operator QuabeLor.Business.ControloAcessos.AcessoPonto(WSAcessoPonto item)
        {
            if (item == null) return null;
            else return item.Entity;
        }

        /// <summary>
        /// Selects the record by ID into a new entity and returns it through the implicit
        /// conversion to WSAcessoPonto.
        /// </summary>
        public static WSAcessoPonto GetByID(long ID)
        {
            QuabeLor.Business.ControloAcessos.AcessoPonto item = new QuabeLor.Business.ControloAcessos.AcessoPonto(Sige3AppBase.Database);
            item.Select(ID);
            return item;
        }

        public string Nome { get { return Entity.Nome; } set { Entity.Nome = value; } }
        public string IP { get; set; }
        public long ID { get { return Entity.ID; } set { Entity.ID = value; } }
        public TipoTerminal Tipo { get; set; }
        /// <summary>
        /// Requires PostoTerminaisBiometricos to be configured; with 0 it returns an error before
        /// anything is written. The steps run in this order because the link row needs both the
        /// terminal's ID and the point's ID, and the point only has an ID once it is saved.
        /// </summary>
        public QuabeLor.Result Save(WSLocal local)
        {
            if (QuabeLor.Business.MioApplication.SIGE.Params.Integracoes.PostoTerminaisBiometricos == 0)
                return QuabeLor.Result.Error(QuabeLor.Strings.MioResources.ENecessarioConfigurarPostoServidor);
            // An existing point with the same name in this local takes over: its ID turns the
            // later save into an update, and its time profile is kept.
            QuabeLor.Business.ControloAcessos.AcessoPonto pt = QuabeLor.Business.ControloAcessos.AcessoPonto.GetByName(Nome, local.ID);
            if(pt != null)
            {
                Entity.ID = pt.ID;
                Entity.refAcessoRegraTimeProfile = pt.refAcessoRegraTimeProfile;
            }
            // Matches terminals by exact name among those of the local; with no match, a new
            // terminal is created.
            QuabeLor.Business.Biometria.BTerminal bt = QuabeLor.Business.Biometria.BTerminalList.GetByLocal(local.ID).Find(p => p.Nome == Nome);
            if (bt == null)
                bt = new QuabeLor.Business.Biometria.BTerminal(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            bt.Nome = Nome;
            bt.Tipo = QuabeLor.Business.Biometria.BioTerminalTipos.BIOENTRY_PLUS;
            // Any Tipo other than Acesso gives TempoPresenca mode.
            if (Tipo == TipoTerminal.Acesso)
                bt.Modo = QuabeLor.Hardware.CanCardModes.Acesso;
            else bt.Modo = QuabeLor.Hardware.CanCardModes.TempoPresenca;
            bt.IP = IP;
            // Port and terminal type are fixed values, and the terminal is tied to the configured
            // Posto.
            bt.Porto = 1471;
            bt.refPosto = QuabeLor.Business.MioApplication.SIGE.Params.Integracoes.PostoTerminaisBiometricos;
            // A return of 0 is treated as failure and its error message is returned; nothing about
            // the point has been saved at this stage.
            if(bt.UpdateOrInsert() == 0)
            {
                return QuabeLor.Result.Error(bt.ErrorMsg());
            }
            // Save only creates or edits the point's first terminal link.
            QuabeLor.Business.ControloAcessos.AcessoTerminal at = Entity.Terminais.FirstOrDefault();
            if(at == null)
                at = new QuabeLor.Business.ControloAcessos.AcessoTerminal(QuabeLor.Sige3.Business.Sige3AppBase.Database);

            // A point with no time profile gets the default one before it is saved.
            if (Entity.refAcessoRegraTimeProfile == 0)
                Entity.refAcessoRegraTimeProfile = QuabeLor.Business.ControloAcessos.AcessoRegraTimeProfile.GetDefault();
            // Saved before linking so that a new point has its ID for at.refAcessoPonto.
            Entity.UpdateOrInsert();
            at.refAcessoPonto = Entity.ID;
            at.refBioterminal = bt.ID;
            if (at.UpdateOrInsert() == 0)
            {
                return QuabeLor.Result.Error(at.ErrorMsg());

            }
            // The local is set and written in a separate update, after the link is saved.
            Entity.refAcessoLocal = local.ID;
            if(!Entity.Update())
                return QuabeLor.Result.Error(Entity.ErrorMsg());
            return QuabeLor.Result.NewOk();
        }

        /// <summary>
        /// True only when the point has a terminal link and that link's biometric terminal is found
        /// and reports Online; assignments to this property are discarded.
        /// </summary>
        public bool OnLine
        {
            get
            {
                QuabeLor.Business.ControloAcessos.AcessoTerminal at = Entity.Terminais.FirstOrDefault();
                if(at == null) return false;
                QuabeLor.Business.Biometria.BTerminal bt = QuabeLor.Business.Biometria.BTerminal.GetByID(Sige3AppBase.Database, at.refBioterminal);
                if(bt == null) return false;
                return bt.Online;
            }
            set
            {
            }
        }

        /// <summary>
        /// Wraps every stored access point.
        /// </summary>
        public static List<WSAcessoPonto> GetAll()
        {
            return Convert(QuabeLor.Business.ControloAcessos.AcessoPontoList.SelectAll(Sige3AppBase.Database));
        }

        /// <summary>
        /// Sends a command through the server of the Posto's establishment, on the configured
        /// client port, addressed to the Posto's IP. Returns false when there is no entity, no
        /// Posto or establishment, or the connection fails; otherwise it returns the send result.
        /// Example: point ID 12 sends the text "X12|1".
        /// </summary>
        public bool OpenDoor(string posto = "")
        {
            if (Entity == null) return false;
            QuabeLor.Business.Config.RedeSIGE.Postos.Posto posto1 = Entity.GetPostoEnvio();
            int port;
            port = QuabeLor.Business.MioApplication.Params.PortoClientes;
            if (posto1 != null && posto1.Establecimento != null)
            {
                MioTcp.ConnectionRouterClient com = new MioTcp.ConnectionRouterClient(QuabeLor.Applications.MioApplicationBase.Info.Computer.IP, posto1.Establecimento.ServerName, port);
                if (!com.Connect()) return false;
                MioTcp.ConnectionFrame frame = new MioTcp.ConnectionFrame(posto1.IP, "X" + Entity.ID + "|1");
                bool result = com.Send(frame);
                // Disconnects whether or not the send succeeded.
                com.Disconnect();
                // Only a successful send is recorded, as an authorized access for this point and
                // its local, made with a newly constructed Utilizador and tagged "Web Service "
                // followed by posto.
                if (result)
                {
                    QuabeLor.Business.Utilizadores.UtilizadorAcesso.RegisterAcesso(new QuabeLor.Business.Utilizadores.Utilizador(Sige3AppBase.Database), QuabeLor.Types.Enums2.AccessTypes.AceitouRegra, DateTime.Now, DateTime.Now
                        , Entity.refAcessoLocal, true, new QuabeLor.Business.ControloAcessos.Results.AccessResults(QuabeLor.Business.ControloAcessos.Results.AccessResults.Results.Autorizado, QuabeLor.Types.Enums2.AccessTypes.AceitouRegra, Entity, QuabeLor.Business.ControloAcessos.Results.SemaforoTipos.SemAlteracao)
                        , "Web Service " + posto, "", 0, Entity, false);
                }
                return result;
            }
            return false;
        }
    }
    //************************************************************************
    public class WSDocumento : SIGEWebService.EntityWrapper<Documento>
    {
        /// <summary>
        /// Unlike the other wrappers here, no Documento is created in this constructor, so Entity
        /// stays as the base class leaves it.
        /// </summary>
        public WSDocumento()
        {

        }

        public WSDocumento(Documento doc) : base(doc)
        {

        }

        public static List<WSDocumento> Convert(List<Documento> lista)
        {
            return SIGEWebService.EntityWrapper<Documento>.Convert<WSDocumento>(lista);
        }

        public static implicit operator WSDocumento(Documento item)
        {
            if (item == null) return null;
            else return new WSDocumento(item);
        }

        public static implicit operator Documento(WSDocumento item)
        {
            if (item == null) return null;
            else return item.Entity;
        }

        public string Nome { get { return Entity.Nome; } set { Entity.Nome = value; } }
        public string NIF { get { return Entity.NIF; } set { Entity.NIF = value; } }
        public string Morada { get { return Entity.Morada; } set { Entity.Morada = value; } }
        public string InvoiceNo { get { return Entity.InvoiceNo; } set { Entity.InvoiceNo = value; } }
        /// <summary>
        /// Utilizador and Terceiro convert through the user and third-party wrappers' casts in both
        /// directions.
        /// </summary>
        public SIGEWebService.DataClasses.WSUtilizador Utilizador { get { return (SIGEWebService.DataClasses.WSUtilizador)Entity.Utilizador; } set { Entity.Utilizador = (QuabeLor.Business.Utilizadores.Utilizador)value; } }
        public WSTerceiro Terceiro { get { return Entity.Terceiro; } set { Entity.Terceiro = value; } }
        public DateTime Data { get { return Entity.Data; } set { Entity.Data = value; } }
        public DateTime DataCriacao { get { return Entity.DataCriacao; } set { Entity.DataCriacao = value; } }
        public long PostoID { get { return Entity.PC; } set { Entity.PC = value; } }
        /// <summary>
        /// Total and Linhas ignore assigned values; Linhas builds a new wrapper list from
        /// Entity.Linhas on every read.
        /// </summary>
        public decimal Total { get { return Entity.Total; } set { } }
        public TiposDocumento TipoDocumento { get { return Entity.TipoDocumentoTipo; } set { Entity.TipoDocumentoTipo = value; } }
        public long ID { get { return Entity.ID; } set { Entity.ID = value; } }
        public List<WSDocumentoLinha> Linhas { get { return WSDocumentoLinha.Convert(Entity.Linhas); } set { } }

        /// <summary>
        /// Selects the period's documents that have not been exported, filtered by user and third
        /// party, then fills their references from the full user, third-party and series lists
        /// before wrapping.
        /// </summary>
        public static List<WSDocumento> GetAllNotExported(DateTime dataInicio, DateTime dataFim, long UtilizadorID, long TerceiroID)
        {
            DocumentoList docs = new DocumentoList(Sige3AppBase.Database);
            docs.SelectToExport(dataInicio, dataFim, UtilizadorID, TerceiroID);
            docs.FillData(QuabeLor.Business.Utilizadores.UtilizadorList.GetAll(), TerceiroList.GetAll(), TipoDocumentoSerieList.GetAll());
            return WSDocumento.Convert(docs);
        }

        /// <summary>
        /// Same pattern, for the documents returned by SelectByPeriodoSubsidiada.
        /// </summary>
        public static List<WSDocumento> GetSubsidiadosByDatas(DateTime dataInicio, DateTime dataFim)
        {
            DocumentoList docs = new DocumentoList(Sige3AppBase.Database);
            docs.SelectByPeriodoSubsidiada(new DatePeriod(dataInicio, dataFim));
            docs.FillData(QuabeLor.Business.Utilizadores.UtilizadorList.GetAll(), TerceiroList.GetAll(), TipoDocumentoSerieList.GetAll());
            return WSDocumento.Convert(docs);
        }

        /// <summary>
        /// Keeps only certain document types, chosen by licence region, and filters before FillData
        /// so only the kept documents are filled.
        /// </summary>
        public static List<WSDocumento> GetDocumentosVendasByDatas(DateTime inicio, DateTime fim)
        {
            DocumentoList docs = new DocumentoList(Sige3AppBase.Database);
            docs.SelectByPeriodo(new DatePeriod(inicio, fim));
            // For SedeEvdaNex the kept types are NotaCredito, FaturaRecibo, GuiaTransporte and
            // XFaturaRecibo0; any other region keeps FaturaSimplificada, FaturaRecibo and
            // GuiaRemessa.
            if (QuabeLor.Business.Licences.Licenca.Regiao == QuabeLor.Business.Config.RedeSIGE.Postos.UserTypes.SedeEvdaNex)
                docs.RemoveAll(p => p.TipoDocumentoTipo != TiposDocumento.NotaCredito && p.TipoDocumentoTipo != TiposDocumento.FaturaRecibo && p.TipoDocumentoTipo != TiposDocumento.GuiaTransporte && p.TipoDocumentoTipo != TiposDocumento.XFaturaRecibo0);
            else
                docs.RemoveAll(p => p.TipoDocumentoTipo != TiposDocumento.FaturaSimplificada && p.TipoDocumentoTipo != TiposDocumento.FaturaRecibo && p.TipoDocumentoTipo != TiposDocumento.GuiaRemessa);
            docs.FillData(QuabeLor.Business.Utilizadores.UtilizadorList.GetAll(), TerceiroList.GetAll(), TipoDocumentoSerieList.GetAll());
            return WSDocumento.Convert(docs);
        }

    }

    /// <summary>
    /// Read-only view of a document line: every setter ignores its value.
    /// </summary>
    public class WSDocumentoLinha : SIGEWebService.EntityWrapper<DocumentoLinha>
    {
        public WSDocumentoLinha()
        {
        }

        public WSDocumentoLinha(DocumentoLinha doc) : base(doc)
        {

        }

        public static List<WSDocumentoLinha> Convert(List<DocumentoLinha> lista)
        {
            return SIGEWebService.EntityWrapper<DocumentoLinha>.Convert<WSDocumentoLinha>(lista);
        }

        public static implicit operator WSDocumentoLinha(DocumentoLinha item)
        {
            if (item == null) return null;
            else return new WSDocumentoLinha(item);
        }

        public static implicit operator DocumentoLinha(WSDocumentoLinha item)
        {
            if (item == null) return null;
            else return item.Entity;
        }

        public string ProdutoNome { get { return Entity.ProdutoDescricao; } set {} }
        public long ID { get { return Entity.ID; } set { } }
        public double Quant { get { return Entity.Quant; } set { } }
        public decimal PrecoUnitario { get { return Entity.PrecoUnitario; } set { } }
        /// <summary>
        /// Total maps to Total1ComIva and Desconto maps to DescontoTaxa100.
        /// </summary>
        public decimal Total { get { return Entity.Total1ComIva; } set { } }
        public double Desconto { get { return Entity.DescontoTaxa100; } set { } }
        public double IvaTaxa { get { return Entity.IvaTaxa; } set { } }
        public DocumentoLinhaTipos Tipo { get { return Entity.Tipo; } set { } }
        /// <summary>
        /// Empty string when the line has no Produto.
        /// </summary>
        public string Codigo { get { return Entity.Produto == null ? "" : Entity.Produto.Codigo; } set { } }
    }
    //*********************************************************************
    public class WSEstablecimento : SIGEWebService.EntityWrapper<Establecimento>
    {
        /// <summary>
        /// Starts with a new Establecimento bound to the application database.
        /// </summary>
        public WSEstablecimento()
        {
            Entity = new Establecimento(Sige3AppBase.Database);
        }

        public WSEstablecimento(Establecimento iten) : base(iten) { }

        public static List<WSEstablecimento> Convert(List<Establecimento> lista)
        {
            return SIGEWebService.EntityWrapper<Establecimento>.Convert<WSEstablecimento>(lista);
        }

        public static implicit operator WSEstablecimento(Establecimento item)
        {
            if (item == null) return null;
            else return new WSEstablecimento(item);
        }

        public static implicit operator Establecimento(WSEstablecimento item)
        {
            if (item == null) return null;
            else return item.Entity;
        }

        /// <summary>
        /// Selects by ID into a new entity and returns it through the implicit conversion.
        /// </summary>
        public static WSEstablecimento GetByID(long ID)
        {
            Establecimento item = new Establecimento(Sige3AppBase.Database);
            item.Select(ID);
            return item;
        }

        public string Nome { get { return Entity.Nome; } set { Entity.Nome = value; } }
        public long ID { get { return Entity.ID; } set { Entity.ID = value; } }
        public int IDMISI { get { return Entity.IDMISI; } set { Entity.IDMISI = value; } }

        public static List<WSEstablecimento> GetAll()
        {
            return Convert(EstablecimentoList.GetAll());
        }
    }
}
