/*
 * Computes a document's totals from its lines on every read and keeps no sums of its own. Per-line
 * amounts are summed and mostly rounded to two places. The VAT breakdown and the withholding come
 * from TotaisIva and TotaisRetencao, which are created once and recalculated on each access.
 * TotalComIva combines these with the discounts. The Guardado methods sum the amounts saved on the
 * lines instead of the computed ones.
 */
using System;
using QuabeLor;

namespace QuabeLor.Business.Documentos
{
    public class Totais
    {

        private Documento doc;
        private bool arredondafinal;
        private TotaisIva _iva;
        private TotaisRetencao _retencao;

        public Totais(Documento doc)
        {
            this.doc = doc;
        }

        /// <summary>
        /// Rebuilds the VAT breakdown, then looks for a group with a zero rate.
        /// </summary>
        public bool ContainsIsento
        {
            get
            {
                foreach (TotalIva iva in Iva)
                    if (iva.Taxa == 0)
                        return true;

                return false;
            }
        }

        /// <summary>
        /// Returns the first zero-rate group after sorting, or null if there is none.
        /// </summary>
        public TotalIva Isento
        {
            get
            {
                foreach (TotalIva iva in Iva)
                    if (iva.Taxa == 0)
                        return iva;

                return null;
            }
        }

        /// <summary>
        /// The same TotaisIva instance is reused but recalculated on each read, so a reference
        /// taken from an earlier read sees its contents replaced in place.
        /// </summary>
        public TotaisIva Iva
        {
            get
            {
                if (_iva == null)
                    _iva = new TotaisIva(doc);

                _iva.Calcular();
                return _iva;
            }
        }

        /// <summary>
        /// Like Iva, created once and recalculated on every read.
        /// </summary>
        public TotaisRetencao Retencao
        {
            get
            {
                if (_retencao == null)
                    _retencao = new TotaisRetencao(doc);

                _retencao.Calcular();
                return _retencao;
            }
        }

        public decimal Total1SemIva
        {
            get
            {
                return GetTotal1SemIva();
            }
        }

        public decimal Total2SemIva
        {
            get
            {
                return GetTotal2SemIva();
            }
        }

        public decimal Total1Iliquido
        {
            get
            {
                return GetTotal1Iliquido();
            }
        }

        public decimal Total2Iliquido
        {
            get
            {
                return GetTotal2Iliquido();
            }
        }

        /// <summary>
        /// Sum of the two halves, each already rounded.
        /// </summary>
        public decimal TotalIliquido
        {
            get
            {
                return Total1Iliquido + Total2Iliquido;
            }
        }

        public decimal TotalSemIva
        {
            get
            {
                return Total1SemIva + Total2SemIva;
            }
        }

        public string Total1SemIvaAsStr
        {
            get
            {
                return MioConv.ToStr(Total1SemIva);
            }
        }

        public string Total2SemIvaAsStr
        {
            get
            {
                return MioConv.ToStr(Total2SemIva);
            }
        }

        public string TotalSemIvaAsStr
        {
            get
            {
                return MioConv.ToStr(TotalSemIva);
            }
        }

        public decimal TotalRetencao
        {
            get
            {
                return GetTotalRetencao();
            }
        }


        public decimal TotalDescontoFinanceiro
        {
            get
            {
                return GetTotalDescontoFinaceiro();
            }
        }

        public decimal TotalDesconto
        {
            get
            {
                return GetTotalDesconto();
            }
        }

        public string TotalDescontoAsStr
        {
            get
            {
                return MioConv.ToStr(TotalDesconto);
            }
        }

        public string TotalDescontoFinanceiroAsStr
        {
            get
            {
                return MioConv.ToStr(TotalDescontoFinanceiro);
            }
        }



        public decimal Total1ComIva
        {
            get
            {
                return GetTotal1ComIva();
            }
        }

        public decimal Total2ComIva
        {
            get
            {
                return GetTotal2ComIva();
            }
        }

        public decimal TotalComIva
        {
            get
            {
                // Example: VAT 23.00, net 100.00, withholding 0, discount 5.00 and financial
                // discount 2.00 give 116.00.
                return TotalIva + TotalIliquido - this.TotalRetencao - TotalDesconto - TotalDescontoFinanceiro;
            }
        }

        public decimal TotalIva
        {
            get
            {
                // Reads Iva twice, and each read recalculates the breakdown.
                if (Iva == null)
                    return 0;
                else
                    return Iva.GetTotal();
            }
        }
       
