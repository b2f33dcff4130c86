/*
 * Lists AcessoParque records and carries their payment flow. GetByProduto picks the records a
 * product covers, InsertPagamento links them to a document line, and AddCancelPagamento unlinks
 * them again. Static helpers answer whether a user has a paid record for a rule and date. GetMeses
 * reduces the records to distinct months. Queries fill the list in place through the inherited
 * SelectRow methods.
 */
using System;
using System.Collections.Generic;

using QuabeLor;
using QuabeLor.Sige3.Business;

using QuabeLor.Business;

using QuabeLor.Business.Documentos;
using QuabeLor.Business.Interfaces;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Business.Produtos;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.ControloAcessos
{
    public class AcessoParqueList : regAcessoParqueList<AcessoParque>, ItblAcessoParqueList
    {
        public AcessoParqueList(Sige3Database db): base(db)
        {
        }

        #region overrides

        public new AcessoParqueList Clone()
        {
            // Creates a new list on the same database holding the same AcessoParque objects, so
            // editing an item through either list affects both.
            AcessoParqueList l = new AcessoParqueList(Database);
            l.AddRange(this);
            return l;
        }

        protected override AcessoParque CreateItem(Sige3Database database)
        {
            return new AcessoParque(database);
        }

        #endregion

        #region items definition

        public static AcessoParqueList SelectAll(Sige3Database Sige3Database)
        {
            AcessoParqueList apl = new AcessoParqueList(Sige3Database);
            apl.SelectAll();

            return apl;
        }

        internal void SelectByUtilizadorNotPagas(Utilizador ut)
        {
            // A null user leaves the list as it is.
            if (ut == null) return;

            SelectRowByUtilizadorNotPagas(ut.UtilizadorID);
        }

        /// <summary>
        /// Builds a new list from this one. A record is kept when the product's ParquePosPago
        /// accepts its rule and, if MesPosPago is set, when its Entrada falls in the same year and
        /// month. A kept record may have its Saida set to the current application time by the
        /// reference-date check. Because the kept records are the same objects, that change also
        /// shows in this list.
        /// </summary>
        public AcessoParqueList GetByProduto(Produto bp)
        {
            AcessoParqueList paux = new AcessoParqueList(this.Database);

            // An empty list returns an empty result without reading bp.
            if (this.Count == 0) return paux;

            for (int i = 0; i < this.Count; i++)
            {
                if (bp.ParquePosPago.VerifyRegra(this[i].refAcessoRegra))
                {
                    if (bp.MesPosPago != null)
                    {
                        if (bp.MesPosPago.Year == this[i].Entrada.Year && bp.MesPosPago.Month == this[i].Entrada.Month)
                        {
                            if(MioCompare.Dates(new DateTime(2000,1,1), this[i].Saida) == -1) this[i].Saida = Sige3AppBase.Now;
                            paux.Add(this[i]);
                        }
                    }
                    else
                    {
                        if (MioCompare.Dates(new DateTime(2000, 1, 1), this[i].Saida) == -1) this[i].Saida = Sige3AppBase.Now;
                        paux.Add(this[i]);
                    }
                }
            }

            return paux;
        }

        /// <summary>
        /// Stamps every record with the document line's ID and updates it. It stops at the first
        /// failed update and returns the Linha_ParquePosPago result. Records updated before that
        /// failure keep their new values, because this method does no rollback.
        /// </summary>
        public IntegracaoResult InsertPagamento(ItblDocumentoLinha line, DateTime data)
        {
            for (int i = 0; i < this.Count; i++)
            {
                // caso n tenha saida, fica com a data do pagemento

                if (MioCompare.Dates(new DateTime(2000, 1, 1), this[i].Saida) == -1) this[i].Saida = data;

                this[i].refDocumentoLinha = line.ID;
                if (this[i].Update() == false)
                    return IntegracaoResult.Linha_ParquePosPago();
            }

            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Reverses InsertPagamento for the line's AcessoParqueExtornoList by setting
        /// refDocumentoLinha back to 0, which lets AcessoParque.RegistaMovimento write a Saida
        /// again. Returns false at the first failed update and leaves the earlier records changed.
        /// </summary>
        internal static bool AddCancelPagamento(DocumentoLinha line)
        {
            for (int i = 0; i < line.AcessoParqueExtornoList.Count; i++)
            {
                line.AcessoParqueExtornoList[i].refDocumentoLinha = 0;
                if (line.AcessoParqueExtornoList[i].Update() == false) return false;
            }

            return true;
        }

        void SelectByDocumentoLinha(long linhaid)
        {
            SelectRowByDocumentoLinha(linhaid);
        }

        /// <summary>
        /// True only when the user is not null and at least one record matches the user, rule and
        /// date query.
        /// </summary>
        internal static bool CheckPagamentoParque(Utilizador ut, long regraid, DateTime data)
        {
            if (ut == null) return false;
            
            AcessoParqueList listap = new AcessoParqueList(Sige3AppBase.Database);
            
            
            listap.SelectByUtilizadorRegraDataPago(ut.ID, regraid, data);

            // n esta pago.
            
            if (listap.Count == 0) return false;
            

            return true;
        }

        void SelectByUtilizadorRegraDataPago(long utid, long regraid, DateTime data)
        {
            SelectRowByUtilizadorRegraDataPago(utid, regraid, data);
        }

        internal void SelectByUtilizadorRegra(long utid, long regraid)
        {
            SelectRowByUtilizadorRegraLast(utid, regraid);
        }

        /// <summary>
        /// Returns one DateTime for each distinct year and month of Entrada, in order of first
        /// appearance. The value kept is the first Entrada seen in that month, not the start of the
        /// month. For example, entries on the 3rd and the 20th of one month and on the 5th of the
        /// next give two values: the 3rd's and the 5th's.
        /// </summary>
        public List<DateTime> GetMeses()
        {
            List<DateTime> res = new List<DateTime>();

            for (int i = 0; i < Count; i++)
            {
                if (DataExist(this[i].Entrada, res) == false) 
                    res.Add(this[i].Entrada);
            }

            return res;
        }

        /// <summary>
        /// Compares year and month only, so days and times are ignored.
        /// </summary>
        private bool DataExist(DateTime dateTime, List<DateTime> lista)
        {
            for (int i = 0; i < lista.Count; i++)
            {
                if (lista[i].Year == dateTime.Year && lista[i].Month == dateTime.Month)
                    return true;
            }

            return false;
        }

        public void SelectEntreDatasPorSair(DateTime datai, DateTime dataf)
        {
            SelectRowByEntreDatasPorSair(datai, dataf);
        }

        #endregion
    }
}
