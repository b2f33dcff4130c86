/*
 * Stores a schedule base record (name, product, individual-payment flag, monthly flag) and builds
 * its dated slots. The static Create* methods validate their inputs, insert a new base, then call
 * CreateHorario once per chosen date. CreateHorario reuses or creates a GestaoEspacoHorario, saves
 * it and, when a user is given, adds a payment row. Each creation method returns an empty string
 * on success, or else the first error message met; rows saved before the failure stay saved.
 * CanUpdate and CanDelete set Error, which NoError and ErrorMsg then read.
 */
using System;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Forms;
using QuabeLor.Types;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.GestaoEspacos
{
    public class GestaoEspacoBase : QuabeLor.Data.Sige3.tblGestaoEspacoHorarioBase
    {
        private QuabeLor.Business.ControloAcessos.AcessoLocal _local;
        private DetalhesHorarioList _detalhes;
        private Produto _Produto;
        private QuabeLor.Business.Produtos.Grupos.ProdutoGrupo _ProdutoGrupo;

        /// <summary>
        /// New rows start not deleted, stamped with the current time and with zero user and PC
        /// references.
        /// </summary>
        public GestaoEspacoBase(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public QuabeLor.Business.ControloAcessos.AcessoLocal Local
        {
            get
            {
                // Unlike the other related-object properties, this one looks the local up again on
                // every read; _local only holds the latest result.
                _local = QuabeLor.Business.ControloAcessos.AcessoLocal.GetByID(Database, refAcessoLocal);
                return _local;
            }
        }

        public DetalhesHorarioList Detalhes
        {
            get
            {
                // Cached after the first load; nothing shown here clears it.
                if (_detalhes != null) return _detalhes;
                _detalhes = DetalhesHorarioList.GetByHorarioBase(this);
                return _detalhes;
            }
        }
        
        public Produto Produto
        {
            get
            {
                // Product and product group come from a static GetByID on their reference and are
                // cached; a null result is not cached, so it is looked up again on the next read.
                if (_Produto != null) return _Produto;
                _Produto = Produto.GetByID(refProduto);
                return _Produto;
            }
        }
        public QuabeLor.Business.Produtos.Grupos.ProdutoGrupo ProdutoGrupo
        {
            get
            {
                if (_ProdutoGrupo != null) return _ProdutoGrupo;
                _ProdutoGrupo = QuabeLor.Business.Produtos.Grupos.ProdutoGrupo.GetByID(refProdutoGrupo);
                return _ProdutoGrupo;
            }
        }
        
        /// <summary>
        /// Slots of this base, loaded through SelectByBase on first read; Delete uses this list to
        /// remove them.
        /// </summary>
        public GestaoEspacoHorarioList Horarios
        {
            get
            {
                if (_horarios != null) return _horarios;
                _horarios = new GestaoEspacoHorarioList(Database);
                _horarios.SelectByBase(this);
                return _horarios;
            }
        }
        

        /// <summary>
        /// Shallow copy: cached lists and related objects are shared with the original.
        /// </summary>
        public GestaoEspacoBase Clone()
        {
            return (GestaoEspacoBase)MemberwiseClone();
        }
        /// <summary>
        /// Equality is by ID only, so instances with the same ID compare equal whatever their other
        /// fields hold.
        /// </summary>
        public bool Equals(GestaoEspacoBase ge)
        {
            if (ge == null) return false;
            return ge.ID == this.ID;
        }

        #region Propriedades
        private GestaoEspacoHorarioList _horarios;
        #endregion

        #region Validações
        public enum Errors
        {
            none=0,
            NomeNull,
            ExistemHorariosAssociados,
            ExistemPagamentosAssociados
        }
        /// <summary>
        /// Set by CanUpdate and CanDelete; call one of those before reading NoError or ErrorMsg().
        /// </summary>
        public Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// none, and any value without a case, gives an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return Strings.MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.ExistemHorariosAssociados:
                    return Strings.MioResources.Existem_horarios_associados;
                case Errors.ExistemPagamentosAssociados:
                    return Strings.MioResources.Existem_pagamentos_associados;
                default:
                    return "";
            }
        }
        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        public override bool CanUpdate()
        {
            // Reset first so a failure from an earlier call does not linger; e.g. nome = "" gives
            // NomeNull and false.
            Error = Errors.none;
            if (NoError && string.IsNullOrEmpty(this.nome)) Error = Errors.NomeNull;
            return NoError;
        }

        /// <summary>
        /// The base row is deleted first; its slots are deleted only if that succeeds, and only the
        /// base delete's result is returned.
        /// </summary>
        public override bool Delete()
        {
            bool sucess = base.Delete();
            if (sucess)
                Horarios.DeleteAll();
            return sucess;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;
            if (NoError && ExistePagamentos()) Error = Errors.ExistemPagamentosAssociados;
            return NoError;
        }

        /// <summary>
        /// The provider returns a raw scalar: null or DBNull means no payments; otherwise it is
        /// unboxed as int, e.g. 2 gives true and 0 gives false. It uses the application-wide
        /// database, not this instance's Database.
        /// </summary>
        private bool ExistePagamentos()
        {
            object pagamentos = QuabeLor.Sige3.Business.Sige3AppBase.Database.PropertiesProvider.ExistePagamentoHorario(ID);
            if (pagamentos == null || pagamentos == DBNull.Value) return false;
            return (int)pagamentos > 0;
        }
        #endregion

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new GestaoEspacoBaseList(this.Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        /// <summary>
        /// Returns the instance whatever Select reports, so the caller gets an object even for an
        /// ID that was not found.
        /// </summary>
        internal static GestaoEspacoBase GetByID(long id)
        {
            GestaoEspacoBase item = new GestaoEspacoBase(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            item.Select(id);
            return item;
        }
        public static GestaoEspacoHorarioList GetHorariosSeguintes(long baseid, DateTime data)
        {
            GestaoEspacoHorarioList horarios = new GestaoEspacoHorarioList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            horarios.SelectRowByBaseRest(baseid, data);
            return horarios;
        }
        /// <summary>
        /// The overlap check runs before anything is written. If this base already has a slot at
        /// the same date and start, that slot is overwritten, so two calls for one date update a
        /// single row. SubLocais is assigned because the slot's Insert and Update write its
        /// sub-location rows from that list.
        /// </summary>
        public static string CreateHorario(QuabeLor.Business.ControloAcessos.AcessoLocal ac, QuabeLor.Business.Utilizadores.Utilizador ut, DateTime data, DateTime horai, DateTime horaf, GestaoEspacoBase g, GestaoEspacoSubLocalList sublocais)
        {
            if (GestaoEspacoHorarioList.ExistsHorario(g, ac, sublocais, data, horai))
                return Strings.MioResources.Horario_subreposto;
            GestaoEspacoHorario gesthorario = GestaoEspacoHorarioList.GetHorarioByBaseData(g, data, horai);
            if (gesthorario == null)
                gesthorario = new GestaoEspacoHorario(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            gesthorario.refAcessoLocal = ac.ID;
            gesthorario.Data = data;
            gesthorario.HoraI = horai;
            gesthorario.Horaf = horaf;
            gesthorario.refHorarioBase = g.ID;
            gesthorario.SubLocais = sublocais;
            gesthorario.Estado = GestaoEspacoEstados.Reservado;
            // A return of 0 counts as failure, and the slot's own Error text is returned.
            long horarioid = gesthorario.UpdateOrInsert();
            if (horarioid == 0)
                return gesthorario.ErrorMsg();
            // With a user, one payment row links that user to the new slot with refDocumentolinha
            // 0; with null, as in CreateHorarioSemanalMensalidade, no payment is made.
            if (ut != null)
            {
                GestaoEspacoPagamento pagamento = new GestaoEspacoPagamento(Sige3.Business.Sige3AppBase.Database);
                pagamento.refDocumentolinha = 0;
                pagamento.refGestaoEspacoHorario = horarioid;
                pagamento.refutilizador = ut.UtilizadorID;
                long pgamentoid = pagamento.Insert();
                if (pgamentoid == 0) return pagamento.ErrorMsg();
            }
            return "";

        }

        /// <summary>
        /// Checks product, local and user before writing anything, then inserts a base and one
        /// slot; if the slot fails, the base stays.
        /// </summary>
        public static string CreateHorarioHoje(QuabeLor.Business.ControloAcessos.AcessoLocal ac, Utilizador ut, string nome, DateTime data, DateTime horai, DateTime horaf, Produto p, GestaoEspacoSubLocalList sublocais, bool individual)
        {
            if (p == null) return Strings.MioResources.Produto_invalido;
            if (ac == null) return Strings.MioResources.Local_invalido;
            if (ut == null) return Strings.MioResources.UtilizadorInvalido;

            GestaoEspacoBase g = new GestaoEspacoBase(Sige3.Business.Sige3AppBase.Database);
            g.refProduto = p.ProdutoID;
            g.nome = nome;
            g.PagamentoIndividual = individual;

            long baseID = g.Insert();
            if (baseID == 0) return g.ErrorMsg();

            return CreateHorario(ac, ut, data, horai, horaf, g, sublocais);
        }
        public static string CreateHorarioDiario(QuabeLor.Business.ControloAcessos.AcessoLocal ac, Utilizador ut, string nome, DateTime data, DateTime dataf, DateTime horai, DateTime horaf, Produto p, GestaoEspacoSubLocalList sublocais, bool individual)
        {
            if (p == null) return Strings.MioResources.Produto_invalido;
            if (ac == null) return Strings.MioResources.Local_invalido;
            if (ut == null) return Strings.MioResources.UtilizadorInvalido;

            GestaoEspacoBase g = new GestaoEspacoBase(Sige3.Business.Sige3AppBase.Database);
            g.refProduto = p.ProdutoID;
            g.nome = nome;
            g.PagamentoIndividual = individual;
            long baseID = g.Insert();
            if (baseID == 0) return g.ErrorMsg();

            // TimeSpan.Days drops part days: data at 10:00 and dataf three days later at 09:00
            // give 2, so the last day is skipped. E.g. a Friday to the next Tuesday gives Days =
            // 4, i = 0..4; Saturday and Sunday are skipped, leaving three slots. If dataf is
            // before data, no slot is made, but the base remains and "" is returned.
            TimeSpan ts = dataf - data;

            string error = "";
            for (int i = 0; i <= ts.Days; i++)
            {
                if (IsDiaSemana(data.AddDays(i)))
                {
                    error = CreateHorario(ac, ut, data.AddDays(i), horai, horaf, g, sublocais);
                    if (!string.IsNullOrEmpty(error))
                        return error;
                }
            }
            return "";
        }
        /// <summary>
        /// Only Saturday and Sunday are excluded.
        /// </summary>
        private static bool IsDiaSemana(DateTime data)
        {
            if (data.DayOfWeek == DayOfWeek.Sunday) return false;
            if (data.DayOfWeek == DayOfWeek.Saturday) return false;
            return true;
        }

        public static string CreateHorarioSemanal(QuabeLor.Business.ControloAcessos.AcessoLocal ac, Utilizador ut, string nome, DateTime datai, DateTime dataf, DateTime horai, DateTime horaf, Produto p, GestaoEspacoSubLocalList sublocais, bool individual)
        {
            if (p == null) return Strings.MioResources.Produto_invalido;
            if (ac == null) return Strings.MioResources.Local_invalido;
            if (ut == null) return Strings.MioResources.UtilizadorInvalido;

            GestaoEspacoBase g = new GestaoEspacoBase(Sige3.Business.Sige3AppBase.Database);
            g.refProduto = p.ProdutoID;
            g.nome = nome;
            g.PagamentoIndividual = individual;
            long baseID = g.Insert();
            if (baseID == 0) return g.ErrorMsg();

            // Steps seven days from datai with no weekday filter, so every slot falls on datai's
            // weekday; e.g. dates 20 days apart give i = 0, 7, 14, so three slots.
            TimeSpan ts = dataf - datai;

            string error = "";
            for (int i = 0; i <= ts.Days; i += 7)
            {
                error = CreateHorario(ac, ut, datai.AddDays(i), horai, horaf, g, sublocais);
                if (!string.IsNullOrEmpty(error))
                    return error;
            }
            return "";
        }


        /// <summary>
        /// Marks this base as monthly, saves it by insert or update, then creates weekly slots. The
        /// user passed on is null, so no payment rows are made; product and name are whatever this
        /// instance already holds.
        /// </summary>
        public string  CreateHorarioSemanalMensalidade(QuabeLor.Business.ControloAcessos.AcessoLocal ac, DateTime datai, DateTime dataf, DateTime horai, DateTime horaf, GestaoEspacoSubLocalList sublocais)
        {
            if (ac == null) return Strings.MioResources.Local_invalido;
            

            IsMensalidade = true;
            long baseID = UpdateOrInsert();
            if (baseID == 0) return ErrorMsg();

            TimeSpan ts = dataf - datai;

            string error = "";
            for (int i = 0; i <= ts.Days; i += 7)
            {
                error = CreateHorario(ac, null, datai.AddDays(i), horai, horaf, this, sublocais);
                if (!string.IsNullOrEmpty(error))
                    return error;
            }
            return "";
        }   
    }
}