        /// <summary>
        /// Rounds each line's stored VAT with MioConv.Arredondamento before adding, so the total
        /// can differ from rounding the sum once.
        /// </summary>
        public decimal GetTotalIvaGuardado()
        {
            decimal totiva = 0;
            foreach (DocumentoLinha line in doc.Linhas)
                totiva += MioConv.Arredondamento(line.TotalvaGuardado);
            return totiva;
        }
       

        public string Total1ComIvaAsStr
        {
            get
            {
                return MioConv.ToStr(Total1ComIva);
            }
        }

        public string Total2ComIvaAsStr
        {
            get
            {
                return MioConv.ToStr(Total2ComIva);
            }
        }

        public string TotalComIvaAsStr
        {
            get
            {
                return MioConv.ToStr(TotalComIva);
            }
        }

        public string TotalIvaAsStr
        {
            get
            {
                return MioConv.ToStr(this.TotalIva);
            }
        }

        public bool ExistsRetencao
        {
            get
            {
                return TotalRetencao != 0;
            }
        }

        private decimal GetTotal1SemIva()
        {
            decimal tot = 0;

            foreach (DocumentoLinha line in doc.Linhas)
                tot += line.Total1SemIva;

            // Math.Round on decimal rounds half to even: 10.345 becomes 10.34 and 10.355 becomes
            // 10.36.
            return Math.Round(tot, 2);
        }

        private decimal GetTotal2SemIva()
        {
            decimal tot = 0;

            foreach (DocumentoLinha line in doc.Linhas)
                tot += line.Total2SemIva;

            return Math.Round(tot, 2);
        }

        private decimal GetTotal1Iliquido()
        {
            decimal tot = 0;

            foreach (DocumentoLinha line in doc.Linhas)
                tot += line.Total1Iliquido;

            // This half is rounded with MioConv.Arredondamento, while the sibling totals use
            // Math.Round.
            return MioConv.Arredondamento(tot);
        }

        private decimal GetTotal2Iliquido()
        {
            decimal tot = 0;

            foreach (DocumentoLinha line in doc.Linhas)
                tot += line.Total2Iliquido;

            return Math.Round(tot, 2);
        }

        /// <summary>
        /// Sums the net amounts saved on the lines, not the ones computed now.
        /// </summary>
        public decimal GetTotalIliquidoGuardado()
        {
            decimal tot = 0;

            foreach (DocumentoLinha line in doc.Linhas)
                tot += line.TotalSemIvaGuardado;

            return Math.Round(tot, 2);
        }

        public decimal GetTotalComIvaGuardado()
        {
            decimal tot = 0;

            foreach (DocumentoLinha line in doc.Linhas)
                tot += MioConv.Arredondamento(line.TotalComIvaGuardado);

            // Stored line totals are rounded one by one. The computed withholding and discounts
            // are then subtracted and the result is rounded again.
            return MioConv.Arredondamento(tot - this.TotalRetencao - TotalDesconto - TotalDescontoFinanceiro);
        }

        private decimal GetTotal1ComIva()
        {
            decimal tot = 0;

            foreach (DocumentoLinha line in doc.Linhas)
                tot += line.Total1ComIva;

            return Math.Round(tot, 2);

        }

        private decimal GetTotal2ComIva()
        {
            decimal tot = 0;

            foreach (DocumentoLinha line in doc.Linhas)
                tot += line.Total2ComIva;

            return Math.Round(tot, 2);
        }

        private decimal GetTotalDesconto()
        {
            decimal tot = 0;

            foreach (DocumentoLinha line in doc.Linhas)
                tot += line.TotalDesconto;

            return Math.Round(tot, 2);
        }

        // neste caso o preço unitário representa corectamente o desconto, caso de movimentos stock manuais
        public decimal GetTotalDescontoFinaceiro()
        {
            decimal tot = 0;

            foreach (DocumentoLinha line in doc.Linhas)
            {
                // Only financial discount lines count, and their unit price is taken as the
                // discount amount.
                if (line.Tipo == DocumentoLinhaTipos.DescontoFinanceiro)
                    tot += line.PrecoUnitario;
            }

            return Math.Round(tot, 2);
        }        

        private decimal GetTotalRetencao()
        {
            decimal tot = 0;

            foreach (DocumentoLinha line in doc.Linhas)
                tot += line.TotalRetencao;

            return Math.Round(tot, 2);
        }

    }
}
