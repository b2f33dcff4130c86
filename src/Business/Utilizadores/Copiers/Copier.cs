/*
 * Tracks one copier session for a user. BeginSession binds an account and a hardware copier and
 * starts an empty Copys tally. AddCopy counts each copy by size and type, and GetCreditos works
 * out how many more A4 copies the balance still covers. EndSession turns the tally into a
 * Documento that is saved and integrated. Copy and Copys read Hard and Conta back through their
 * parent reference, so BeginSession must set them before any copy is added. Outside an open
 * session the calls do nothing and return false, 0 or null.
 */
using QuabeLor.Business.Hardware.Copiers;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;
using static QuabeLor.Business.Documentos.Documento;

namespace QuabeLor.Business.Utilizadores.Copiers
{
    public class Copier
    {
        Utilizador ut;
        UtilizadorConta conta;
        Hardware.Copiers.Copier hard;
        Copys copys;
        /// <summary>
        /// Gates every public operation; BeginSession while already active is ignored, so the first
        /// account and copier stay bound.
        /// </summary>
        bool active = false;

        public Copier(Utilizador ut)
        {
            this.ut = ut;
        }

        public UtilizadorConta Conta { get => conta; }
        public Hardware.Copiers.Copier Hard { get => hard; }

        public void BeginSession(UtilizadorConta conta, Hardware.Copiers.Copier copier)
        {
            if (active) return;
            active = true;
            this.hard = copier;
            this.conta = conta;
            copys = new Copys(this);
        }

        public QuabeLor.Business.Documentos.Documento EndSession(bool TransStart)
        {
            if (!active) return null;
            // Cleared before the document is built, so a second EndSession returns null;
            // CreateDocumento also returns null when no copy was added, and the tally stays until
            // the next BeginSession replaces it.
            active = false;
            return CreateDocumento(TransStart);
        }

        public bool AddCopy(TamanhosCopia tamanho, TiposCopia tipo)
        {
            if (!active) return false;
            copys.NewCopy(tamanho, tipo);
            return true;
        }

        /// <summary>
        /// Retorna no máximo quantos pode fazer pelo saldo do utilizador
        /// </summary>
        public int GetCreditos()
        {
            if (!active) return 0;
            var ppu = hard.GetPrecoA4P(conta);
            int Credits;
            // Normal accounts are limited twice: by the account's own balance with Valor2 amounts,
            // and by the linked normal account's balance with Valor amounts; the smaller count
            // wins. Suporte accounts count from a support article instead.
            switch (conta.Tipo)
            {
                case ContaTipos.Normal:
                    int cc = GetCreditos1(conta.Saldo, copys.Total.Valor2, ppu.Valor2);
                    int cn = GetCreditos1(conta.GetBusiness().GetContaNormal().GetBusiness().GetSaldo(), copys.Total.Valor, ppu.Valor);
                    if (cc < cn) cn = cc;
                    return cn;
                case ContaTipos.Suporte:
                    return GetCreditosApoio();
                default:
                    Credits = GetCreditos1(conta.Saldo, copys.Total.Valor, ppu.Valor);
                    break;
            }
            return Credits;
        }

        private int GetCreditosApoio()
        {
            int retval = 0;
            var u = Conta.Utilizador;
			var art = u.GetArtigosApoio() as QuabeLor.Sige3.ArtigosApoio.Utilizador_ArtigosApoio;
            var prod = Hard.GetA4P();
            if (prod == null) return 0;
            QuabeLor.Sige3.ArtigosApoio.ArtigoApoio ap = null;
            // If several articles reference the A4 product, the last one found is used; its
            // balance is truncated to int.
            foreach (var a in art.list)
            {
                if (a.refProduto == prod.ProdutoID)
                {
                    ap = a;
                }
                
            }
            if(ap!=null)
            {
                retval = (int)ap.GetSaldo();
            }
            return retval;
        }

        int GetCreditos1(decimal saldo, decimal total, decimal preco)
        {
            // A non-positive price is treated as no limit and yields 99999.
            if (preco <= 0) return 99999;
            // Credit is taken as -saldo minus what this session already costs; e.g. saldo -10,
            // total 2, price 0.5 gives (10 - 2) / 0.5 = 16 copies. A negative result returns 0,
            // and fractions are truncated.
            decimal r = (-saldo - total) / preco;
            if (r < 0) return 0;
            return (int)r;
        }

        QuabeLor.Business.Documentos.Documento CreateDocumento(bool TransStart)
        {
            if (copys.IsEmpty) return null;
            Documentos.Documento doc = new QuabeLor.Business.Documentos.Documento(ut.Database);
            // The document takes the photocopy series current at now and the bound account, then a
            // text line with the copier's name, then one line per Copy.
            var now = Sige3AppBase.Now;
            doc.FillUtilizador
            (
                MioApplication.SIGE.Params.Serie.GetSerie
                (
                    now,QuabeLor.Types.Enums.TipoConfiguracaoSerie.SerieFotocopias, null
                ),
                now,
                conta
            );
            doc.Linhas.AddTexto(Hard.Nome);
            copys.DocumentoAddLinhas(doc);
            // TransStart is passed straight to UpdateAndIntegrate.
            var ret = doc.UpdateAndIntegrate(TransStart, null);
            return doc;
        }
    }

}
