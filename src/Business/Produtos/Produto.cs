using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Business.Images;
using QuabeLor.Business.Taxes.IVA;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Produtos.Resticoes;
using QuabeLor.Sige3.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Sige3.Produtcs.Restricoes;
using QuabeLor.Types.Enums;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Produtos.Livros;
using QuabeLor.Business.SIGE3.POS.Paginas;
using QuabeLor.Sige3.Refeicoes;
using QuabeLor.Business;
using QuabeLor.Business.Produtos.Parques;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Contabilidade;
using QuabeLor.Business.Subsidios;
using QuabeLor.Business.Produtos.Desconto;
using QuabeLor.Sige3.Produtcs;
using QuabeLor.Data;
using QuabeLor.Business.Produtos.Fornecedores;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Produtos.IOs;
using QuabeLor.Business.Vectores;
using QuabeLor.Sige3.Produtos;
using QuabeLor.Business.Hardware.Copiers;
using QuabeLor.Business.Config.RedeSIGE.Vendings;
using QuabeLor.Business.Produtos.Grupos;
using QuabeLor.Business.Familias;
using QuabeLor.Business.Utilizadores.Avencas;
using QuabeLor.Business.Taxes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Menus;
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Produtos.Categorias;
using QuabeLor.Business.Produtos.PlanoProfiles;

using QuabeLor.Business.Produtos.Agendas;

using QuabeLor;
using QuabeLor.Business.Compostos;

namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// The debugger shows DisplayName, which returns Descricao, so products appear by their
    /// description while debugging.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{DisplayName}")]
    public class Produto : QuabeLor.Data.Sige3.tblProduto, QuabeLor.Business.ItblProduto, QuabeLor.Business.Interfaces.ItblProdutoBase, QuabeLor.Data.IDBEntityBase, QuabeLor.Types.IParsable, QuabeLor.Data.IWebObject, QuabeLor.IDBList, IProduto_WithSubsidio, QuabeLor.Business.Produtos.Livros.IProduto_WithLivros, IProduto_WithVisitasEstudo, QuabeLor.Business.ArtigosApoio.IProduto_WithArtigosApoio, QuabeLor.Business.Produtos.Resticoes.IProduto_WithRestricoes, IProduto_WithComposto, QuabeLor.IExternalEntity
    {
        /// <summary>
        /// ClearRecord runs after the base constructor, so a new instance starts with empty
        /// strings, Activo and IvaIncluido true, and zero references until a Select loads real
        /// values over them.
        /// </summary>
        public Produto(Sige3Database db)
            : base(db)
        {
            ClearRecord();
        }

        /// <summary>
        /// Gives the VAT-inclusive base price: when IvaIncluido is true PrecoBase already includes
        /// VAT, otherwise it is multiplied by 1 + Iva.Taxa. Example: PrecoBase 10 with Taxa 0.23
        /// gives 12.30. When IvaIncluido is false, Iva must resolve to a rate, because Iva.Taxa is
        /// read directly here rather than through GetIvaTaxa.
        /// </summary>
        public decimal PrecoBaseComIva
        {
            get
            {
                if (IvaIncluido)
                    return PrecoBase;
                else
                    return PrecoBase * (decimal)(1 + Iva.Taxa);
            }
        }

        /// <summary>
        /// A null tier, or a tier with no price entry for this product, falls back to PrecoBase, so
        /// the result is the effective base price rather than the raw column.
        /// </summary>
        public decimal GetPrecoByEscalao(QuabeLor.Business.ItblEscaloes esc)
        {
            if (esc == null)
                return PrecoBase;
            QuabeLor.Business.ItblProdutoEscalao pe = esc.GetByProduto(this);
            if (pe == null)
                return PrecoBase;
            return pe.Preco;
        }

        /// <summary>
        /// Marks whether the shared image cache has been loaded: the year-1800 value means never
        /// loaded, and LoadFotoList and each incremental fetch move it to the current time.
        /// </summary>
        private static DateTime LastImageListUpdate = new DateTime(1800, 1, 1);
        /// <summary>
        /// Shared image list for all products; while it is null, image reads select the record by
        /// refImagem, and once LoadFotoList fills it they look the image up here instead.
        /// </summary>
        private static ImagemFotoList il;
        /// <summary>
        /// Holds either a price set through the PrecoBase setter or the establishment price found
        /// on first read; a non-null value wins over every other source.
        /// </summary>
        private decimal? _valorbase = null;
        /// <summary>
        /// In Normal operating mode the stored column is returned and not cached; in any other mode
        /// the first price for this product and the current establishment is used, falling back to
        /// the column, and the result is cached in _valorbase. The setter changes only this
        /// in-memory value, never the stored column; use PrecoBaseSemAlteracao to change what is
        /// saved.
        /// </summary>
        public decimal PrecoBase
        {
            get
            {
                if (_valorbase != null)
                    return _valorbase.Value;
                if (MioApplication.Params.ModoFuncionamentoSistema == FuncionamentoSistemaTipos.Normal)
                    return base.PrecoBase;
                ProdutoPrecoEstabelecimentoList pl = new ProdutoPrecoEstabelecimentoList(Sige3AppBase.Database);
                pl.SelectByProdutoEstabelecimento(ID, Sige3AppBase.EstabelecimentoID);
                if (pl.Count == 0)
                    _valorbase = base.PrecoBase;
                else
                    _valorbase = pl.FirstOrDefault().Preco;
                return _valorbase.Value;
            }
            set
            {
                _valorbase = value;
            }
        }

        private QuabeLor.Business.Familias.ProdutoAlergenico _Alergenicos;
        
        /// <summary>
        /// When no allergen record exists for this product, an unsaved one with refProduto set is
        /// created and cached, so callers get an object they can fill and save rather than null.
        /// </summary>
        public QuabeLor.Business.Familias.ProdutoAlergenico Alergenicos
        {
            get
            {
                if (_Alergenicos == null)
                    _Alergenicos = QuabeLor.Business.Familias.ProdutoAlergenico.GetByProduto(ID);

                if (_Alergenicos == null)
                {
                    _Alergenicos = new QuabeLor.Business.Familias.ProdutoAlergenico(Sige3AppBase.Database);
                    _Alergenicos.refProduto = ID;
                }

                return _Alergenicos;
            }
        }
        
        /// <summary>
        /// Held only in memory; nothing in this class reads it from or writes it to the product
        /// row.
        /// </summary>
        private QuabeLor.Business.Takeaways.TakeawayTipos _TakeawayTipos;

        /// <summary>
        /// Reads and writes the stored base price, bypassing the override and the establishment
        /// price. The setter clears _valorbase so the next PrecoBase read recomputes from the new
        /// value. CanUpdate validates this value, not PrecoBase.
        /// </summary>
        public decimal PrecoBaseSemAlteracao
        {
            get
            {
                return base.PrecoBase;
            }
            set
            {
                base.PrecoBase = value;
                _valorbase = null;
            }
        }

        /// <summary>
        /// Set by InitFromReader to the ID the row was loaded with, so it keeps that value even if
        /// ID is changed afterwards.
        /// </summary>
        public long OldID
        {
            get;
            set;
        }


        /// <summary>
        /// Creates a new ProdutoBusiness around this product on every call; the GetPrecoProduto
        /// overloads go through it.
        /// </summary>
        public ProdutoBusinessBase GetBusiness()
        {
            return new ProdutoBusiness(this);
        }

        /// <summary>
        /// Explicit interface version that returns the same kind of business object as the public
        /// GetBusiness.
        /// </summary>
        ProdutoBaseBusinessBase QuabeLor.Business.Interfaces.ItblProdutoBase.GetBusiness()
        {
            return new ProdutoBusiness(this);
        }

        /// <summary>
        /// Loads both price-category caches at once, using the POS price table configured at the
        /// time of the call, the same lists the lazy getters would load.
        /// </summary>
        public void FillProduto()
        {
            _ProdutoPrecoCategoriaTabela = ProdutoPrecoCategoriaList.GetByProdutoTabela(this, MioApplication.SIGE.POS.Params.TabelaPreco);
            _ProdutoPrecoCategoria = ProdutoPrecoCategoriaList.GetByProduto(this);
        }

        /// <summary>
        /// Sets the defaults of an unsaved product, including the flags and references that
        /// CanUpdate checks later.
        /// </summary>
        private void ClearRecord()
        {
            deleted = Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;

            Descricao = "";
            PrecoVariavel = false;
            SubsidioTotal = ProdutoSubsidioTipos.Nenhum;
            PrecoSubsidio = 0M;
            refVector = 0;
            ControlaStock = false;
            Cor = 0;
            DescricaoCompleta = "";
            refIva = 0;
            IvaIncluido = true;
            Unidade = "";
            NomeLivre = false;
            Codigo = "";
            PodeVender = true;
            CustoTipo = 0;
            IsComposto = false;
            refImagem = 0;
            IRS = false;
            Finalistas = false;
            ValidadeDias = 0;
            EAN = "";
            EAN2 = "";
            Tipo = ProdutoTipos.NaoDefinido;
            refProdutoPlanoProfile = 0;
            Sub_Active = false;
            Sub_refProdutoPlanoProfile = 0;
            Apoio_Active = false;
            IsSuplemento = false;
            Apoio_refProdutoPlanoProfile = 0;

            // These fields are reset after the ref* assignments above; the overridden
            // Apoio_refProdutoPlanoProfile setter creates the support-item wrapper, and setting it
            // to null here discards it.
            _livro = null;
            _artigosApoio = null;
            _subsidio = null;
            Activo = true;
            StockMinimo = 0;
        }    

        /// <summary>
        /// A composite product reports the average cost computed from its components; others use
        /// the stored column. The setter writes the column even for composites, and that value is
        /// not returned while IsComposto is true.
        /// </summary>
        public override decimal PrecoMedioCusto
        {
            get
            {
                if (!IsComposto)
                    return base.PrecoMedioCusto;
                else
                    return Componentes.GetPrecoMedioCusto();
            }
            set
            {
                base.PrecoMedioCusto = value;
            }
        }        

        /// <summary>
        /// Exposes the stored integer as RestricaoTipos; the cast is unchecked, so an integer with
        /// no matching member comes back as that raw number.
        /// </summary>
        public RestricaoTipos RestricaoDefault
        {
            get
            {
                return (RestricaoTipos)base.RestricaoDefault;
            }
            set
            {
                base.RestricaoDefault = (int)value;
            }
        }

        /// <summary>
        /// Raw integer access to the same column, for code that binds or stores the number
        /// directly.
        /// </summary>
        public int RestricaoDefaultAsInt
        {
            get
            {
                return base.RestricaoDefault;
            }
            set
            {
                base.RestricaoDefault = value;
            }
        }       
        
        public QuabeLor.Business.Takeaways.TakeawayTipos TakeawayTipos 
        {
            get { return _TakeawayTipos; }
            set { _TakeawayTipos = value;}
        }

        private int _ProdutoPeso;
               
        /// <summary>
        /// Kept only in memory on this instance; it is not mapped to a column here.
        /// </summary>
        public int ProdutoPeso 
        {
            get { return _ProdutoPeso; }
            set { _ProdutoPeso = value; }
        }

        private QuabeLor.Business.Produtos.Retencoes.RetencaoFonte _RetencaoFonte;
        /// <summary>
        /// Looked up once by refRetencaoFonte and then cached; nothing in this class clears the
        /// cache. A null lookup result is not cached, so it is looked up again on each read.
        /// </summary>
        public Produtos.Retencoes.RetencaoFonte RetencaoFonte
        {
            get
            {
                if (_RetencaoFonte != null)
                    return _RetencaoFonte;
                _RetencaoFonte = Retencoes.RetencaoFonte.GetByID(refRetencaoFonte);
                return _RetencaoFonte;
            }
        }

        /// <summary>
        /// Starts at -1; its value is managed by code outside this class.
        /// </summary>
        internal int StockCacheIndex
        {
            get { return _StockCacheIndex; }
            set { _StockCacheIndex = value; }
        }
        private int _StockCacheIndex = -1;
        /// <summary>
        /// Memoized comma-separated list of group names built by GetGruposNome.
        /// </summary>
        private string _ProdutoGruposNome = "";

        public DateTime MesPosPago
        {
            get { return _MesPosPago; }
            set { _MesPosPago = value; }
        }

        private DateTime _MesPosPago;

        /// <summary>
        /// Public backing field; the getter below fills it with the discounts selected for this
        /// product on first read when it is still null.
        /// </summary>
        public ProdutoDescontoList _ProdutoDescontos;
        public ProdutoDescontoList ProdutoDescontos
        {
            get
            {
                if (_ProdutoDescontos == null)
                    _ProdutoDescontos = ProdutoDescontoList.GetByProduto(this);
                return _ProdutoDescontos;
            }
        }
        
        /// <summary>
        /// Shared by IDescontos and Descontos, so both return the same list object, selected on
        /// first use.
        /// </summary>
        private BusProdutoDescontoList _descontos;
        public ItblBusProdutoDescontoList IDescontos { get { return GetDescontos(); } }
        public BusProdutoDescontoList Descontos { get { return GetDescontos(); } }
        private BusProdutoDescontoList GetDescontos()
        {
            if (_descontos == null)
            {
                _descontos = new BusProdutoDescontoList(Database);
                _descontos.SelectByProduto(this);
            }
            return _descontos;
        }


        /// <summary>
        /// Alias for ProdutoID, used by the interfaces this class implements.
        /// </summary>
        public long ID
        {
            get
            {
                return ProdutoID;
            }
            set
            {
                ProdutoID = value;
            }
        }
        
        /// <summary>
        /// Exposes the stored integer as BusQuantidadeTipos; ViagensTipoAsInt and ViagensTipoAsStr
        /// read the same column.
        /// </summary>
        public BusQuantidadeTipos ViagensTipo
        {
            get
            {
                return (BusQuantidadeTipos)base.ViagensTipo;
            }
            set
            {
                base.ViagensTipo = (int)value;
            }
        }

        public int ViagensTipoAsInt
        {
            get
            {
                return base.ViagensTipo;
            }
            set
            {
                base.ViagensTipo = value;
            }
        }

        public string ViagensTipoAsStr
        {
            get
            {
                return ViagensTipo.ToString();
            }
        }                

        /// <summary>
        /// Exposes the stored integer as ProdutoTipos; CanUpdate rejects a Tipo whose integer value
        /// is -1000 with Errors.TipoNull.
        /// </summary>
        public ProdutoTipos Tipo
        {
            get
            {
                return (ProdutoTipos)base.Tipo;
            }
            set
            {
                base.Tipo = (int)value;
            }
        }

        public int TipoAsInt
        {
            get
            {
                return base.Tipo;
            }
            set
            {
                base.Tipo = value;
            }
        }

        public string TipoAsStr
        {
            get
            {
                return Tipo.ToString();
            }
        }

        /// <summary>
        /// Keeps the shared image list current; callers reach it only after il has been loaded. If
        /// the list was never loaded it does a full load. Otherwise it fetches images changed since
        /// LastImageListUpdate, but only when more than 10 minutes have passed. Example: loaded at
        /// 10:00, a call at 10:05 does nothing, a call at 10:11 fetches changes since 10:00 and
        /// moves the timestamp to 10:11.
        /// </summary>
        private void RefreshImageList()
        {
            DateTime d = new DateTime(1800, 1, 1);
            bool update = false;

            //Se a cache estiver vazia faz load inicial da cache
            if (LastImageListUpdate == d)
                LoadFotoList(Database);

            //Se passaram mais de 10 minutos desde o ultimo update
            else if (LastImageListUpdate.AddMinutes(10) < Sige3AppBase.Now)
            {
                //Vai buscar tudo desde a ultima data
                ImagemFotoList il2 = new ImagemFotoList(Sige3AppBase.Database);
                il2.SelectUpdatesByTipo(QuabeLor.Types.Enums2.ImageTipos.Imagens, LastImageListUpdate);
                // The timestamp moves before the changes are merged, so an empty result still
                // resets the 10-minute wait.
                LastImageListUpdate = Sige3AppBase.Now;

                //Se a lista estiver vazia nada a fazer
                if (il2.Count == 0)
                    return;

                // An image already in the cache is replaced in place at its index, so each
                // ImagemID keeps a single entry; unknown ones are appended.
                for (int i = 0; i < il2.Count; i++)
                {
                    update = false;
                    ImagemFoto imageCache = FindImagem(il2[i].ImagemID);
                    //Se o item já estiver na cache, faz update com o mais recente
                    if (imageCache != null)
                    {
                        il[il.IndexOfID(il2[i].ImagemID)] = il2[i];
                        update = true;
                    }
                    if (!update)
                    {
                        il.Add(il2[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Static version of the same refresh without the 10-minute wait, so it fetches changes on
        /// every call once the list exists. If the list was never loaded it does the full load
        /// instead.
        /// </summary>
        public static void ForceRefreshImageList()
        {
            DateTime dateBase = new DateTime(1800, 1, 1);
            bool update = false;

            //Se a cache estiver vazia faz load inicial da cache
            if (LastImageListUpdate == dateBase)
                LoadFotoList(Sige3AppBase.Database);

            else
            {
                //Vai buscar tudo desde a ultima data
                ImagemFotoList il2 = new ImagemFotoList(Sige3AppBase.Database);
                il2.SelectUpdatesByTipo(QuabeLor.Types.Enums2.ImageTipos.Imagens, LastImageListUpdate);
                LastImageListUpdate = Sige3AppBase.Now;

                //Se a lista estiver vazia nada a fazer
                if (il2.Count == 0)
                    return;

                for (int i = 0; i < il2.Count; i++)
                {
                    update = false;
                    ImagemFoto imageCache = FindImagem(il2[i].ImagemID);
                    //Se o item já estiver na cache, faz update com o mais recente
                    if (imageCache != null)
                    {
                        il[il.IndexOfID(il2[i].ImagemID)] = il2[i];
                        update = true;
                    }

                    if (!update)
                    {
                        il.Add(il2[i]);
                    }
                }
            }
        }
         
        /// <summary>
        /// Cached Imagem for this product; the refImagem setter clears it so the next read follows
        /// the new reference.
        /// </summary>
        private Imagem _imagem;
        /// <summary>
        /// Setting the image only stores its ImagemID (or 0 for null) in refImagem; the image
        /// itself is not saved here.
        /// </summary>
        public Imagem Imagem
        {
            get
            {                   
                return GetImagem();                
            }
            set
            {
                if (value == null)
                    refImagem = 0;
                else
                    refImagem = value.ImagemID;
            }
        }
        
        /// <summary>
        /// Without the shared cache, the image is selected once by refImagem and reused, and
        /// refImagem 0 returns null. With the cache, the list is refreshed first and the cached
        /// photo for refImagem is attached to a reused Imagem object. In that mode an Imagem is
        /// returned even when refImagem is 0 or not found, with a null Foto.
        /// </summary>
        public Imagem GetImagem()
        {
            if (il == null)
            {
                if (_imagem != null)
                    return _imagem;
                else if (refImagem == 0)
                    return null;

                _imagem = new Imagem(Database);
                _imagem.Select(refImagem);
                return _imagem;
            }
            else
            {
                //Actualiza a cache
                RefreshImageList();

                if (_imagem == null)
                    _imagem = new Imagem(Database);
                _imagem.Foto = FindImagem(refImagem);
                return _imagem;
            }
        }
        
        /// <summary>
        /// Clears the cached Imagem on every change so GetImagem does not return the image of the
        /// previous reference.
        /// </summary>
        public override long refImagem
        {
            get
            {
                return base.refImagem;
            }
            set
            {
                base.refImagem = value;
                _imagem = null;
            }
        }

        /// <summary>
        /// Looks an ID up in the shared list and returns null when IndexOfID gives -1; il must
        /// already be loaded.
        /// </summary>
        private static ImagemFoto FindImagem(long p)
        {
            int i = il.IndexOfID(p);
            if (i == -1)
                return null;
            return il[i];
        }


        /// <summary>
        /// First bitmap obtained for this instance; once set it is returned directly by
        /// GetImagemBmp.
        /// </summary>
        private System.Drawing.Bitmap bmp;
        public System.Drawing.Bitmap ImagemBmp
        {
            get
            {
                return GetImagemBmp();
            }
        }
        
        /// <summary>
        /// Without the shared cache the bitmap comes from the Imagem property; with it, the list is
        /// refreshed, the photo is found by refImagem, and a new Imagem wrapping that photo
        /// replaces _imagem. A missing image gives null and leaves bmp unset, so the lookup repeats
        /// on the next read.
        /// </summary>
        public System.Drawing.Bitmap GetImagemBmp()
        {
            if (bmp != null)
                return bmp;

            if (il == null)
            {
                if (Imagem == null)
                    return null;
                bmp = Imagem.Image;
                return bmp;
            }
            else
            {
                //Actualiza a cache
                RefreshImageList();

                ImagemFoto imageCache = FindImagem(refImagem);

                if (imageCache == null)
                    return null;

                _imagem = new Imagem(Sige3AppBase.Database);
                _imagem.Foto = imageCache;
                bmp = imageCache.Image;
                return bmp;
            }
        }

        /// <summary>
        /// Stores the colour as a packed ARGB integer in Cor. Example: Color.Red has ToArgb
        /// 0xFFFF0000, stored as -65536, and FromArgb(-65536) gives back opaque red.
        /// </summary>
        public System.Drawing.Color Color
        {
            get
            {
                return System.Drawing.Color.FromArgb(Cor);
            }
            set
            {
                Cor = value.ToArgb();
            }
        }

        /// <summary>
        /// Private wrapper over the base colour column so outside code goes through Color.
        /// </summary>
        private int Cor
        {
            get
            {
                return base.Cor;
            }
            set
            {
                base.Cor = value;
            }
        }

        /// <summary>
        /// Cached VAT rate; the refIva setter clears it.
        /// </summary>
        private Iva _iva;
        public Iva Iva
        {
            get
            {
                return GetIva();
            }
            set
            {
                SetIva(value);
            }
        }

        /// <summary>
        /// Selects the rate for refIva on first read; if the select fails the result is null and
        /// nothing is cached, so each later read queries again.
        /// </summary>
        public Iva GetIva()
        {
            if (_iva != null)
                return _iva;
            _iva = new Iva(Database);
            if (!_iva.Select(refIva))
                _iva = null;
            return _iva;
        }

        /// <summary>
        /// Stores only the rate's IvaID (0 for null); the refIva override then clears the cached
        /// rate.
        /// </summary>
        public void SetIva(Iva value)
        {
            if (value == null)
                refIva = 0;
            else
                refIva = value.IvaID;
        }

        /// <summary>
        /// Clears the cached rate on every change so Iva follows the new reference.
        /// </summary>
        public override long refIva
        {
            get
            {
                return base.refIva;
            }
            set
            {
                base.refIva = value;
                _iva = null;
            }
        }

        /// <summary>
        /// Returns an empty string instead of failing when the product has no VAT rate.
        /// </summary>
        public string IvaMotivo
        {
            get
            {
                if (Iva == null)
                    return "";
                return Iva.Motivo;
            }
        }

        public string IvaMotivoCodigo
        {
            get
            {
                if (Iva == null)
                    return "";
                return Iva.MotivoCodigo;
            }
        }

        public double IvaTaxa
        {
            get
            {
                return GetIvaTaxa();
            }
        }

        /// <summary>
        /// A product without a VAT rate reports a rate of 0 here.
        /// </summary>
        private double GetIvaTaxa()
        {
            if (Iva == null)
                return 0;
            return Iva.Taxa;
        }

        /// <summary>
        /// Support-item wrapper built around this product on first use.
        /// </summary>
        private Produto_ArtigosApoio _artigosApoio;
        public Produto_ArtigosApoio ArtigosApoio
        {
            get
            {
                return (Produto_ArtigosApoio)GetArtigosApoio();
            }
        }
        
        public QuabeLor.Business.ArtigosApoio.IProduto_ArtigosApoioBase GetArtigosApoio()
        {
            if (_artigosApoio == null)
                _artigosApoio = new Produto_ArtigosApoio(this);
            return _artigosApoio;
        }

        /// <summary>
        /// Changing the support-item profile reference calls ClearPointers on the wrapper, creating
        /// the wrapper first if it does not exist yet.
        /// </summary>
        public override long Apoio_refProdutoPlanoProfile
        {
            get
            {
                return base.Apoio_refProdutoPlanoProfile;
            }
            set
            {
                base.Apoio_refProdutoPlanoProfile = value;
                ArtigosApoio.ClearPointers();
            }
        }

        /// <summary>
        /// Resolved once from Suplementos_refProdutoPlanoProfile and cached; nothing in this class
        /// clears it when that reference changes.
        /// </summary>
        public PlanoProfile PlanoSuplemento
        {
            get
            {
                if (_PlanoSuplemento != null)
                    return _PlanoSuplemento;

                _PlanoSuplemento = PlanoProfile.GetByID(Database, Suplementos_refProdutoPlanoProfile);

                return _PlanoSuplemento;
            }
        }

        private PlanoProfile _PlanoSuplemento;

        /// <summary>
        /// Composite wrapper built around this product on first use; Componentes, Compostos and
        /// PrecoMedioCusto all go through it.
        /// </summary>
        private Produto_Composto _composto;
        public Produto_Composto Composto
        {
            get
            {
                return (Produto_Composto)GetComposto();
            }
        }
        
        public QuabeLor.Business.Compostos.IProduto_CompostoBase GetComposto()
        {
            if (_composto == null)
                _composto = new Produto_Composto(this);
            return _composto;
        }

        public ItblProdutoCompostoList GetComponentesList()
        {
            return Composto.GetComponentes();
        }

        /// <summary>
        /// The components of this product; Update deletes them when IsComposto is false, and
        /// IsEsgotado checks their stock for composites.
        /// </summary>
        public QuabeLor.Business.Produtos.Compostos.ProdutoCompostoList Componentes
        {
            get
            {
                return (QuabeLor.Business.Produtos.Compostos.ProdutoCompostoList)Composto.GetComponentes();
            }
        }
       
        /// <summary>
        /// The composition list returned by GetComposicao; CanDelete refuses deletion with
        /// Errors.ProdutoComponente when it is not empty.
        /// </summary>
        public QuabeLor.Business.Produtos.Compostos.ProdutoCompostoList Compostos
        {
            get
            {
                return (QuabeLor.Business.Produtos.Compostos.ProdutoCompostoList)Composto.GetComposicao();
            }
        }

        private QuabeLor.Business.Utilizadores.Avencas.UtilizadorAvencaList _avencas;

        public QuabeLor.Business.Utilizadores.Avencas.UtilizadorAvencaList Avencas
        {
            get
            {
                return GetAvencas();
            }
        }

        /// <summary>
        /// Selects the retainer accounts linked to this product once and caches the list for later
        /// reads.
        /// </summary>
        public QuabeLor.Business.Utilizadores.Avencas.UtilizadorAvencaList GetAvencas()
        {
            if (_avencas != null)
                return _avencas;

            _avencas = new QuabeLor.Business.Utilizadores.Avencas.UtilizadorAvencaList(Database);
            _avencas.SelectByProduto(this);

            return _avencas;
        }




        /// <summary>
        /// Stock movements of this product; StockRefresh and every AddIO overload clear it so the
        /// next read selects them again.
        /// </summary>
        private ProdutoIOList _io;
        public ProdutoIOList Io
        {
            get
            {
                return GetIo();
            }
        }

        private ProdutoIOList GetIo()
        {
            if (_io != null)
                return _io;
            _io = new ProdutoIOList(Database);
            _io.SelectByProduto(this);
            return _io;
        }

        /// <summary>
        /// Price tiers for this product, loaded by GetPrecos and returned through
        /// GetProdutoEscalaoList.
        /// </summary>
        private QuabeLor.Business.Produtos.Escaloes.ProdutoEscalaoList _precos;
        public QuabeLor.Business.Produtos.Escaloes.ProdutoEscalaoList Precos
        {
            get
            {
                return (QuabeLor.Business.Produtos.Escaloes.ProdutoEscalaoList)GetProdutoEscalaoList();
            }
        }

        /// <summary>
        /// Exposes the stored integer as ProdutoSubsidioTipos; ClearRecord starts it at Nenhum.
        /// </summary>
        public ProdutoSubsidioTipos SubsidioTotal
        {
            get
            {
                return (ProdutoSubsidioTipos)base.SubsidioTotal;
            }
            set
            {
                base.SubsidioTotal = (int)value;
            }

        }

        public int SubsidioTotalAsInt
        {
            get
            {
                return base.SubsidioTotal;
            }
            set
            {
                base.SubsidioTotal = value;
            }
        }

        public string SubsidioTotalAsStr
        {
            get
            {
                return SubsidioTotal.ToString();
            }
        }

        /// <summary>
        /// Passes straight through to the base column; CanUpdate requires a subsidy profile and a
        /// subsidy price no higher than the base price while this is true.
        /// </summary>
        public override bool Sub_Active
        {
            get
            {
                return base.Sub_Active;
            }
            set
            {
                base.Sub_Active = value;
            }
        }

        /// <summary>
        /// Selects the price tiers on first call and caches them; nothing in this class clears the
        /// cache.
        /// </summary>
        public QuabeLor.Business.Produtos.Escaloes.ProdutoEscalaoList GetPrecos()
        {
            if (_precos != null)
                return _precos;

            _precos = new QuabeLor.Business.Produtos.Escaloes.ProdutoEscalaoList(Database);
            _precos.SelectByProduto(this);

            return _precos;
        }

        /// <summary>
        /// Formats the effective PrecoBase, so an override or establishment price is shown rather
        /// than the stored column.
        /// </summary>
        public string PrecoBaseAsStr
        {
            get
            {
                return MioConv.MoneyToStr(this.PrecoBase);
            }
        }

        private VectorCusto _vector;
        public VectorCusto Vector
        {
            get
            {
                return GetVector();
            }
        }
        
        /// <summary>
        /// Returns the cached cost vector or selects it by refVector. If none is found, a new
        /// vector is inserted, its ID is stored in refVector and the product is saved with Update,
        /// so reading Vector can write to the database and run Update's side effects.
        /// </summary>
        private VectorCusto GetVector()
        {
            if (_vector != null)
                return _vector;

            _vector = new VectorCusto(Database);
            if (!_vector.Select(refVector))
                _vector = null;

            // Cria um vector novo caso não exista
            if (_vector == null)
            {
                _vector = new VectorCusto(Database);
                refVector = _vector.Insert();
                Update();
            }

            return _vector;
        }

        /// <summary>
        /// Drops the cached vector so the next read selects it again by refVector.
        /// </summary>
        public void VectorRefresh()
        {
            _vector = null;
        }

        /// <summary>
        /// The POS pages as a plain list taken from the cached page links.
        /// </summary>
        public List<POSPagina> Paginas
        {
            get
            {
                return ProdutoPaginas.GetList();
            }
        }

        /// <summary>
        /// Page links selected on first read; RefreshPaginas clears them. AddPagina inserts a link
        /// without adding it to this cached list, so a later read sees it only after
        /// RefreshPaginas.
        /// </summary>
        private POSPaginaProdutoList _ProdutoPaginas;
        public POSPaginaProdutoList ProdutoPaginas
        {
            get
            {
                if (_ProdutoPaginas != null)
                    return _ProdutoPaginas;

                _ProdutoPaginas = new POSPaginaProdutoList(Database);
                _ProdutoPaginas.SelectByPOSProduto(this);

                return _ProdutoPaginas;
            }
        }

        public void RefreshPaginas()
        {
            _ProdutoPaginas = null;
        }

        /// <summary>
        /// Name of the family referenced by refFamilia, or an empty string when it does not
        /// resolve.
        /// </summary>
        public string GrupoNome
        {
            get
            {
                return GetGrupoNome();
            }

        }

        private string GetGrupoNome()
        {
            if (ProdutoGrupo == null)
                return "";
            return ProdutoGrupo.Nome;
        }

        /// <summary>
        /// Drops the cached group links so the next read of ProdutoGrupos selects them again.
        /// </summary>
        public void RefreshGrupos()
        {
            _ProdutoGrupos = null;
        }

        private ProdutoGruposList _ProdutoGrupos;
        /// <summary>
        /// Group links selected on first read; AddToGroup, IsInGroup and RemoveGrupo check this
        /// cached list.
        /// </summary>
        public ProdutoGruposList ProdutoGrupos
        {
            get
            {
                if (_ProdutoGrupos != null)
                    return _ProdutoGrupos;

                _ProdutoGrupos = new ProdutoGruposList(Database);
                _ProdutoGrupos.SelectByProduto(this);

                return _ProdutoGrupos;
            }
        }

        public string GruposNome
        {
            get
            {
                return GetGruposNome();
            }
        }

        /// <summary>
        /// Joins the names of the linked groups with commas, skipping links whose group does not
        /// resolve. Example: groups "Bebidas", missing, "Quentes" give "Bebidas,Quentes". The
        /// result is memoized while non-empty; an empty group list resets it to "".
        /// </summary>
        private string GetGruposNome()
        {
            if (ProdutoGrupos.Count == 0)
            {
                _ProdutoGruposNome = "";
                return _ProdutoGruposNome;
            }

            if (!string.IsNullOrEmpty(_ProdutoGruposNome))
                return _ProdutoGruposNome;

            for (int i = 0; i < ProdutoGrupos.Count; i++)
            {
                if (ProdutoGrupos[i].ProdutoGrupo == null)
                    continue;
                if (!string.IsNullOrEmpty(_ProdutoGruposNome))
                    _ProdutoGruposNome += ",";
                _ProdutoGruposNome += ProdutoGrupos[i].ProdutoGrupo.Nome;
            }

            return _ProdutoGruposNome;
        }

        /// <summary>
        /// The linked groups as a plain list, taken from the cached links.
        /// </summary>
        public List<ProdutoGrupo> Grupos
        {
            get
            {
                return ProdutoGrupos.GetList();
            }
        }

        /// <summary>
        /// Created with the application-wide database rather than the one passed to the
        /// constructor; ProdutoGrupo and Familia each keep their own lazy holder over the same
        /// refFamilia column.
        /// </summary>
        private QuabeLor.Data.Lazy<Familia> _ProdutoGrupo = new QuabeLor.Data.Lazy<Familia>(new Familia(Sige3AppBase.Database));
        /// <summary>
        /// The setter stores the family in the lazy holder and copies its ID into refFamilia, which
        /// Familia also reads.
        /// </summary>
        public Familia ProdutoGrupo
        {
            get
            {
                return _ProdutoGrupo.GetValue(refFamilia);
            }
            set
            {
                _ProdutoGrupo.SetValue(value);
                refFamilia = _ProdutoGrupo.ID;
            }
        }

        private ProdutoFornecedorList _fornecedores = null;
        public ProdutoFornecedorList Fornecedores
        {
            get
            {
                return GetFornecedores();
            }
        }

        /// <summary>
        /// Selects this product's suppliers once and caches the list.
        /// </summary>
        private ProdutoFornecedorList GetFornecedores()
        {
            if (_fornecedores != null)
                return _fornecedores;
            _fornecedores = new ProdutoFornecedorList(Database);
            _fornecedores.SelectByProduto(this);
            return _fornecedores;
        }

        public string FornecedorNome
        {
            get
            {
                return GetFornecedorNome();
            }
        }

        /// <summary>
        /// Shows the first supplier's name, adding " ..." when there are more. Example: three
        /// suppliers, the first named "Alfa", give "Alfa ..."; none give an empty string.
        /// </summary>
        private string GetFornecedorNome()
        {
            if (Fornecedores == null || Fornecedores.Count == 0)
                return "";

            string r = Fornecedores[0].FornecedorNome;
            if (Fornecedores.Count > 1)
                r += " ...";

            return r;
        }

        private Livro _livro;
        public Livro Livro
        {
            get
            {
                return (Livro)GetLivros();
            }
        }

        /// <summary>
        /// Book wrapper built around this product on first use.
        /// </summary>
        public QuabeLor.Business.Produtos.Livros.IProduto_Livros GetLivros()
        {
            if (_livro == null)
                _livro = new Livro(this);
            return _livro;
        }

        /// <summary>
        /// Financial profile, loaded lazily by GetPlanoProfile and cleared by the
        /// refProdutoPlanoProfile setter.
        /// </summary>
        private PlanoProfile _planoProfile;
        public PlanoProfile PlanoProfile
        {
            get
            {
                return GetPlanoProfile();
            }
            set
            {
                SetPlanoProfile(value);
            }
        }

        /// <summary>
        /// Stores only the profile's ID, or 0 for null; CanUpdate rejects a product whose
        /// refProdutoPlanoProfile is 0.
        /// </summary>
        private void SetPlanoProfile(PlanoProfile value)
        {
            if (value == null)
                refProdutoPlanoProfile = 0;
            else
                refProdutoPlanoProfile = value.ProdutoPlanoProfileID;
        }

        /// <summary>
        /// Clears the cached profile on every change so the next read selects the new one.
        /// </summary>
        public override long refProdutoPlanoProfile
        {
            get
            {
                return base.refProdutoPlanoProfile;
            }
            set
            {
                base.refProdutoPlanoProfile = value;
                _planoProfile = null;
            }
        }
        
        /// <summary>
        /// Clears only the cached movement list; the stock figures are queried on each call anyway.
        /// </summary>
        public void StockRefresh()
        {
            _io = null;
        }
        
        /// <summary>
        /// Formats Custo with 4 decimal places.
        /// </summary>
        public string CustoAsStr
        {
            get
            {
                return MioConv.ToStr(Custo, 4);
            }
        }
        
        /// <summary>
        /// Chooses the cost source from the TipoPrecoCusto parameter; an unsaved product (ProdutoID
        /// 0) costs 0. Unitario uses the effective PrecoBase, CustoMedio uses PrecoMedioCusto (from
        /// components for composites), Custo uses the stored PrecoCusto. UltimoPreco, Default and
        /// any other value use the last unit price from the properties provider, falling back to
        /// PrecoBase when it has none.
        /// </summary>
        public decimal Custo
        {
            get
            {
                if (ProdutoID == 0)
                    return 0;
                object returnValue = null;
                switch (MioApplication.SIGE.Params.TipoPrecoCusto)
                {
                    case TipoPrecoCusto.Unitario:
                        return PrecoBase;
                    case TipoPrecoCusto.UltimoPreco:
                        if (ProdutoID == 0)
                            return 0;
                        // The unboxing cast needs the provider to return a boxed decimal; null or
                        // DBNull means no recorded price and falls back to PrecoBase.
                        returnValue = Sige3AppBase.Database.PropertiesProvider.ProdutoLastPercoUnitario(ProdutoID);
                        if (returnValue == null || returnValue == DBNull.Value)
                            return PrecoBase;

                        return (decimal)returnValue;
                    case TipoPrecoCusto.CustoMedio:
                        return PrecoMedioCusto;
                    case TipoPrecoCusto.Custo:
                        return PrecoCusto;
                    case TipoPrecoCusto.Default:
                    // Parameter values without their own case, including Default, leave the switch
                    // and use the last unit price below.
                    default:
                        break;
                }


                returnValue = Sige3AppBase.Database.PropertiesProvider.ProdutoLastPercoUnitario(ProdutoID);
                if (returnValue == null || returnValue == DBNull.Value)
                    return PrecoBase;

                return (decimal)returnValue;
            }
        }

        /// <summary>
        /// Supplement cost chosen by the SuplementoTipoPrecoCusto parameter; an unsaved product
        /// costs 0, and unmatched values fall back to PrecoBase. TabelaPreco and Escalao read ut,
        /// so a user is needed for those two settings.
        /// </summary>
        public decimal GetCustoSuplemento(QuabeLor.Business.ItblUtilizador ut)
        {
            if (ProdutoID == 0)
                return 0;
            object returnValue = null;

            switch (MioApplication.SIGE.Params.SuplementoTipoPrecoCusto)
            {
                case TipoPrecoCusto.Unitario:
                    return PrecoBase;
                case TipoPrecoCusto.UltimoPreco:
                    if (ProdutoID == 0)
                        return 0;
                    // The stored last-entry price is used only when DataUltimaEntrada is after the
                    // start of 1900; otherwise the base price is used.
                    if (this.DataUltimaEntrada > new DateTime(1900, 1, 1))
                        return this.PrecoUltimaEntrada;
                    else 
                        returnValue= PrecoBase;

                    if (returnValue == null || returnValue == DBNull.Value)
                        return PrecoBase;

                    return (decimal)returnValue;
                case TipoPrecoCusto.TabelaPreco:
                    // Uses the POS price table, tier or user-class price through
                    // GetPrecoCategoria, and when none applies a PrecoProduto built from
                    // PrecoBase.
                    return (GetPrecoCategoria(ut.refUtilizadorClasse, null) ?? new PrecoProduto(PrecoBase, 0)).Valor;
                case TipoPrecoCusto.Escalao:
                    // Prices by the user's product tier through the business object.
                    return GetPrecoProduto(ut.GetEscalaoProduto()).Valor;
                case TipoPrecoCusto.CustoMedio:
                    return PrecoMedioCusto;
                case TipoPrecoCusto.Custo:
                    return PrecoCusto;
                case TipoPrecoCusto.Default:
                default:
                    break;
            }
            return PrecoBase;
        }

        /// <summary>
        /// Last unit price paid to the given supplier, from the properties provider; no recorded
        /// price returns PrecoBase.
        /// </summary>
        public decimal GetCustoByFornecedor(long fornecedorid)
        {
            object returnValue = null;
            returnValue = Sige3AppBase.Database.PropertiesProvider.ProdutoLastPercoUnitarioByFornecedor(ProdutoID, fornecedorid);
            if (returnValue == null || returnValue == DBNull.Value)
                return PrecoBase;

            return (decimal)returnValue;
        }


        private QuabeLor.Sige3.Produtcs.ProdutoVisitasEstudo _Visitaestudo;
        public QuabeLor.Sige3.Produtcs.ProdutoVisitasEstudo VisitaEstudo
        {
            get
            {
                return (QuabeLor.Sige3.Produtcs.ProdutoVisitasEstudo)GetVisitasEstudo();
            }
        }
        /// <summary>
        /// Study-visit wrapper built around this product on first use.
        /// </summary>
        public QuabeLor.Business.Subsidios.IProduto_VisitasEstudo GetVisitasEstudo()
        {
            if (_Visitaestudo == null)
                _Visitaestudo = new QuabeLor.Sige3.Produtcs.ProdutoVisitasEstudo(this);
            return _Visitaestudo;
        }


        private QuabeLor.Sige3.Produtcs.ProdutoSubsidio _subsidio;
        public QuabeLor.Sige3.Produtcs.ProdutoSubsidio Subsidio
        {
            get
            {
                return (QuabeLor.Sige3.Produtcs.ProdutoSubsidio)GetSubsidio();
            }
        }
        /// <summary>
        /// Subsidy wrapper built around this product on first use.
        /// </summary>
        public QuabeLor.Business.Subsidios.IProduto_Subsidio GetSubsidio()
        {
            if (_subsidio == null)
                _subsidio = new QuabeLor.Sige3.Produtcs.ProdutoSubsidio(this);
            return _subsidio;
        }

        private QuabeLor.Sige3.Produtcs.Restricoes.Restricoes _restricoes;
        public QuabeLor.Sige3.Produtcs.Restricoes.Restricoes Restricoes
        {
            get
            {
                return (QuabeLor.Sige3.Produtcs.Restricoes.Restricoes)GetRestricoes();
            }
        }
        /// <summary>
        /// Restrictions wrapper built around this product on first use.
        /// </summary>
        public QuabeLor.Business.Produtos.Resticoes.IProduto_RestricoesBase GetRestricoes()
        {
            if (_restricoes == null)
                _restricoes = new QuabeLor.Sige3.Produtcs.Restricoes.Restricoes(this);
            return _restricoes;
        }

        /// <summary>
        /// Shallow copy: cached lists and wrapper objects are shared with the original, and the
        /// wrappers were built around the original product, not the clone.
        /// </summary>
        public Produto Clone()
        {
            return (Produto)MemberwiseClone();
        }

        /// <summary>
        /// Records the loaded ID in OldID after the base has filled the columns from the reader.
        /// </summary>
        protected override bool InitFromReader(QuabeLor.Data.IMioDataReader dr)
        {
            bool b = base.InitFromReader(dr);
            OldID = base.ID;
            return b;
        }

        /// <summary>
        /// Display values of stock: the first read runs the query and caches it, and the Stock and
        /// StockGeral setters write these values, never the database.
        /// </summary>
        private double? _StockDisplay = null;
        private double? _StockGeralDisplay = null;

        public double StockDisplay
        {
            get
            {
                if (_StockDisplay == null)
                    _StockDisplay = Stock;
                return _StockDisplay.Value;
            }
            set
            {
                _StockDisplay = value;
            }
        }
        public double StockGeralDisplay
        {
            get
            {
                if (_StockGeralDisplay == null)
                    _StockGeralDisplay = StockGeral;
                return _StockGeralDisplay.Value;
            }
            set
            {
                _StockGeralDisplay = value;
            }
        }
        /// <summary>
        /// Stock in the warehouse of the current computer, queried on each read.
        /// </summary>
        public double Stock
        {
            get
            {
                return GetStock(Sige3AppBase.Info.Computer);
            }
            set
            {
                _StockDisplay = value;
            }
        }

        /// <summary>
        /// Passing null makes GetStockForced query with warehouse 0.
        /// </summary>
        public double StockGeral
        {
            get
            {
                return GetStock(null);
            }
            set
            {
                _StockGeralDisplay = value;
            }
        }

        public double CachedStock
        {
            get
            {
                return GetCachedStock();
            }
        }

        public double GetStockDia()
        {
            return GetStockForcedDia();
        }

        /// <summary>
        /// Stock in the given warehouse at the current time; DBNull gives 0. The value is also left
        /// in the stock field.
        /// </summary>
        public double GetStockByArmazem(long id)
        {
            object obj = Database.PropertiesProvider.Produto_Stock(this.ID, id, Sige3AppBase.Now);

            if (obj == DBNull.Value)
                stock = 0;
            else
                stock = (double)obj;

            return stock;
        }

        public double GetStock(QuabeLor.Applications.Infos.IComputerBase posto)
        {
            return GetStockForced(posto);
        }

        /// <summary>
        /// Reads through StockCache rather than querying the provider directly.
        /// </summary>
        public double GetCachedStock()
        {
            return StockCache.Stock(this);
        }

        /// <summary>
        /// Last stock value returned by any of the query methods of this instance.
        /// </summary>
        double stock = 0;

        /// <summary>
        /// Uses warehouse 0 when no computer is given or the application runs as general manager,
        /// otherwise the Posto's warehouse. A non-null posto that is not a Posto makes the as-cast
        /// give null and the property read throw. DBNull from the query gives 0.
        /// </summary>
        public double GetStockForced(QuabeLor.Applications.Infos.IComputerBase posto)
        {
            long refArmazem;

            if (posto == null || Sige3AppBase.IsGestorGeral)
                refArmazem = 0;
            else
                refArmazem = (posto as QuabeLor.Business.Config.RedeSIGE.Postos.Posto).refArmazem;
            object obj = Database.PropertiesProvider.Produto_Stock(this.ID, refArmazem, Sige3AppBase.Now);

            if (obj == DBNull.Value)
                stock = 0;
            else
                stock = (double)obj;

            return stock;
        }

        /// <summary>
        /// Same query as GetStockForcedDia; no caching is done here.
        /// </summary>
        public double GetCachedStockDia()
        {
            return GetStockForcedDia();
        }

        /// <summary>
        /// Stock figure for the day from the properties provider; DBNull gives 0.
        /// </summary>
        public double GetStockForcedDia()
        {
            object obj = Database.PropertiesProvider.Produto_StockDay(this.ID);

            if (obj == DBNull.Value)
                stock = 0;
            else
                stock = (double)obj;

            return stock;
        }

        /// <summary>
        /// Tier pricing is done by a fresh ProdutoBusiness object.
        /// </summary>
        public PrecoProduto GetPrecoProduto(QuabeLor.Business.Escaloes.ItblEscalaoProduto esc)
        {
            return GetBusiness().GetPrecoProduto(esc);
        }

        /// <summary>
        /// Account, user and class pricing is delegated to a fresh ProdutoBusiness object.
        /// </summary>
        public PrecoProduto GetPrecoProduto(QuabeLor.Business.Utilizadores.Contas.UtilizadorConta conta, QuabeLor.Business.Utilizadores.Utilizador ut, long classeid)
        {
            return GetBusiness().GetPrecoProduto(conta, ut, classeid);
        }        

        /// <summary>
        /// The user must be a Utilizador, or the cast throws InvalidCastException.
        /// </summary>
        public double GetDescontoByUtilizador(ItblUtilizador u)
        {
            return ProdutoDescontos.GetDescontoByUtilizador((Business.Utilizadores.Utilizador)u);
        }        

        /// <summary>
        /// Selects the profile by refProdutoPlanoProfile on first read; a null result is not
        /// cached, so it is selected again next time.
        /// </summary>
        public PlanoProfile GetPlanoProfile()
        {
            if (_planoProfile == null)
                _planoProfile = PlanoProfile.GetByID(Database, refProdutoPlanoProfile);
            return _planoProfile;
        }

        /// <summary>
        /// A null account, or an account type without its own case, uses the product's main
        /// profile; study-visit, subsidy, book, support-item and supplement accounts use the
        /// profile of the matching sub-object.
        /// </summary>
        public PlanoProfile GetPlanoProfile(UtilizadorConta conta)
        {
            if (conta == null)
                return PlanoProfile;

            switch (conta.Tipo)
            {
                case QuabeLor.Business.Utilizadores.Contas.ContaTipos.VisitaEstudo:
                    return VisitaEstudo.PlanoProfile;
                case QuabeLor.Business.Utilizadores.Contas.ContaTipos.Subsidios:
                    return Subsidio.PlanoProfile;
                case QuabeLor.Business.Utilizadores.Contas.ContaTipos.Livros:
                    return this.Livro.PlanoProfile;
                case QuabeLor.Business.Utilizadores.Contas.ContaTipos.ArtigosApoio:
                    return this.ArtigosApoio.PlanoProfile;
                case QuabeLor.Business.Utilizadores.Contas.ContaTipos.Suplementos:
                    return PlanoSuplemento;
                default:
                    return PlanoProfile;
            }
        }

        /// <summary>
        /// Each of these reads one posting plan from the profile chosen by GetPlanoProfile for the
        /// account, so they follow the same account-type rules.
        /// </summary>
        public Plano GetPlanoVenda(QuabeLor.Business.Utilizadores.Contas.UtilizadorConta conta)
        {
            return GetPlanoProfile(conta).Venda;
        }

        public Plano GetPlanoVendaIva(QuabeLor.Business.Utilizadores.Contas.UtilizadorConta conta)
        {
            return GetPlanoProfile(conta).VendaIva;
        }

        public Plano GetPlanoVendaDev(QuabeLor.Business.Utilizadores.Contas.UtilizadorConta conta)
        {
            return GetPlanoProfile(conta).VendaDev;
        }

        public Plano GetPlanoCompra(QuabeLor.Business.Utilizadores.Contas.UtilizadorConta conta)
        {
            return GetPlanoProfile(conta).Compra;
        }

        public Plano GetPlanoCompraIva(QuabeLor.Business.Utilizadores.Contas.UtilizadorConta conta)
        {
            return GetPlanoProfile(conta).CompraIva;
        }

        public Plano GetPlanoCompraDev(QuabeLor.Business.Utilizadores.Contas.UtilizadorConta conta)
        {
            return GetPlanoProfile(conta).CompraDev;
        }

        public Plano GetPlanoCusto(QuabeLor.Business.Utilizadores.Contas.UtilizadorConta conta)
        {
            return GetPlanoProfile(conta).Custo;
        }

        /// <summary>
        /// Post-paid parking settings, selected on first read and cached.
        /// </summary>
        private ProdutoParquePosList _ParquePosPagolist;
        public ProdutoParquePosList ParquePosPago
        {
            get
            {
                if (_ParquePosPagolist == null)
                    _ParquePosPagolist = ProdutoParquePosList.SelectByProduto(Sige3AppBase.Database, this);
                return _ParquePosPagolist;
            }
        }

        public QuabeLor.Business.Interfaces.ItblProdutoParquePosList GetProdutoParquePosList()
        {
            return (QuabeLor.Business.Interfaces.ItblProdutoParquePosList)ParquePosPago;
        }

        
        /// <summary>
        /// Pre-paid parking settings; a null result is not cached, so the select repeats on each
        /// read.
        /// </summary>
        private ProdutoParquePre _ParquePrePago;
        public ProdutoParquePre ParquePrePago
        {
            get
            {
                if (_ParquePrePago == null)
                    _ParquePrePago = ProdutoParquePreList.SelectByProduto(Sige3AppBase.Database, this);
                return _ParquePrePago;
            }
        }

        /// <summary>
        /// Validation outcomes stored in Error by CanUpdate and CanDelete and turned into messages
        /// by ErrorMsg.
        /// </summary>
        public enum Errors
        {
            none,
            TipoNull,
            NomeNull,
            CodigoNull,
            PrecoNegativo,
            IvaNull,
            ProdutoComMovimentos,
            ProdutoComponente,
            ProfileNull,
            ProfileSubNull,
            ProfileApoioNull,
            ErrorNome,
            ErrorCodigo,
            VendingEmErro,
            FotocopiasEmErro,
            ErrorPrecoSubcidio,
            FamiliaNulla,
            ComAgendamento,
        }

        /// <summary>
        /// Reset to none at the start of each CanUpdate and CanDelete; each check runs only while
        /// NoError holds, so the first failing check is the one kept.
        /// </summary>
        public Errors Error = Errors.none;
                
        /// <summary>
        /// After the base insert the product is added to the table cache so cached lookups see the
        /// new row; the base result is returned unchanged.
        /// </summary>
        public override long Insert()
        {
            long i=  base.Insert();
            Data.TableCache.Insert(this);
            return i;
        }

        /// <summary>
        /// Does not call CanUpdate. Before saving it deletes component rows of a product no longer
        /// marked composite and soft-deletes POS page links of an inactive product, then refreshes
        /// the table cache entry.
        /// </summary>
        public override bool Update()
        {
            // Apaga os compostos caso não seja natural de compost
            if (!IsComposto && Componentes.Count > 0)
            {
                Componentes.DeleteAll();
            }
            if (!Activo)
                DeletePosPAginaProduto();
            bool b= base.Update();
            Data.TableCache.Insert(this);
            return b;
        }        

        /// <summary>
        /// Soft delete: returns false with Error set when CanDelete fails; otherwise marks the row
        /// deleted, removes its page links and composite rows, and saves with UpdateRow rather than
        /// removing the row.
        /// </summary>
        public override bool Delete()
        {
            if (!CanDelete())
                return false;

            deleted = Deleteds.Deleted;

            DeletePosPAginaProduto();
            DeleteIfComposto();
            return base.UpdateRow();
        }

        /// <summary>
        /// For a composite product every row in both Compostos and Componentes is deleted; nothing
        /// happens for other products.
        /// </summary>
        private void DeleteIfComposto()
        {
            if (IsComposto)
            {
                foreach (QuabeLor.Business.Produtos.Compostos.ProdutoComposto pc in this.Compostos)
                {
                    pc.Delete();
                }
                foreach (QuabeLor.Business.Produtos.Compostos.ProdutoComposto pc in Componentes)
                {
                    pc.Delete();
                }
            }
        }

        /// <summary>
        /// Selects the page links fresh instead of using the cached ProdutoPaginas and soft-deletes
        /// each one; the cached list is left as it was.
        /// </summary>
        public void DeletePosPAginaProduto()
        {
            POSPaginaProdutoList POSPaginaProdutos = new POSPaginaProdutoList(Sige3AppBase.Database);
            POSPaginaProdutos.SelectByPOSProduto(this);
            foreach (POSPaginaProduto POSPaginaProd in POSPaginaProdutos)
            {
                POSPaginaProd.deleted = Deleteds.Deleted;
                POSPaginaProd.Update();
            }
        }

        /// <summary>
        /// Message for the error left by the last CanUpdate or CanDelete.
        /// </summary>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Maps each error to its resource string; none, and any value without a case, return an
        /// empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.ErrorCodigo:
                    return MioResources.JaExisteCodigoTipoProduto;
                case Errors.NomeNull:
                    return MioResources.A_descriçao_nao_pode_ser_vazia;
                case Errors.TipoNull:
                    return MioResources.Tem_de_seleccionar_o_tipo;
                case Errors.CodigoNull:
                    return MioResources.O_código_nao_pode_ser_vazio;
                case Errors.PrecoNegativo:
                    return MioResources.O_preço_nao_pode_ser_negativo;
                case Errors.IvaNull:
                    return MioResources.Falta_indicar_a_taxa_de_iva;
                case Errors.ProfileNull:
                    return MioResources.Falta_indicar_o_perfil_financeiro;
                case Errors.ProfileSubNull:
                    return MioResources.Falta_indicar_o_perfil_financeiro_do_subsídio;
                case Errors.ProfileApoioNull:
                    return MioResources.Falta_indicar_o_perfil_financeiro_do_artigo_de_apoio;
                case Errors.ProdutoComponente:
                    return MioResources.Este_produto_é_componente_de_produtos_compostos;
                case Errors.ProdutoComMovimentos:
                    return MioResources.Produto_com_movimentos;
                case Errors.ErrorNome:
                    return MioResources.A_descriçao_já_existe_neste_tipo_de_produto;
                case Errors.VendingEmErro:
                    return MioResources.Este_produto_é_usado_pelas_máquinas_de_vending;
                case Errors.FotocopiasEmErro:
                    return MioResources.Este_produto_é_usado_pelas_máquinas_de_fotocópias;
                case Errors.ErrorPrecoSubcidio:
                    return MioResources.O_preço_do_subsídio_nao_pode_ser_maior_que_o_preço_base;
                case Errors.FamiliaNulla:
                    return MioResources.TemDeEscolherFamilia;
                case Errors.ComAgendamento:
                    return MioResources.ErroProdutoTemAgendamento;
                default:
                    break;
            }
            return "";
        }

        /// <summary>
        /// True while no validation error is recorded.
        /// </summary>
        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        /// <summary>
        /// Checks in order: Tipo set, description and code present, base price not negative unless
        /// the parameter allows it, a VAT rate when documents use VAT, a financial profile, subsidy
        /// and support-item profiles when those are active, a code not used by another product, and
        /// a subsidy price no higher than the stored base price. Example: Sub_Active with
        /// PrecoSubsidio 5 and base 4 ends with ErrorPrecoSubcidio.
        /// </summary>
        public override bool CanUpdate()
        {
            // Clearing first means an error from an earlier call does not block these checks.
            Error = Errors.none;           

            
            // Verifica o Tipo escolhido
            if (NoError && (int)Tipo == -1000)
                Error = Errors.TipoNull;

            // Verifica o nome
            if (NoError && String.IsNullOrEmpty(Descricao))
                Error = Errors.NomeNull;

            // Verifica o codigo
            if (NoError && String.IsNullOrEmpty(Codigo))
                Error = Errors.CodigoNull;

            // Verifica o preco base
            if (NoError && !MioApplication.SIGE.Facturacao.Params.PermiteValorNegativoProduto  && PrecoBaseSemAlteracao < 0)
                Error = Errors.PrecoNegativo;

            // Verifica a taxa de Iva
            if (NoError && Iva == null && Business.Documentos.ConfigDocs.TemIva)
                Error = Errors.IvaNull;

            // Verifica o perfil  financeiro
            if (NoError && refProdutoPlanoProfile == 0)
                Error = Errors.ProfileNull;

            // Verifica o perfil  financeiro de subsidios
            if (NoError && Sub_refProdutoPlanoProfile == 0 && Sub_Active)
                Error = Errors.ProfileSubNull;

            // Verifica o perfil  financeiro de aptt
            if (NoError && Apoio_refProdutoPlanoProfile == 0 && Apoio_Active)
                Error = Errors.ProfileApoioNull;

            // Verifica se o código existe
            if (NoError && !VerificaCodigoProduto(Codigo))
                Error = Errors.ErrorCodigo;

            // Verifica se o preço do subsidio é menor que o preço base
            if (NoError && ((Sub_Active && PrecoSubsidio > PrecoBaseSemAlteracao)))
                Error = Errors.ErrorPrecoSubcidio;


            return NoError;
        }

        /// <summary>
        /// True when any meal schedule row references the product; CanDelete checks this for
        /// service products.
        /// </summary>
        private bool VerificaProdutoTemAgendamento(long p)
        {
            RefeicaoAgendaList raList = new RefeicaoAgendaList(Sige3AppBase.Database);
            raList.SelectByrefProduto(p);
            return (raList.Count > 0);
        }

        private bool ExisteVendas(string codigo, string descricao)
        {
            return (bool)Sige3AppBase.Database.PropertiesProvider.ExisteVendasProdutos(codigo, descricao);
        }

        private bool VerificaNomeProduto(string nome, ProdutoTipos produtoTipos)
        {
            ProdutoList pl = new ProdutoList(Sige3AppBase.Database);
            pl.SelectByDescricao(nome);
            for (int i = 0; i < pl.Count; i++)
            {
                if (pl[i].ProdutoID != this.ProdutoID)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True when no other product uses the code; a match on this product's own ID is allowed.
        /// Example: product 7 with code "A1" passes if only 7 has "A1", and fails if product 9 also
        /// has it. For an unsaved product (ID 0) any existing match fails.
        /// </summary>
        public bool VerificaCodigoProduto(string codigo)
        {
            ProdutoList pl = new ProdutoList(Sige3AppBase.Database);
            pl.SelectRowByCodigo(codigo);
            for (int i = 0; i < pl.Count; i++)
            {
                if (pl[i].ProdutoID != this.ProdutoID)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Blocks deletion, in order, for a product with stock movements, one listed in a
        /// composition, one used by vending machines or copiers, or a service product with meal
        /// schedules; the first reason found is kept in Error.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;

            if (NoError && (bool)Sige3AppBase.Database.PropertiesProvider.Produto_TemMovimentos(this.ID))
                Error = Errors.ProdutoComMovimentos;

            if (NoError && this.Compostos.Count > 0)
                Error = Errors.ProdutoComponente;

            if (NoError && !CanDeleteVending())
                Error = Errors.VendingEmErro;

            if (NoError && !CanDeleteCopiers())
                Error = Errors.FotocopiasEmErro;

            if (NoError && Tipo == ProdutoTipos.Servicos && VerificaProdutoTemAgendamento(ProdutoID))
                Error = Errors.ComAgendamento;


            return NoError;
        }

        /// <summary>
        /// False when any copier references the product directly or through a copier-product row.
        /// </summary>
        private bool CanDeleteCopiers()
        {
            CopierList cl = new CopierList(Sige3AppBase.Database);
            cl.SelectByProduto(this);
            if (cl.Count > 0)
                return false;

            CopierProdutoList cd = new CopierProdutoList(Sige3AppBase.Database);
            cd.SelectByProduto(this);
            if (cd.Count > 0)
                return false;

            return true;
        }

        /// <summary>
        /// False when any vending machine references the product directly or through a
        /// vending-product row.
        /// </summary>
        private bool CanDeleteVending()
        {
            VendingList vl = new VendingList(Sige3AppBase.Database);
            vl.SelectByProduto(this);
            if (vl.Count > 0)
                return false;


            VendingProdutoList vp = new VendingProdutoList(Sige3AppBase.Database);
            vp.SelectByProduto(this);
            if (vp.Count > 0)
                return false;

            return true;
        }

        /// <summary>
        /// Replaces the shared list with every image of the Imagens type, which puts every Produto
        /// instance in cache mode; the timestamp is taken before the select.
        /// </summary>
        public static void LoadFotoList(Sige3Database db)
        {
            LastImageListUpdate = Sige3AppBase.Now;
            il = new ImagemFotoList(db);
            il.SelectByTipo(QuabeLor.Types.Enums2.ImageTipos.Imagens);
        }

        /// <summary>
        /// Uses the application database; returns null when the ID is not found.
        /// </summary>
        public static Produto GetByID(long ID)
        {
            return GetByID(Sige3AppBase.Database, ID);
        }

        public static Produto GetByID(Sige3Database db, long ID)
        {
            Produto produto = new Produto(db);
            if (!produto.Select(ID))
                produto = null;

            return produto;
        }

        /// <summary>
        /// Returns false without writing when the document, the line or its document type is
        /// missing. The movement takes the line's quantity and VAT-inclusive unit price, and the
        /// document's warehouse, or the current computer's when the document has none; with
        /// neither, the warehouse stays unset. The insert result is not checked; the ID test below
        /// keeps a failed insert from changing the last-entry fields.
        /// </summary>
        internal bool AddIO(Documento documento, DocumentoLinha documentoLinha, QuabeLor.BusinessLayer.IOs.ProdutoIOTipo tipo)
        {
            if (documento == null)
                return false;
            if (documentoLinha == null)
                return false;
            if (documento.TipoDocumento == null)
                return false;

            ProdutoIO newIO = new ProdutoIO(Database);
            newIO.refProduto = ProdutoID;
            newIO.Data = documento.Data;
            newIO.Quant = documentoLinha.Quant;
            newIO.Tipo = tipo;
            newIO.PrecoUnitario = documentoLinha.PrecoComIva;
            newIO.Descricao = documento.Descricao;
            newIO.refDocumentoLinha = documentoLinha.ID;
            if (documento.refArmazem > 0)
                newIO.refArmazem = documento.refArmazem;
            else if (Sige3AppBase.Info.Computer != null)
                newIO.refArmazem = Sige3AppBase.Info.Computer.refArmazem;
            newIO.Insert();

            // An entry dated later than the stored last entry updates DataUltimaEntrada and
            // PrecoUltimaEntrada and saves the product, so older entries added later do not
            // overwrite them.
            if (newIO.ID > 0 && newIO.Tipo == QuabeLor.BusinessLayer.IOs.ProdutoIOTipo.Entrada && newIO.Data > DataUltimaEntrada)
            {
                DataUltimaEntrada = newIO.Data;
                PrecoUltimaEntrada = newIO.PrecoUnitario;
                Update();
            }

            // Clears the movement cache so Io shows the new movement on its next read.
            _io = null;
            return true;
        }

        /// <summary>
        /// Same flow, but the quantity comes from the argument, the movement copies the average
        /// cost of the line's product, and the outcome is a Result carrying the movement's error
        /// message when the insert returns 0 or less. Without a document warehouse, the current
        /// computer must exist, since its warehouse is read directly.
        /// </summary>
        internal Result AddIO(Documento documento, DocumentoLinha documentoLinha, QuabeLor.BusinessLayer.IOs.ProdutoIOTipo tipo, double quant)
        {
            if (documento == null)
                return Result.Error(MioResources.Documento_vazio);
            if (documentoLinha == null)
                return Result.Error("Linha nula");
            if (documento.TipoDocumento == null)
                return Result.Error(MioResources.Tipo_de_documento_nulo);

            ProdutoIO newIO = new ProdutoIO(Database);
            newIO.refProduto = ProdutoID;
            newIO.Data = documento.Data;
            newIO.Quant = quant;
            newIO.PrecoUnitario = documentoLinha.PrecoComIva;
            newIO.Descricao = documento.Descricao;
            newIO.refDocumentoLinha = documentoLinha.ID;
            newIO.Tipo = tipo;
            newIO.PrecoMedioCusto = documentoLinha.Produto.PrecoMedioCusto;
            if (documento.refArmazem > 0)
                newIO.refArmazem = documento.refArmazem;
            else
                newIO.refArmazem = Sige3AppBase.Info.Computer.refArmazem;
            Result r;
            if (newIO.Insert() > 0)
                r = Result.NewOk();
            else
                r = Result.Error(newIO.ErrorMsg());

            if (newIO.ID > 0 && newIO.Tipo == QuabeLor.BusinessLayer.IOs.ProdutoIOTipo.Entrada && newIO.Data > DataUltimaEntrada)
            {
                DataUltimaEntrada = newIO.Data;
                PrecoUltimaEntrada = newIO.PrecoUnitario;
                Update();
            }            

            _io = null;
            return r;
        }

        /// <summary>
        /// Same flow again, with the given price used as both the unit price and the average cost
        /// of the movement, so the last-entry price also becomes that price.
        /// </summary>
        internal Result AddIO(Documento documento, DocumentoLinha documentoLinha, QuabeLor.BusinessLayer.IOs.ProdutoIOTipo tipo, double quant, decimal preco)
        {
            if (documento == null)
                return Result.Error(MioResources.Documento_vazio);
            if (documentoLinha == null)
                return Result.Error("Linha nula");
            if (documento.TipoDocumento == null)
                return Result.Error(MioResources.Tipo_de_documento_nulo);

            ProdutoIO newIO = new ProdutoIO(Database);
            newIO.refProduto = ProdutoID;
            newIO.Data = documento.Data;
            newIO.Quant = quant;
            newIO.PrecoUnitario = preco;
            newIO.Descricao = documento.Descricao;
            newIO.refDocumentoLinha = documentoLinha.ID;
            newIO.Tipo = tipo;
            newIO.PrecoMedioCusto = preco;
            if (documento.refArmazem > 0)
                newIO.refArmazem = documento.refArmazem;
            else
                newIO.refArmazem = Sige3AppBase.Info.Computer.refArmazem;
            Result r;
            if (newIO.Insert() > 0)
                r = Result.NewOk();
            else
                r = Result.Error(newIO.ErrorMsg());
            if (newIO.ID > 0 && newIO.Tipo == QuabeLor.BusinessLayer.IOs.ProdutoIOTipo.Entrada && newIO.Data > DataUltimaEntrada)
            {
                DataUltimaEntrada = newIO.Data;
                PrecoUltimaEntrada = newIO.PrecoUnitario;
                Update();
            }
            _io = null;
            return r;
        }

        /// <summary>
        /// A composite is sold out when any stock-controlled component cannot supply one unit; a
        /// non-composite without stock control is never sold out; otherwise stock at the current
        /// computer's warehouse at or below 0 counts. Example: 0.5 is available, 0 and -2 are sold
        /// out.
        /// </summary>
        public bool IsEsgotado()
        {

            if (IsComposto)
                return VerificaComposto();
            else if (!ControlaStock)
                return false;

            return GetStock(Sige3AppBase.Info.Computer) <= 0;
        }

        /// <summary>
        /// Only components with ControlaStock are checked, each for a quantity of 1; the first
        /// failure ends the loop.
        /// </summary>
        private bool VerificaComposto()
        {
            for (int i = 0; i < Componentes.Count; i++)
            {
                if (Componentes[i].Componente.ControlaStock)
                {
                    if (!Componentes[i].VerificaSock(1))
                        return true;
                }
            }
            return false;
        }

        public override bool Select(long ID)
        {
            return base.Select(ID);
        }

        /// <summary>
        /// Returns null when the ID is not found in the given database.
        /// </summary>
        public static Produto Select(Sige3Database db, long ID)
        {
            Produto p = new Produto(db);
            if (!p.Select(ID))
                return null;
            return p;

        }

        public ItblProdutoEscalaoList GetProdutoEscalaoList()
        {
            return GetPrecos();
        }
        
        private ProdutoPeriodoList _produtoperiodos;
        /// <summary>
        /// The setter casts to ProdutoPeriodoList, so other implementations throw
        /// InvalidCastException, and null makes the next read select the periods again.
        /// </summary>
        public ItblBusProdutoPeriodoList ProdutoPeriodos
        {
            get
            {
                if (_produtoperiodos == null)
                {
                    _produtoperiodos = new ProdutoPeriodoList(Sige3AppBase.Database);
                    _produtoperiodos.SelectByProduto(this);
                }
                return _produtoperiodos;
            }
            set
            {
                _produtoperiodos = (ProdutoPeriodoList)value;
            }
        }


        /// <summary>
        /// Lets generic data code create a list of this entity for the same database.
        /// </summary>
        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new ProdutoList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return Descricao;
            }
        }


        /// <summary>
        /// Inserts a group link only when the cached links have none for this group ID; the cached
        /// list is not updated, so call RefreshGrupos before relying on it again.
        /// </summary>
        public void AddToGroup(long id)
        {
            // Criar novo grupo se não existir ainda
            ProdutoGruposList pl = ProdutoGrupos;
            if (pl.Find(p => p.refProdutoGrupo == id) == null)
            {
                ProdutoGrupos pp = new ProdutoGrupos(Sige3AppBase.Database);
                pp.refProduto = ProdutoID;
                pp.refProdutoGrupo = id;
                pp.Insert();
            }
        }

        /// <summary>
        /// Answers from the cached links, so links added since they were loaded are not seen until
        /// RefreshGrupos.
        /// </summary>
        public bool IsInGroup(long id)
        {
            return (ProdutoGrupos.Find(p => p.refProdutoGrupo == id) != null);
        }

        public void AddGrupo(ProdutoGrupo produtoGrupo)
        {
            if (produtoGrupo == null)
                return;
            AddToGroup(produtoGrupo.ID);
        }

        /// <summary>
        /// Deletes the link found in the cached list; a null group or a group not in the cache does
        /// nothing.
        /// </summary>
        public void RemoveGrupo(ProdutoGrupo produtoGrupo)
        {
            if (produtoGrupo == null)
                return;

            ProdutoGrupos g = ProdutoGrupos.Find(p => p.refProdutoGrupo == produtoGrupo.ID);
            if (g != null)
                g.Delete();
        }
        
        /// <summary>
        /// Inserts a page link only when the cached links have none for that page; a null page does
        /// nothing.
        /// </summary>
        public void AddPagina(POSPagina produtoPagina)
        {
            if (produtoPagina == null)
                return;

            POSPaginaProdutoList pl = ProdutoPaginas;
            if (pl.Find(p => p.refPOSPagina == produtoPagina.ID) == null)
            {
                POSPaginaProduto pp = new POSPaginaProduto(Sige3AppBase.Database);
                pp.refProduto = ProdutoID;
                pp.refPOSPagina = produtoPagina.ID;
                pp.Insert();
            }
        }

        /// <summary>
        /// Deletes the cached link for that page when one exists.
        /// </summary>
        public void RemovePagina(POSPagina produtoPagina)
        {
            if (produtoPagina == null)
                return;

            POSPaginaProduto p = ProdutoPaginas.Find(pp => pp.refPOSPagina == produtoPagina.ID);
            if (p != null)
                p.Delete();
        }

        /// <summary>
        /// Reads and writes the same refFamilia column as ProdutoGrupo, through its own lazy
        /// holder.
        /// </summary>
        public QuabeLor.Business.Familias.Familia Familia
        {
            get
            {
                return _Familia.GetValue(refFamilia);
            }
            set
            {
                _Familia.SetValue(value);
                refFamilia = _Familia.ID;
            }
        }

        private QuabeLor.Data.Lazy<Familia> _Familia = new QuabeLor.Data.Lazy<Familia>(new Familia(Sige3AppBase.Database));

        /// <summary>
        /// Schedules selected on first read and cached for the life of the instance.
        /// </summary>
        private ProdutoAgendaList _agendas = null;
        public ProdutoAgendaList Agendas
        {
            get
            {
                if (_agendas != null)
                    return _agendas;

                _agendas = ProdutoAgendaList.GetByProduto(this);

                return _agendas;
            }
        }

        /// <summary>
        /// A product with no schedules can always be sold; otherwise it can be when any schedule
        /// matches the current time. Dia needs the same date; EntreHoras needs an allowed weekday
        /// and a time of day inside the start and end times, both ends included. Example: 09:00 to
        /// 12:00 allows 12:00 and refuses 12:01. DiaSemana checks the weekday only; unknown types
        /// are skipped.
        /// </summary>
        public bool AgendaPermited()
        {
            ProdutoAgendaList lpa = this.Agendas;
            if (lpa.Count == 0)
                return true;

            for (int i = 0; i < lpa.Count; i++)
            {
                ProdutoAgenda pa = lpa[i];
                switch (pa.Tipo)
                {
                    case ProdutoAgendaTipos.Dia:
                        if (MioCompare.Dates(pa.DataInicio, Sige3AppBase.Now) == 0)
                            return true;
                        break;
                    case ProdutoAgendaTipos.EntreHoras:
                        DateTime dateNow = Sige3AppBase.Now;
                        if (pa.CheckDiaSemana(dateNow))
                        {
                            if (dateNow.TimeOfDay >= pa.DataInicio.TimeOfDay && dateNow.TimeOfDay <= pa.DataFim.TimeOfDay)
                                return true;
                        }
                        break;
                    case ProdutoAgendaTipos.EntreDatas:
                        if (MioCompare.Dates(Sige3AppBase.Now, pa.DataInicio) <= 0)
                            if (MioCompare.Dates(pa.DataFim, Sige3AppBase.Now) <= 0)
                                if (pa.CheckDiaSemana(Sige3AppBase.Now))
                                    return true;
                        break;
                    case ProdutoAgendaTipos.DiaSemana:
                        if (pa.CheckDiaSemana(Sige3AppBase.Now))
                            return true;
                        break;

                    default:
                        break;
                }

            }
            return false;
        }


        /// <summary>
        /// First product with the given external ID, or null when none matches.
        /// </summary>
        public static Produto GetByExternalID(string p)
        {
            ProdutoList pl = new ProdutoList(Sige3AppBase.Database);
            pl.SelectByExternalID(p);
            return pl.FirstOrDefault();
        }

        public enum CanComprarResults
        {
            Ok,
            Bloqueado,
            Esgotado,
            Indisponivel_Para_User,
            Já_Comprou,
            ProdutoNull,
            PeriodoNull,
            UtilizadorNull,
        }

        /// <summary>
        /// Returns a new, empty list on the application database; callers must run a select on it
        /// themselves.
        /// </summary>
        public ProdutoPrecoEstabelecimentoList GetProdutoPrecoEstabelecimento()
        {
            return new ProdutoPrecoEstabelecimentoList(Sige3AppBase.Database);
        }

        public double GetCachedStockBilhetes(long IntervaloID, long localid)
        {
            return 0;
        }

        /// <summary>
        /// The user must be a Utilizador. For each product discount, getDesconto is asked with the
        /// user and the ID of the user's product tier; when it gives a value above 0 the discount's
        /// own Desconto is added, and a null result is skipped.
        /// </summary>
        public List<double> GetDescontosByUtilizador(ItblUtilizador ut)
        {
            QuabeLor.Business.Utilizadores.Utilizador u = (QuabeLor.Business.Utilizadores.Utilizador)ut;
            List<double> list = new List<double>();
            foreach (ProdutoDesconto pd in this.ProdutoDescontos)
            {
                double? d = pd.getDesconto( u, u.GetBusiness().GetEscalaoProduto().ID);
                if (d > 0)
                    list.Add(pd.Desconto);
            }
            return list;
        }

        /// <summary>
        /// Single discount mode is the opposite of the POS parameter that allows several discounts
        /// to accumulate.
        /// </summary>
        public bool IsDescontoUnico()
        {
            return !MioApplication.SIGE.POS.Params.IncrementaVariosDescontos;
        }

        private ProdutoPrecoCategoriaList _ProdutoPrecoCategoriaTabela;
        /// <summary>
        /// Entries for the POS price table configured at first read; FillProduto and FillCategorias
        /// can fill it ahead of time.
        /// </summary>
        public ProdutoPrecoCategoriaList ProdutoPrecoCategoriaTabela
        {
            get
            {
                if (_ProdutoPrecoCategoriaTabela != null)
                    return _ProdutoPrecoCategoriaTabela;

                _ProdutoPrecoCategoriaTabela = ProdutoPrecoCategoriaList.GetByProdutoTabela(this, MioApplication.SIGE.POS.Params.TabelaPreco);

                return _ProdutoPrecoCategoriaTabela;
            }
        }

        private ProdutoPrecoCategoriaList _ProdutoPrecoCategoria;
        /// <summary>
        /// Every price-category entry for the product, filled lazily or by FillProduto and
        /// FillCategorias.
        /// </summary>
        public ProdutoPrecoCategoriaList ProdutoPrecoCategoria
        {
            get
            {
                if (_ProdutoPrecoCategoria != null)
                    return _ProdutoPrecoCategoria;

                _ProdutoPrecoCategoria = ProdutoPrecoCategoriaList.GetByProduto(this);

                return _ProdutoPrecoCategoria;
            }
        }

        /// <summary>
        /// Precedence: the first entry of the configured POS price table; then an unsaved entry
        /// built from the tier price with the product's VAT settings; then, when prices by user
        /// class are enabled, the first entry for the class. Null when none applies.
        /// </summary>
        public ProdutoPrecoCategoria PrecoCategoria(UtilizadorClasse c, PrecoProduto precoEscalao)
        {
            if (MioApplication.SIGE.POS.Params.TabelaPreco != null)
            {
                ProdutoPrecoCategoriaList ppcl = ProdutoPrecoCategoriaTabela;
                if (ppcl.Count > 0)
                {
                    return ppcl[0];
                }
            }

            if (precoEscalao != null)
            {
                ProdutoPrecoCategoria ppc = new ProdutoPrecoCategoria(Sige3AppBase.Database);
                ppc.IVAIncluido = IvaIncluido;
                ppc.MultaActiva = false;
                ppc.Preco = precoEscalao.Valor;
                ppc.refProduto = ID;
                ppc.refTaxaIVA = refIva;
                return ppc;
            }
            else if (MioApplication.SIGE.Params.PrecoPorClasseUtilizador && c != null)
            {
                List<ProdutoPrecoCategoria> r = ProdutoPrecoCategoria.FindAll(p => p.refUtilizadorClasse == c.ID);

                if (r.Count > 0)
                {
                    return r[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Same precedence as PrecoCategoria but returning prices: price table entry, then the
        /// given tier price, then the class price when enabled and classeid is above 0; otherwise
        /// null.
        /// </summary>
        public PrecoProduto GetPrecoCategoria(long classeid, PrecoProduto precoEscalao)
        {
            if (MioApplication.SIGE.POS.Params.TabelaPreco != null)
            {
                ProdutoPrecoCategoriaList ppcl = ProdutoPrecoCategoriaTabela;
                if (ppcl.Count > 0)
                {
                    return ppcl[0].PrecoProduto;
                }
            }

            if (precoEscalao != null)
                return precoEscalao;
            else if (MioApplication.SIGE.Params.PrecoPorClasseUtilizador && classeid > 0)
            {
                ProdutoPrecoCategoria ppc = ProdutoPrecoCategoria.Find(p => p.refUtilizadorClasse == classeid);

                if (ppc == null)
                    return null;

                return ppc.PrecoProduto;
            }
            else
                return null;
        }

        /// <summary>
        /// Loads every menu and keeps only this product's in memory, runs DeleteAll on each, then
        /// deletes the menu schedule components and the menu components that reference the product.
        /// </summary>
        public void DeleteAgendas()
        {
            MenuList l = new MenuList(Sige3AppBase.Database);
            l.SelectAll();
            l.RemoveAll(p => p.refProduto != this.ID);
            
            foreach (Menu m in l)
            {
                m.DeleteAll();
            }

            MenuAgendaComponenteList mac = new MenuAgendaComponenteList(Sige3AppBase.Database);
            mac.SelectRowByProduto(this.ID);
            foreach (MenuAgendaComponente macc in mac)
            {
                macc.Delete();
            }

            MenuComponenteList mc = new MenuComponenteList(Sige3AppBase.Database);
            mc.SelectRowByProduto(this.ID);
            foreach (MenuComponente mcc in mc)
            {
                mcc.Delete();
            }
        }

        /// <summary>
        /// Fills both price-category caches from an already loaded list, filtered by this product's
        /// ID and the configured price table, so no query of its own is needed.
        /// </summary>
        internal void FillCategorias(ProdutoPrecoCategoriaList pp)
        {
            if (MioApplication.SIGE.POS.Params.TabelaPreco != null)
            {
                List<ProdutoPrecoCategoria> l = pp.FindAll(p => p.refProduto == ID && p.refTabelaPreco == MioApplication.SIGE.POS.Params.TabelaPreco.ID);
                _ProdutoPrecoCategoriaTabela = new ProdutoPrecoCategoriaList(Sige3AppBase.Database);
                _ProdutoPrecoCategoriaTabela.AddRange(l);
            }

            List<ProdutoPrecoCategoria> l2 = pp.FindAll(p => p.refProduto == ID);
            _ProdutoPrecoCategoria = new ProdutoPrecoCategoriaList(Sige3AppBase.Database);
            _ProdutoPrecoCategoria.AddRange(l2);
        }


       



        /// <summary>
        /// True when any menu or menu schedule component references the product; menu components
        /// are not checked here.
        /// </summary>
        public bool ExisteMenus()
        {
            MenuList l = new MenuList(Sige3AppBase.Database);
            l.SelectAll();
            l.RemoveAll(p => p.refProduto != this.ID);
            if (l.Count > 0)
                return true;

            MenuAgendaComponenteList mac = new MenuAgendaComponenteList(Sige3AppBase.Database);
            mac.SelectRowByProduto(this.ID);
            if (mac.Count > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Normal accounts always have an active plan, supplement accounts follow IsSuplemento,
        /// subsidy accounts follow Sub_Active, and every other account type gives false.
        /// </summary>
        public bool GetPlanoAtivo(QuabeLor.Business.Utilizadores.Contas.ContaTipos contaTipo)
        {
            switch (contaTipo)
            {
                case ContaTipos.Normal:
                    return true;
                case ContaTipos.Suplementos:
                    return this.IsSuplemento;
                case ContaTipos.Subsidios:
                    return this.Sub_Active;
                
            }
            return false;
        }
    }
}
