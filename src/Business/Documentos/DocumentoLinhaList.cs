/*
 * Keeps the lines of one document, or of a query over many, in memory. Every AddX factory builds
 * one kind of DocumentoLinha, fills its product, price and quantity, and passes it to Add. Add
 * subscribes the list to the line's totals event and raises OnTotaisChanged and OnLineChanged, so
 * any subscriber sees each change. Select methods fill the list through base SelectRow queries.
 * Most of them clear first and then call LoadLines, which attaches the same events to the loaded
 * rows. InsertAll, UpdateAll and DeleteAll save or delete line by line, and the two save methods
 * stop at the first failure. FilterEstornados and IsEstornada compare quantities per product
 * against reversal lines.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
    
using QuabeLor.Sige3.Data;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Produtos;


using QuabeLor.Business.Utilizadores.Refeicoes;
using QuabeLor.Sige3.Documentos.Linhas;
using QuabeLor.Strings;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Pos;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Data;
using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Sige3.Business;
using QuabeLor.BusinessLayer;

namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// Typed list of DocumentoLinha on top of tblDocumentoLinhaList. The base class does the row
    /// queries; this class adds line construction, event forwarding, filters and per-product sums.
    /// </summary>
    public class DocumentoLinhaList : tblDocumentoLinhaList<DocumentoLinha>, IGetUpdates<DocumentoLinhaList>, ItblDocumentoLinhaList
    {
        /// <summary>
        /// Created on first use by GetBusiness and then reused for as long as this list lives.
        /// </summary>
        private DocumentoLinhaListBusiness _business;
        /// <summary>
        /// Set only by the constructor that takes a document, so it is null when the list was built
        /// with just a database.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Null while nothing is subscribed; EventLineChanged checks for that before invoking it.
        /// </summary>
        private MioEventDocumentoLinha _onLineChanged;
        /// <summary>
        /// Null while nothing is subscribed; EventTotaisChanged checks for that before invoking it.
        /// </summary>
        private MioEvent _onTotaisChanged;
        /// <summary>
        /// Only stored and returned through Pages; nothing else in this class reads it.
        /// </summary>
        private int _Pages = 0;
        
        #region Construtor

        /// <summary>
        /// Only binds the owning document; no rows are loaded until one of the Select methods runs.
        /// </summary>
        public DocumentoLinhaList(Sige3Database db, Documento documento)
            : base(db)
        {
            _documento = documento;
        }

        /// <summary>
        /// No owning document is bound here, so Documento returns null.
        /// </summary>
        public DocumentoLinhaList(Sige3Database db)
            : base(db)
        {

        }

        #endregion

        #region DBEntity

        /// <summary>
        /// Factory the base list calls to create an item for each row it loads.
        /// </summary>
        protected override DocumentoLinha CreateItem(Sige3Database database)
        {
            return new DocumentoLinha(database);
        }

        #endregion

        #region Extornos

        /// <summary>
        /// Nets reversal lines against this list, product by product. It first sums the quantity
        /// and value of every reversal line for each product. It then walks this list and uses
        /// those sums up: a line is removed, has its quantity reduced, or has its unit price
        /// lowered. For example, a line of 3 units at 2 against reversals of 2 units worth 4 leaves
        /// a line of 1 unit, and both sums drop to 0.
        /// </summary>
        public void FilterEstornados(DocumentoLinhaList estornados)
        {
            // An empty list has nothing to net, so the reversal totals are not built.
            if (Count == 0)
                return;
            EntregaProdutoQtdList origens = new EntregaProdutoQtdList();

            foreach (DocumentoLinha linha in estornados)
            {
                // Reversal lines without a product reference (0 or negative) are left out of the
                // sums.
                if (linha.refProduto > 0)
                {
                    EntregaProdutoQtd er = origens.GetByProduto(linha.refProduto);
                    // Quant is truncated to int here and in the value sums below, so fractional
                    // quantities only count by their whole part.
                    er.Qtd += (int)linha.Quant;
                    er.Total += (int)linha.Quant * linha.PrecoUnitario;
                }
            }

            int ind = -1;

            // The walk runs backwards because RemoveAt shifts later items down; going from the end
            // means no line is skipped after a removal.
            for (int indP = this.Count - 1; indP >= 0; indP--)
            {
                ind = origens.IndexOfProduto(this[indP].refProduto);
                if (ind >= 0)
                {
                    // This line's quantity is fully covered by the reversed quantity still left
                    // for its product.
                    if (this[indP].Quant <= origens[ind].Qtd)
                    {
                        // The line is worth more than the reversed value still left. For example,
                        // 2 units at 3 (6) against a remaining total of 4 over 2 units takes 4/2 =
                        // 2 off the unit price, giving 1, and uses up that product's sums.
                        if (((int)this[indP].Quant) * this[indP].PrecoUnitario > origens[ind].Total)
                        {
                            this[indP].PrecoUnitario -= (origens[ind].Total / origens[ind].Qtd);
                            origens[ind].Total = 0;
                            origens[ind].Qtd = 0;
                        }
                        else
                        {
                            // The line fits inside what is left: its value and quantity are taken
                            // from the sums, and the line is dropped. For example, 2 units at 2
                            // against a remaining 2 units worth 4 leaves both sums at 0.
                            origens[ind].Total -= ((int)this[indP].Quant) * this[indP].PrecoUnitario;
                            origens[ind].Qtd -= (int)this[indP].Quant;
                            this.RemoveAt(indP);
                        }
                    }
                    else
                    {
                        // More units than were reversed: the line keeps only the excess, and the
                        // sums are used up at this line's unit price. Once a product's sums reach
                        // 0, later lines for it fall into this branch and stay unchanged.
                        this[indP].Quant -= origens[ind].Qtd;
                        origens[ind].Total -= origens[ind].Qtd * this[indP].PrecoUnitario;
                        origens[ind].Qtd = 0;
                    }
                }
            }
        }

        #endregion

        #region As Generic
        /// <summary>
        /// Obtem as linhas como uma lista de Objects
        /// Esta resultado só pode ser usado para apresentação, pois não mantém ligações ativas
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        /// <summary>
        /// Retorna uma lista de objetos não relacionados
        /// </summary>
        /// <returns></returns>
        private List<object> GetAsGeneric()
        {
            // The new List<object> holds the same DocumentoLinha instances. Adding to it or
            // removing from it does not change this collection.
            List<object> list = new List<object>();
            for (int i = 0; i < Count; i++)
                list.Add(this[i]);

            return list;
        }

        #endregion

        #region Business
        /// <summary>
        /// Obtem o Business do Documento Linha List
        /// </summary>
        /// <returns></returns>
        public DocumentoLinhaListBusiness Business()
        {
            // The cast holds because GetBusiness only ever stores a DocumentoLinhaListBusiness in
            // _business.
            return (DocumentoLinhaListBusiness)GetBusiness();
        }

        /// <summary>
        /// Obtem o Business do Documento Linha List
        /// </summary>
        /// <returns></returns>
        public DocumentoLinhaListBusinessBase GetBusiness()
        {
            // Built on first call around this list; later calls return the same instance.
            if (_business == null)
                _business = new DocumentoLinhaListBusiness(this);
            return _business;
        }
        #endregion

        #region Propriedades
        public Documento Documento { get { return _documento; } }
        #endregion
        
        #region Métodos

        public DocumentoLinhaList Clone()
        {
            // MemberwiseClone makes a shallow copy. The clone's fields point to the same objects
            // as this list's, including _business, _documento and both event delegates.
            return (DocumentoLinhaList)this.MemberwiseClone();
        }

        #region Funcoes Base

        public bool Contains(DocumentoLinha item)
        {
            // Matching goes through IndexOf, which compares IDs rather than references.
            return IndexOf(item) != -1;
        }

        public void Add(DocumentoLinha linha)
        {
            // The line is stored before the events fire, so totals subscribers already see it in
            // the list.
            base.Add(linha);
            // Later edits to the line's totals are forwarded to this list's OnTotaisChanged
            // subscribers.
            linha.OnTotaisChanged += new MioEvent(linha_OnTotaisChanged);
            EventTotaisChanged();
            EventLineChanged(linha);
        }

        /// <summary>
        /// Runs after a base query has filled the list. It gives each loaded line the document
        /// (when one is passed), subscribes to its totals event and announces it through
        /// OnLineChanged. A single totals event is raised at the end rather than one per line.
        /// </summary>
        private void LoadLines(Documento d) 
        {
            DocumentoLinha linha;
            for (int i = 0; i < this.Count; i++)
            {
                linha = this[i];
                if (d != null)
                    linha.Documento = d;
                linha.OnTotaisChanged += new MioEvent(linha_OnTotaisChanged);
                EventLineChanged(linha);
            }
            EventTotaisChanged();
        }

        private void Remove(DocumentoLinha linha)
        {
            // When the ID is not found, IndexOf gives -1 and RemoveAt ignores it, so nothing
            // happens.
            this.RemoveAt(IndexOf(linha));
        }

        /// <summary>
        /// Remove a linha que se encontra na posicao indicada.
        /// </summary>
        /// <param name="index"></param>
        public new void RemoveAt(int index)
        {
            // An index out of range is ignored and raises no event. A valid removal raises
            // OnTotaisChanged, and that also applies to removals made by FilterEstornados and
            // FilterByValueLines.
            if (index >= 0 && index < Count)
            {
                base.RemoveAt(index);
                EventTotaisChanged();
            }
        }

        private void linha_OnLineChanged(DocumentoLinha linha)
        {
            EventLineChanged(linha);
        }

        private void linha_OnTotaisChanged()
        {
            // Forwards a totals change from any line that Add or LoadLines subscribed to.
            EventTotaisChanged();
        }
        #endregion

        #region Select
        public new void SelectAll()
        {
            // The base loads every row without clearing first; LoadLines then attaches events but
            // assigns no document.
            base.SelectAll();
            LoadLines(null);
        }

        public void SelectByDocumento(Documento documento)
        {
            // Old lines are dropped first, so a null document leaves the list empty. LoadLines
            // still runs and raises one OnTotaisChanged.
            this.Clear();
            if (documento != null)
                this.SelectRowByDocumento(documento.DocumentoID);
            LoadLines(documento);
        }

        public void SelectByUtilizador(Utilizador ut)
        {
            // Limpa as linhas 
            this.Clear();

            // Seleciona as linhas do utilizador pretendido
            if (ut != null)
                this.SelectRowByUtilizador(ut.UtilizadorID);

            // No document is passed, so the loaded lines keep whatever document they were read
            // with.
            LoadLines(null);
        }

        public void SelectByUtilizadorEncomenda(Utilizador ut)
        {
            // Limpa as linhas 
            this.Clear();

            // Seleciona as linhas do utilizador pretendido
            if (ut != null)
                this.SelectRowByUtilizadorEncomenda(ut.UtilizadorID);

            // Same as SelectByUtilizador, but the rows come from the order query.
            LoadLines(null);
        }

        #endregion

        #region IndexOf

        /// <summary>
        /// Obtem o index da linha indicada.
        /// </summary>
        /// <param name="linha">Linha pretendida</param>
        /// <returns>Index ou -1</returns>
        public int IndexOf(DocumentoLinha linha)
        {
            // A null line gives -1; otherwise the lookup is by ID only. Unsaved lines share ID 0
            // (UpdateAll treats 0 as new), so any unsaved line finds the first unsaved line.
            int index = -1;
            if (linha == null)
                return index;
            index = IndexOfID(linha.ID);
            return index;
        }

        public int IndexOfID(long ID)
        {
            int index = -1;
            // The condition index == -1 ends the loop at the first match, so duplicate IDs return
            // the lowest index.
            for (int i=0; i<this.Count && index == -1;i++)
                if (this[i].ID == ID) 
                    index = i;
            return index;
        }
        #endregion

        #region Filtros

        /// <summary>
        /// Método que faz uma filtragem em todas as linhas que não sejam do tipo DocumentoLinhaTipos.Valor
        /// </summary>
        public void FilterByValueLines()
        {
            // After a removal, i is stepped back so the item that moved into slot i is also
            // checked. For types [Valor, Texto, Texto, Valor], both Texto lines are removed and
            // the two Valor lines stay.
            for (int i = 0; i < this.Count; i++)
                if (this[i].Tipo != DocumentoLinhaTipos.Valor)
                {
                    this.RemoveAt(i);
                    // Without this step back, the second of two adjacent non-Valor lines would be
                    // skipped.
                    i--;
                }
        }
        #endregion
                
        #region AddNormal

        public DocumentoLinha AddNormal(Produto produto, double quant, PrecoProduto preco)
        {
            // Plain product sale line: not an order line. The product and price are applied before
            // the quantity.
            DocumentoLinha linha = new DocumentoLinha(Database);
            linha.Tipo = DocumentoLinhaTipos.Produto;
            linha.Produto = produto;
            linha.ProdutoFill(produto, preco);
            linha.Quant = quant;
            linha.Encomenda = false;
            Add(linha);
            return linha;
        }

        public DocumentoLinha AddCarregamento(Produto produto, double quant, PrecoProduto preco)
        {
            // Identical to AddNormal except that the line type marks an account top-up.
            DocumentoLinha linha = new DocumentoLinha(Database);
            linha.Tipo = DocumentoLinhaTipos.Carregamento_Conta;
            linha.Produto = produto;
            linha.ProdutoFill(produto, preco);
            linha.Quant = quant;
            linha.Encomenda = false;
            Add(linha);
            return linha;
        }

        public DocumentoLinha PreencheNormal(Produto produto, double quant, PrecoProduto preco)
        {
            // Builds the same line as AddNormal but does not add it, so no event fires. The
            // balance-split overload uses it to read totals before deciding how to add.
            DocumentoLinha linha = new DocumentoLinha(Database);
            linha.Tipo = DocumentoLinhaTipos.Produto;
            linha.Produto = produto;
            linha.ProdutoFill(produto, preco);
            linha.Quant = quant;
            linha.Encomenda = false;
            return linha;
        }

        public DocumentoLinha AddNormal(Produto produto, string descricao,  double quant, PrecoProduto preco)
        {
            // The description is set after Add, so the events from Add fire before it changes and
            // the text set by ProdutoFill is overwritten.
            DocumentoLinha linha = AddNormal(produto, quant, preco);
            linha.Descricao = descricao;
            return linha;
        }

        /// <summary>
        /// Adds a purchase while spending the balances held in asr. A trial line is built first. If
        /// its Total2ComIva fits within Value1, the purchase is added whole. Otherwise it is split
        /// into up to three lines: whole units paid through Valor2, one blended unit, and the rest
        /// with the full price in the first price component. The line from the last step that ran
        /// is returned.
        /// </summary>
        public DocumentoLinha AddNormal(Produto produto, double quant, PrecoProduto preco, ref AnaliseSaldoResult asr)
        {
            PrecoProduto novoPreco;
            double quantCalc = 0;
            decimal remove1 = 0;
            decimal remove2 = 0;
            DocumentoLinha doclinhaSemExtra = PreencheNormal(produto, quant, preco);
            // The trial line is never added to the list; only its totals are read.
            if(doclinhaSemExtra.Total2ComIva > asr.Value1)
            {
                // Whole units the first balance can pay at Valor2 each. For example, Value1 5 and
                // Valor2 2 give floor(2.5) = 2 units.
                quantCalc = (double)Math.Floor(asr.Value1 / preco.Valor2);
                if (quantCalc != 0)
                {
                    doclinhaSemExtra = AddNormal(produto, quantCalc, preco);
                    asr.RemoveValues((decimal)quantCalc * preco.Valor2, (decimal)quantCalc * preco.Valor);
                }
                // Units still unpaid. With quant 3 and 2 units covered, this is 1.
                quantCalc = quant - quantCalc;
                if (quantCalc > 0)
                {

                    // One unit with a blended price. Its first and third components are Valor2 +
                    // Valor − Value1, and its second and fourth are Value1, with Value1 read at
                    // this point.
                    novoPreco = new PrecoProduto(preco.Valor2 + preco.Valor - asr.Value1, asr.Value1, preco.Valor2 + preco.Valor - asr.Value1, asr.Value1);
                    doclinhaSemExtra = AddNormal(produto, 1, novoPreco);
                    remove1 = asr.Value1;
                    remove2 = doclinhaSemExtra.Total1ComIva + doclinhaSemExtra.Total2ComIva - asr.Value1;
                    asr.RemoveValues(remove1, remove2);
                    // The blended unit has been consumed, so only the units after it remain.
                    quantCalc--;
                }
                if (quantCalc > 0)
                {
                    // The remaining units carry Valor + Valor2 entirely in the first component and
                    // zero in the second.
                    doclinhaSemExtra = AddNormal(produto, quantCalc, new PrecoProduto(preco.Valor + preco.Valor2, decimal.Zero, preco.Valor + preco.Valor2, decimal.Zero));
                    remove1 = 0;
                    remove2 = (decimal)quantCalc * (preco.Valor + preco.Valor2);
                    asr.RemoveValues(remove1, remove2);
                }
            }
            else
            {
                // The amounts to remove are read from the trial line before the real line is
                // added.
                remove1 = doclinhaSemExtra.Total2ComIva;
                remove2 = doclinhaSemExtra.Total1ComIva;
                doclinhaSemExtra = AddNormal(produto, quant, preco);
                asr.RemoveValues(remove1, remove2);
            }
            return doclinhaSemExtra;
        }

        /// <summary>
        /// Per-unit price with the rounding drift carried forward. Each call rounds valor/quant
        /// minus the previous acerto. acerto then becomes the rounded value minus the unrounded
        /// figure, so the next call takes back what this call over-rounded. quant must be non-zero,
        /// because decimal division by zero throws.
        /// </summary>
        public decimal GetPrecoUnitario(Produto produto, decimal valor, float quant, ref decimal acerto)
        {
            decimal retorno = 0;
            if (produto.IvaIncluido)
            {
                retorno = MioConv.Arredondamento((valor / (decimal)quant) - acerto);
                acerto = retorno - ((valor / (decimal)quant) - acerto);
            }
            else
            {
                // Without IVA included, the unit value is first divided by (1 + IvaTaxa) to take
                // the tax out before rounding.
                retorno = MioConv.Arredondamento((valor / ((decimal)quant * (decimal)(1 + produto.IvaTaxa))) - acerto);
                acerto = retorno - ((valor / ((decimal)quant * (decimal)(1 + produto.IvaTaxa))) - acerto);
            }
            return retorno;
        }
        #endregion

        #region AddRefeicao
        public DocumentoLinha AddRefeicao(Produto produto, float quant, PrecoRefeicao preco, Refeitorio refeitorio, Periodo periodo, DateTime data, Utilizador ut, IRefeicaoTag tag)
        {
            // Meal line for one day: the booking starts and ends on data.
            DocumentoLinha linha = new DocumentoLinha(Database);
            linha.Tipo = DocumentoLinhaTipos.Produto;
            linha.Produto = produto;
            linha.RefeicaoFill(produto, preco);
            linha.Quant = quant;
            linha.Marcacao.Inicio = data;
            linha.Marcacao.Fim = data;
            linha.Marcacao.Periodo = periodo;
            linha.Marcacao.Utilizador = ut;
            // The booking counts as automatic only when a period is given.
            linha.Marcacao.MarcacaoAutomatica = periodo != null;
            linha.Marcacao.Refeitorio = refeitorio;
            // Cycle comes from the user's class, and the escalão comes from the user; with no user
            // both keep the line's defaults.
            if (ut != null && ut.Turma != null)
                linha.refCiclo = ut.Turma.refCiclo;
            if (ut != null)
                linha.refEscalao = ut.refEscalao;
            Add(linha);
            return linha;
        }

        public void AddRefeicao(Produto produto, float quant, PrecoRefeicao preco, Refeitorio refeitorio, Periodo periodo, DateTime data, Utilizador ut, RefeicaoList lista, IRefeicaoTag tag)
        {
            // Uses the first booking in the list with a positive Saldo; the fine, cycle and
            // escalão come from it.
            Refeicao rm = GetSelectedMarcacao(lista);
            DocumentoLinha linha = new DocumentoLinha(Database);
            linha.IsMulta = rm != null && rm.IsMulta;
            linha.Tipo = DocumentoLinhaTipos.Produto;
            linha.Produto = produto;
            linha.RefeicaoFill(produto, preco);
            linha.Quant = quant;
            linha.Marcacao.Inicio = data;
            linha.Marcacao.Fim = data;
            linha.Marcacao.Periodo = periodo;
            linha.Marcacao.Utilizador = ut;
            linha.Marcacao.MarcacaoAutomatica = periodo != null ;
            linha.Marcacao.Refeitorio = refeitorio;
            // With no such booking, cycle and escalão are set to 0 rather than taken from the
            // user.
            linha.refCiclo = rm == null ? 0 : rm.refCiclo;
            linha.refEscalao = rm == null ? 0 : rm.refEscalao;
            if (rm != null && rm.IsMulta)
                linha.Multa = rm.ValorMulta;
            Add(linha);
        }

        private Refeicao GetSelectedMarcacao(RefeicaoList rml)
        {
            // List.Find returns null when no booking has a positive Saldo, and the empty case
            // returns null directly as well.
            if (rml.Count > 0)
                return rml.Find(delegate(Refeicao p) { return p.Saldo > 0; });
            else
                return null;
        }
        #endregion

        #region Valores

        public DocumentoLinha AddValor(string descricao, decimal total)
        {
            // The whole amount goes into the first price component and the other three are zero.
            return AddValor(descricao, new PrecoProduto(total, decimal.Zero, decimal.Zero, decimal.Zero));
        }

        internal DocumentoLinha AddValor(string descricao, PrecoProduto total)
        {
            // Free value line: quantity 1 and no product, with the amount coming from PrecoFill.
            DocumentoLinha linha = new DocumentoLinha(Database);
            linha.Tipo = DocumentoLinhaTipos.Valor;
            linha.Descricao = descricao;
            linha.Quant = 1;
            linha.PrecoFill(total);
            Add(linha);
            return linha;
        }
        #endregion

        #region Contabilidade

        public void AddContabilidade(Plano conta, decimal valor, string descricao)
        {
            // The value is placed in the first and third price components.
            AddContabilidade(conta, new PrecoProduto(valor, decimal.Zero, valor, decimal.Zero), descricao);
        }

        /// <summary>
        /// Adiciona a conta correspondente em função do documento
        /// Juros
        /// Redução de mora
        /// Multas etc.
        /// </summary>
        /// <param name="conta"></param>
        /// <param name="valor"></param>
        public void AddContabilidade(Plano conta, PrecoProduto valor, string descricao)
        {
            // Ties the line to an accounting plan through refPlano. conta is dereferenced, so it
            // must not be null.
            DocumentoLinha linha = new DocumentoLinha(Database);
            linha.Tipo = DocumentoLinhaTipos.Contabilidade;
            linha.refPlano = conta.PlanoID;
            linha.Descricao = descricao;
            linha.Quant = 1;
            linha.PrecoFill(valor);
            Add(linha);
        }

        public void AddContabilidade(Plano conta, decimal valor)
        {
            // The description defaults to the plan's name.
            AddContabilidade(conta, new PrecoProduto(valor, decimal.Zero, valor, decimal.Zero), conta.Nome);
        }

        private void AddContabilidade(Plano conta, PrecoProduto valor)
        {
            AddContabilidade(conta, valor, conta.Nome);
        }

        #endregion

        #region Doc Para Pagar
        public void AddRecibo(Documento doc, decimal pago)
        {
            // Nao existem docs pendentes.
            if (doc == null) return;
            // Receipt line for one pending document: RecRefDocumento links it to that document,
            // and IndexOfDocumento finds it by that link.
            DocumentoLinha linha = new DocumentoLinha(Database);
            linha.Tipo = DocumentoLinhaTipos.Valor;
            linha.Descricao = doc.Descricao;
            linha.Quant = 1;
            // The paid amount is set straight as the unit price instead of through PrecoFill.
            linha.PrecoUnitario = pago;
            linha.RecRefDocumento = doc.DocumentoID;
            Add(linha);
        }
        #endregion

        #region Textos
        public ItblDocumentoLinha AddTexto(string texto)
        {
            // Text-only line: no product, quantity or price is set, and the line is returned
            // through its interface type.
            DocumentoLinha linha = new DocumentoLinha(Database);
            linha.Tipo = DocumentoLinhaTipos.Texto;
            linha.Descricao = texto;
            Add(linha);
            return linha;
        }
        #endregion

        #region Encomendas

        internal DocumentoLinha AddEncomenda(QuabeLor.Sige3.Data.tblEncomendaOrder encomenda, double quant, PrecoProduto preco)
        {
            // Order line linked to an existing order through its ID. Only ProdutoFill runs here;
            // the Produto property is not assigned as AddNormal does.
            DocumentoLinha linha = new DocumentoLinha(Database);
            linha.Tipo = DocumentoLinhaTipos.Encomenda;
            linha.ProdutoFill(encomenda.Produto, preco);
            linha.Quant = quant;
            linha.Encomenda = true;
            linha.refEncomendaOrder = encomenda.ID;
            Add(linha);
            return linha;
        }

        internal DocumentoLinha AddEncomenda(Produto p, double quant, PrecoProduto preco)
        {
            DocumentoLinha linha = new DocumentoLinha(Database);
            linha.Tipo = DocumentoLinhaTipos.Encomenda;
            linha.ProdutoFill(p, preco);
            linha.Quant = quant;
            linha.Encomenda = true;
            // A reference of 0 marks an order line that is not tied to any stored order.
            linha.refEncomendaOrder = 0;
            Add(linha);
            return linha;

        }

        internal DocumentoLinha AddNormalEntrega(QuabeLor.Sige3.Data.tblEncomendaOrder Encomenda, double quant, PrecoProduto preco)
        {
            // Product-type line that still carries the order reference. The Encomenda flag keeps
            // the line's default.
            DocumentoLinha linha = new DocumentoLinha(Database);
            linha.Tipo = DocumentoLinhaTipos.Produto;
            linha.ProdutoFill(Encomenda.Produto, preco);
            linha.Quant = quant;
            linha.refEncomendaOrder = Encomenda.ID;
            Add(linha);
            return linha;
        }

        #endregion

        #region Stock
        public DocumentoLinha AddEntrada(Produto produto, double quant, PrecoProduto preco)
        {
            // Stock entry line: a product and price with no link to an order or booking.
            DocumentoLinha linha = new DocumentoLinha(Database);
            linha.Tipo = DocumentoLinhaTipos.Entradas;
            linha.ProdutoFill(produto, preco);
            linha.Quant = quant;
            Add(linha);
            return linha;
        }
        #endregion
        #endregion

        /// <summary>
        /// Calls Delete on every line and then clears the list. No totals event is raised here.
        /// </summary>
        internal void DeleteAll()
        {
            // Apaga todaa as linhas
            for (int i = 0; i < Count; i++)
                this[i].Delete();

            // Limpa a lista
            Clear();
        }

        #region EventLineChanged
        public event MioEventDocumentoLinha OnLineChanged
        {
            // Custom accessors that store subscribers in _onLineChanged.
            add { this._onLineChanged += value; }
            remove { this._onLineChanged -= value; }
        }

        private void EventLineChanged(DocumentoLinha linha)
        {
            // The null check makes raising with no subscribers do nothing.
            if (_onLineChanged != null)
                _onLineChanged(linha);
        }
        #endregion

        #region EventTotaisChanged
        public event MioEvent OnTotaisChanged
        {
            // Custom accessors that store subscribers in _onTotaisChanged.
            add { this._onTotaisChanged += value; }
            remove { this._onTotaisChanged -= value; }
        }

        private void EventTotaisChanged()
        {
            if (_onTotaisChanged != null)
                _onTotaisChanged();
        }
        #endregion

        #region InsertAll
        /// <summary>
        /// Inserts the lines in order under doc. An Insert result of 0 counts as failure and
        /// returns that line's error; lines inserted before it stay inserted.
        /// </summary>
        internal Result InsertAll(Documento doc)
        {
            for (int i = 0; i < Count; i++)
            {
                long result = this[i].Insert(doc);
                if (result == 0)
                    return Result.Error(this[i].ErrorMsg());
            }

            return Result.NewOk();
        }
        #endregion

        /// <summary>
        /// Deletes the document's stored lines through the provider, whatever lines this list
        /// currently holds. A null document does nothing.
        /// </summary>
        internal void DeleteOld(Documento doc)
        {
            if (doc == null)
                return;
            doc.Database.PropertiesProvider.DocumentoLinha_DeleteByDocumento(doc.DocumentoID);
        }

        internal bool CanExtornar(bool testaSaldo, bool testaRegra = true)
        {
            // Every line must allow the reversal, so an empty list returns true.
            foreach (DocumentoLinha doclinha in this)
                if (!doclinha.CanExtornar(testaSaldo, testaRegra))
                    return false;
            return true;
        }

        // Verifica se pode estornar de certas linhas para outras
        internal bool CanExtornar(bool testaSaldo, bool testaRegra, DocumentoLinhaList listaextornados)
        {
            // The reversal is refused if any line fails the basic check. Otherwise it is allowed
            // only if at least one line can be reversed against the given list, so an empty list
            // returns false.
            bool retorno = false;
            foreach (DocumentoLinha doclinha in this)
            {
                if (!doclinha.CanExtornar(testaSaldo, testaRegra))
                    return false;
                if (doclinha.CanExtornarByLista(listaextornados))
                    retorno = true;
            }
            return retorno;
        }


        /// <summary>
        /// Selecionar todas as linhas
        /// </summary>
        public static DocumentoLinhaList SelectAll(Sige3Database db)
        {
            // Fresh list with no owning document, loaded through the instance SelectAll so events
            // are attached.
            DocumentoLinhaList list = new DocumentoLinhaList(db);
            list.SelectAll();
            return list;
        }

        public void GetUpdates(DateTime LastLoad)
        {
            // Passes straight to the base class's incremental load; no LoadLines is run
            // afterwards.
            base.GetUpdates(LastLoad);
        }



        public void SelectByProduto(Produto produto)
        {
            // A null product does nothing. The list is not cleared and LoadLines is not called, so
            // the loaded rows get no events.
            if (produto == null)
                return;
            SelectRowByProduto(produto.ID);
        }

        public void SelectByProdutoEntreDatas(Produto produto, DateTime datainicio, DateTime datafim)
        {
            // Same as SelectByProduto, limited to the given date range.
            if (produto == null)
                return;
            SelectRowByProdutoEnterDatas(produto.ID, datainicio, datafim);
        }


        public void AddRefeicao(IProdutoRefeicao refeicao, double quant, PrecoRefeicao preco, ItblUtilizador ut1, IRefeicaoTag tag, ItblEscalaoRefeicao escalao)
        {
            // Shorthand that uses verificadata false.
            AddRefeicao(refeicao, quant, preco, ut1, false, tag, escalao);
        }

        public void AddRefeicao(IProdutoRefeicao refeicao, double quant, PrecoRefeicao preco, ItblUtilizador ut1, bool verificadata, IRefeicaoTag tag, ItblEscalaoRefeicao escalao)
        {
            // Shorthand with no existing booking (rm null).
            AddRefeicao(refeicao, quant, preco, ut1, verificadata, null, tag, escalao);
        }
        
        /// <summary>
        /// Meal line built from a meal offer. It picks the main canteen plus extra canteens, then
        /// fills cycle and escalão by precedence. For example, with canteens [A, B, C] and a user
        /// whose canteen is B, the main canteen is B and A and C are added as extras.
        /// </summary>
        public void AddRefeicao(IProdutoRefeicao refeicao, double quant, PrecoRefeicao preco, ItblUtilizador ut1, bool verificadata, IRefeicao rm, IRefeicaoTag tag, ItblEscalaoRefeicao escalao)
        {
            DocumentoLinha docLinha = new DocumentoLinha(Database);
            docLinha.Tipo = DocumentoLinhaTipos.Produto;
            docLinha.Refeicao = rm as Refeicao;
            docLinha.IsMulta = preco.IsMulta;

            docLinha.Produto = (Produto)refeicao.Produto;
            docLinha.RefeicaoFill((Produto)refeicao.Produto, preco);
            docLinha.Quant = quant;
            docLinha.Marcacao.Inicio = refeicao.Data;
            docLinha.Marcacao.Fim = refeicao.Data;
            docLinha.Marcacao.Periodo = (Periodo)refeicao.Periodo;
            // With more than one canteen, the user's own canteen, when set, is made the main one
            // and left out of the extras.
            if (refeicao.Refeitorios.Count > 1)
            {
                if (((Utilizador)ut1).refRefeitorio != 0)
                {
                    docLinha.Marcacao.Refeitorio = Refeitorio.GetByID(((Utilizador)ut1).refRefeitorio);
                    for (int i = 0; i < refeicao.Refeitorios.Count; i++)
                    {
                        if (refeicao.Refeitorios[i].ID != ((Utilizador)ut1).refRefeitorio)
                            docLinha.Refeitorios.AddRefeitorio(docLinha, refeicao.Refeitorios[i]);
                    }
                }
                else
                {
                    // With no user canteen, the first canteen is the main one and the rest become
                    // extras.
                    docLinha.Marcacao.Refeitorio = refeicao.Refeitorios[0];
                    for (int i = 1; i < refeicao.Refeitorios.Count; i++)
                    {
                        docLinha.Refeitorios.AddRefeitorio(docLinha, refeicao.Refeitorios[i]);
                    }
                }
            }
            else
                docLinha.Marcacao.Refeitorio = refeicao.Refeitorios[0];
            Utilizador ut = (Utilizador)ut1;
            docLinha.Marcacao.Utilizador = ut;
            docLinha.Marcacao.MarcacaoAutomatica = true;
            // Cycle comes from the user's class only when no booking is given; otherwise it comes
            // from the booking.
            if (ut != null && ut.Turma != null && rm == null)
                docLinha.refCiclo = ut.Turma.refCiclo;
            else if (rm != null)
                docLinha.refCiclo = rm.refCiclo;
            // Escalão precedence is booking, then the escalão argument, then the user's own.
            if (rm != null)
                docLinha.refEscalao = rm.refEscalao;
            else if (escalao != null)
                docLinha.refEscalao = escalao.EscalaoID;
            else if (ut != null)
                docLinha.refEscalao = ut.refEscalao;
            // A one-day booking gets a description made of the product description followed by the
            // date.
            if (docLinha.Marcacao.Inicio.Date == docLinha.Marcacao.Fim.Date)
            {
                docLinha.Descricao = docLinha.Produto.Descricao + " " + MioConv.DateToStr(docLinha.Marcacao.Inicio, "");
            }
            Add(docLinha);
        }

        /// <summary>
        /// Gift meal line: no booking is linked. The main canteen is the first one and the rest are
        /// extras. ut1 is dereferenced, so it must not be null.
        /// </summary>
        public void AddRefeicaoOferta(IProdutoRefeicao refeicao, double quant, PrecoRefeicao preco, ItblUtilizador ut1, ItblEscalaoRefeicao escalao)
        {
            DocumentoLinha docLinha = new DocumentoLinha(Database);
            docLinha.Tipo = DocumentoLinhaTipos.Produto;

            docLinha.IsMulta = preco.IsMulta;

            docLinha.Produto = (Produto)refeicao.Produto;
            docLinha.RefeicaoFill((Produto)refeicao.Produto, preco);
            docLinha.Quant = quant;
            docLinha.Marcacao.Inicio = refeicao.Data;
            docLinha.Marcacao.Fim = refeicao.Data;
            docLinha.Marcacao.Periodo = (Periodo)refeicao.Periodo;
            // With no canteens, the booking's canteen is left unset instead of throwing.
            if (refeicao.Refeitorios.Count > 0)
                docLinha.Marcacao.Refeitorio = refeicao.Refeitorios[0];
            if (refeicao.Refeitorios.Count > 1)
            {
                for (int i = 1; i < refeicao.Refeitorios.Count; i++)
                {
                    docLinha.Refeitorios.AddRefeitorio(docLinha, refeicao.Refeitorios[i]);
                }
            }
            Utilizador ut = (Utilizador)ut1;
            docLinha.Marcacao.Utilizador = ut;
            docLinha.Marcacao.MarcacaoAutomatica = true;
            if (ut.Turma != null)
                docLinha.refCiclo = ut.Turma.refCiclo;
            // An escalão given as an argument overrides the user's own.
            if (escalao != null)
                docLinha.refEscalao = escalao.EscalaoID;
            else
                docLinha.refEscalao = ut.refEscalao;
            Add(docLinha);
        }
        
        DocumentoLinhaListBaseBusinessBase ItblDocumentoLinhaBaseList.GetBusiness()
        {
            // The base-list interface gets null here; the typed GetBusiness above returns the real
            // object.
            return null;
        }

        public bool Contains(long ID)
        {
            // Lookup is by ID, so every unsaved line matches ID 0.
            return IndexOfID(ID) >= 0;
        }
        public string ItemTypeName
        {
            // Returns the type name of DocumentoLinha.
            get { return ItemType.Name; }
        }
        public Type ItemType
        {
            get { return typeof(DocumentoLinha); }
        }

        public int Pages
        {
            get
            {
                // Kept only for callers; no logic here reads it.
                return _Pages;
            }
            set
            {
                _Pages = value;
            }
        }

        /// <summary>
        /// Saves every line under documento. refDocumento is set on each line first. Lines with ID
        /// 0 go through UpdateOrInsert and the rest through Update, and saving stops at the first
        /// failure.
        /// </summary>
        internal Result UpdateAll(Documento documento)
        {
            if (documento == null)
                throw new Exception(MioResources.UpdateAll_o_documento_nao_pode_ser_nulo);

            for (int i = 0; i < this.Count; i++)
            {
                this[i].refDocumento = documento.DocumentoID;
                if (this[i].ID == 0)
                {
                    long result = this[i].UpdateOrInsert();
                    if (result == 0)
                        return Result.Error(this[i].ErrorMsg());
                }
                else
                {
                    bool result = this[i].Update();
                    if (!result)
                        return Result.Error(this[i].ErrorMsg());
                }
            }

            return Result.NewOk();
        }
        internal void SelectByDocumentoExtornado(Documento documento)
        {
            // A null document does nothing, and the list is not cleared before the query.
            if (documento == null)
                return;
            SelectRowByDocumentoExtornado(documento.DocumentoID);
        }

        internal double GetQuantProduto(long produtoid)
        {
            // Adds up Quant over every line with the product; the result is 0 when there are none.
            double quant = 0;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refProduto == produtoid)
                    quant += this[i].Quant;
            }
            return quant;
        }

        private int IndexOfDocumento(long id)
        {
            // Finds the first receipt line whose RecRefDocumento points at the given document.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].RecRefDocumento == id)
                    return i;
            }
            return -1;
        }

        internal static DocumentoLinha SelectByAcessoRegraUtilizador(Sige3Database db, AcessoRegraUtilizador ar)
        {
            // Returns the first line found for the access rule, or null when the rule is null or
            // no row matches.
            DocumentoLinhaList list = new DocumentoLinhaList(db);
            if (ar == null)
                return null;
            list.SelectRowByRegraUtilizador(ar.ID);
            if (list.Count == 0)
                return null;
            return list[0];
        }

        internal void SelectByLinhasEstornadas(long docid)
        {
            // The list is not cleared before the query, so rows are appended to what is already
            // there.
            this.SelectRowByLinhasEstornadas(docid);
        }

        /// <summary>
        /// Returns true when reversing linhaanular would go past the origin's quantity for that
        /// product. This list holds the lines already reversed. For example, an origin of 5 with 3
        /// already reversed gives false for a line of 2 (5 &gt;= 5) and true for a line of 3.
        /// </summary>
        internal bool IsEstornada(DocumentoLinhaList listaorigem, DocumentoLinha linhaanular)
        {
            double quanta = 0;
            double quante = 0;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refProduto == linhaanular.refProduto)
                {
                    quanta += this[i].Quant;
                }
            }
            for (int i = 0; i < listaorigem.Count; i++)
            {
                if (listaorigem[i].refProduto == linhaanular.refProduto)
                {
                    quante += listaorigem[i].Quant;
                }
            }
            if (quante >= quanta + linhaanular.Quant)
                return false;
            return true;
        }

        internal void AddAdiantamento(string descricao, PrecoProduto total)
        {
            // Advance line: quantity 1, with the amount taken from PrecoFill.
            DocumentoLinha linha = new DocumentoLinha(Database);
            linha.Tipo = DocumentoLinhaTipos.Adiantamento;
            linha.Descricao = descricao;
            linha.Quant = 1;
            linha.PrecoFill(total);
            Add(linha);
        }

        internal decimal GetTotalValor()
        {
            decimal retorno = 0;
            for (int i = 0; i < this.Count; i++)
            {
                // Only Valor and Contabilidade lines count; product and other lines are ignored.
                if (this[i].Tipo == DocumentoLinhaTipos.Valor || this[i].Tipo == DocumentoLinhaTipos.Contabilidade)
                    retorno += this[i].TotalComIva;
            }
            return retorno;
        }

        internal int IndexOfProduto(long p)
        {
            for (int i = 0; i < this.Count; i++)
            {
                // Returns the first line with the product, or -1 when none has it.
                if (this[i].refProduto == p)
                    return i;
            }
            return -1;
        }

        internal bool TemProdutos()
        {
            for (int i = 0; i < this.Count; i++)
            {
                // Lines with no loaded product are skipped.
                if (this[i].Produto != null && this[i].Produto.Tipo == ProdutoTipos.Produto)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Total quantity of linha's product. Lines with an active booking count only when that
        /// booking's document line has linha's ID. The null-conditional chain gives null when a
        /// link is missing, so such a line is skipped.
        /// </summary>
        public double GetQtdByProduto(DocumentoLinha linha)
        {
            double retorno = 0;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refProduto != linha.refProduto)
                    continue;
                if (this[i].MarcacaoActiva)
                {
                    if (linha.ID == this[i]?.Refeicao?.GetMarcacao()?.DocumentoLinha?.ID)
                        retorno += this[i].Quant;
                } else
                {
                    retorno += this[i].Quant;
                }
                
            }
            return retorno;
        }

        public bool ExisteProdutosPreparacao()
        {
            for (int i = 0; i < this.Count; i++)
            {
                // True as soon as any product line needs preparation; false for an empty list.
                if (this[i].refProduto > 0 && this[i].Produto != null && this[i].Produto.RequerPreparacao)
                    return true;
            }
            return false;
        }

        public int IndexOfUtilizador(long p)
        {
            for (int i = 0; i < this.Count; i++)
            {
                // Returns the first line with the user, or -1 when none matches.
                if (this[i].refUtilizador == p)
                    return i;
            }
            return -1;
        }

        public void AddReciboEstornos(Documento Doc)
        {
            // Recursively adds a receipt for every reversal document with an outstanding amount,
            // including the retention, and then goes into that document's own reversals. A
            // reversal with nothing outstanding is not descended into.
            foreach(Documento docEstorno in Doc.Estornos)
            {
                if(docEstorno.GetPorPagarEcludingExtornos() != decimal.Zero)
                {
                    AddRecibo(docEstorno, docEstorno.GetPorPagarEcludingExtornos() + docEstorno.ValorRetencao());
                    AddReciboEstornos(docEstorno);
                }
            }
        }

        internal static DocumentoLinhaList SelectAllByProcessamentoDocumento(ProcessamentoDocumento pd)
        {
            // Uses the application-wide database rather than a passed one; a null pd gives an
            // empty list.
            DocumentoLinhaList list = new DocumentoLinhaList(Sige3AppBase.Database);
            if (pd == null)
                return list;
            list.SelectByProcessamentoUtilizador(pd.refProcessamentoUtilizador, pd.ID);
            return list;
        }

        public static DocumentoLinhaList GetByFamiliaDatas (long familiaID, DateTime dataInicio, DateTime datafim, long utilizadorClasseID)
        {
            DocumentoLinhaList doclinhaList = new DocumentoLinhaList(Sige3AppBase.Database);
            // Loads lines by family, date range and user class from the application-wide database.
            doclinhaList.SelectRowByFamiliaDatas(familiaID, dataInicio, datafim, utilizadorClasseID);
            return doclinhaList;
        }
    }
}
